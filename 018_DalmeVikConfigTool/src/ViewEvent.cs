/*
 * Event data carrying an ItemNode, plus a fixed set of column widths for the tag parameter grid.
 * ColsSize keeps an int array with a lenient indexer, and TagParameterColsSize names one slot per
 * TagParamCol value.
 */
using System;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
  public class TagParameterViewEventArgs: EventArgs
  {
    public ItemNode Node;
    
    public TagParameterViewEventArgs(ItemNode node)
    {
      Node = node;
    }
  }
  
  public abstract class ColsSize
  {
    private int[] _cols;
    private int[] Cols
    {
      get
      {
        // A null array reads as a new empty array. Sets then land in that throwaway array and are
        // lost.
        if(_cols == null) {
          return new int[0];
        }
        
        return _cols;
      }
      set { _cols = value; }
    }
    
    protected ColsSize(int count)
    {
      Cols = new int[count];
    }
    
    protected ColsSize(int[] colsSize)
    {
      Cols = colsSize;
    }

    /// <summary>
    /// Indexes at or past the end read as 0 and ignore writes. For example, with a 2-element array,
    /// this[4] returns 0 and assigning it does nothing.
    /// </summary>
    public int this[int index]
    {
      get
      {
        int[] cols = Cols;
        if(index >= cols.Length) {
          return 0;
        }
        
        return cols[index];
      }
      set 
      {
        int[] cols = Cols;
        if(index >= cols.Length) {
          return;
        }
        
        cols[index] = value;
      }
    }
  }

  public class TagParameterColsSize: ColsSize
  {
    /// <summary>
    /// Sizes the array to the number of TagParamCol values, with every width starting at 0.
    /// </summary>
    public TagParameterColsSize(): 
      base(Enum.GetValues(typeof(TagParamCol)).Length)
    {
    }
    
    public TagParameterColsSize(int[] colsSize):
      base(colsSize)
    {
    }

    /// <summary>
    /// Each named width reads or writes the slot whose index is the matching TagParamCol value cast
    /// to int.
    /// </summary>
    public int ItemID
    {
      get { return this[(int)TagParamCol.ItemID]; }
      set { this[(int)TagParamCol.ItemID] = value; }
    }
    
    public int Name
    {
      get { return this[(int)TagParamCol.Name]; }
      set { this[(int)TagParamCol.Name] = value; }
    }
    
    public int DeviceAddress
    {
      get { return this[(int)TagParamCol.DeviceAddress]; }
      set { this[(int)TagParamCol.DeviceAddress] = value; }
    }
    
    public int DataType
    {
      get { return this[(int)TagParamCol.DataType]; }
      set { this[(int)TagParamCol.DataType] = value; }
    }
    
    public int Description
    {
      get { return this[(int)TagParamCol.Description]; }
      set { this[(int)TagParamCol.Description] = value; }
    }
  }
}
