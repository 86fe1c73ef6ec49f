/*
 * Event data carrying the item before and after a change. Both are fixed at construction and
 * neither is checked for null. Handlers may set Cancel, which starts false.
 */
using System;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
  public class ItemChangedEventArgs : EventArgs
  {
    private ItemManager _OldItem;
    private ItemManager _NewItem;
    private bool _Cancel;

    public ItemChangedEventArgs(ItemManager oldItem, ItemManager newItem)
    {
      OldItem = oldItem;
      NewItem = newItem;
    }

    public ItemManager OldItem
    {
      get { return _OldItem; }
      private set { _OldItem = value; }
    }

    public ItemManager NewItem
    {
      get { return _NewItem; }
      private set { _NewItem = value; }
    }

    public bool Cancel
    {
      get
      {
        return _Cancel;
      }
      set
      {
        _Cancel = value;
      }
    }
  }
}
