using System;

using DalmeVik.Config.Schemas.ValidValues;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Base class for valid value described in XML file
  /// </summary>
  public abstract class ValidValue : ICloneable
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Parameter name</param>
    /// <param name="dispOrder">Display order</param>
    protected ValidValue(string name, int dispOrder)
    {
      // The name and display order are fixed here and only privately settable, so a clone made by
      // Clone keeps the same identity as its source.
      Name = name;
      DispOrder = dispOrder;
    }

    #endregion




    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    string _Name;
    /// <summary>
    /// Parameter name
    /// </summary>
    public string Name
    {
      get
      {
        // A null name reads as empty, so LocalName and error messages never receive null.
        if (_Name == null)
        {
          return String.Empty;
        }
        return _Name;
      }
      private set
      {
        _Name = value;
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Local parameter name
    /// (require - a period character and a colon)
    /// </summary>
    public string LocalName
    {
      get
      {
        return Tag.GetLocalName(Name);
      }
    }

    //----------------------------------------------------------------------
    int _DispOrder;
    /// <summary>
    /// Display order
    /// </summary>
    public int DispOrder
    {
      get
      {
        return _DispOrder;
      }
      private set
      {
        _DispOrder = value;
      }
    }

    #endregion

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Verify input value to valid value
    /// </summary>
    /// <param name="value">Input value to verify</param>
    /// <returns>Converted value</returns>
    /// <exception cref="DalmeVikException">
    /// If input value is invalid, this method throw exception.
    /// </exception>
    public virtual object Verify(object value)
    {
      // The base accepts any input unchanged; each rule type overrides this to check and convert.
      return value;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Make a copy of the current instance.
    /// </summary>
    /// <returns>A copy of the current instance</returns>
    public object Clone()
    {
      // MemberwiseClone is shallow: reference fields such as lookup tables or character arrays are
      // shared between the copy and the original.
      return this.MemberwiseClone();
    }

    #endregion

  }//class
}//namespace
