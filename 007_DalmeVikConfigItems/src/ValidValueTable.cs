using System;
using System.Collections.Generic;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Key and value table of valid value
  /// </summary>
  internal class ValidValueTable : Dictionary<string, ValidValue>
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Name of table</param>
    internal ValidValueTable(string name)
    {
      // The table name only feeds the not-registered message, so lookups of unknown keys can say
      // which table failed.
      this.Name = name;
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    string _Name;
    /// <summary>
    /// Name of table
    /// </summary>
    public string Name
    {
      get
      {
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
    public new ValidValue this[string key]
    {
      get
      {
        // Unlike the Dictionary indexer, a missing key throws DalmeVikException with a readable
        // message instead of KeyNotFoundException; callers that need a soft miss must check
        // ContainsKey first.
        if (!ContainsKey(key))
        {
          string message = string.Format(GetStringResource("NameNotRegistered"), this.Name, key);
          throw new DalmeVikException(new Exception(message));
        }
        return base[key];
      }
    }

    #endregion

    //======================================================================
    #region Method (Private)

    //----------------------------------------------------------------------
    private string GetStringResource(string resourceName)
    {
      return ConfigResourceManager.GetString(this.GetType(), resourceName);
    }

    #endregion

  }//class
}//namespace
