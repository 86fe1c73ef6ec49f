using System;
using System.Collections.Generic;
using System.Globalization;

using DalmeVik.Config.Schemas.ValidValues;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of enumeration
  /// </summary>
  public class ValidEnumValue : ValidValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidEnumValue(string name)
      : base(name, 0)
    {
    }

    //----------------------------------------------------------------------
    internal ValidEnumValue(tEnumType enumType)
      : base(enumType.Name, enumType.DispOrder)
    {
      // Each name and each value must be unique within the enum definition; a duplicate in either
      // makes Add throw and the whole definition fails to load.
      foreach (tEnumValue enumVal in enumType.EnumVal)
      {
        Add(enumVal.Name, enumVal.Value);
      }
    }

    #endregion




    //======================================================================
    #region Property (Common)

    //----------------------------------------------------------------------
    NameKeyTable _keyName;
    /// <summary>
    /// Name keys
    /// </summary>
    private NameKeyTable NameKeys
    {
      get
      {
        if (_keyName == null)
        {
          _keyName = new NameKeyTable();
        }
        return _keyName;
      }
    }


    //----------------------------------------------------------------------
    ValueKeyTable _keyValue;
    /// <summary>
    /// Value keys
    /// </summary>
    private ValueKeyTable ValueKeys
    {
      get
      {
        if (_keyValue == null)
        {
          _keyValue = new ValueKeyTable();
        }
        return _keyValue;
      }
    }

    #endregion

    //======================================================================
    #region Method (Common)

    //----------------------------------------------------------------------
    /// <summary>
    /// Add an element to the valid table
    /// </summary>
    /// <param name="name">Name</param>
    /// <param name="value">Value</param>
    internal void Add(string name, long value)
    {
      // Both tables are filled together so lookups work in either direction; if the second Add
      // throws on a duplicate value, the name stays in the first table.
      NameKeys.Add(name, value);
      ValueKeys.Add(value, name);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Remove all elements from the valid table
    /// </summary>
    internal void Clear()
    {
      NameKeys.Clear();
      ValueKeys.Clear();
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Gets enmu names
    /// </summary>
    /// <returns>enmu names</returns>
    public string[] GetNames()
    {
      // Names come from the value-keyed Dictionary, so their order follows that table rather than
      // the sorted name table.
      string[] names = new string[ValueKeys.Values.Count];
      ValueKeys.Values.CopyTo(names, 0);
      return names;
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

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Determines whether the specified element is in the valid table.
    /// </summary>
    /// <param name="value">Check value</param>
    /// <returns>true if the value parameter is found in the valid table; otherwise, false.</returns>
    public bool Contains(object value)
    {
      string name = null;
      // A numeric form of a registered value counts as contained, so "1" and the name mapped to 1
      // are both accepted.
      if (TryParseName(value, out name))
      {
        return true;
      }

      // Null is looked up as the empty string, which matches only if an enum name is literally
      // empty.
      string key = (value == null ? string.Empty : value.ToString());
      NameKeyTable keyTable = NameKeys;
      return keyTable.ContainsKey(key);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Returns the name of input value
    /// </summary>
    /// <param name="value">Input value</param>
    /// <returns>Name of input value</returns>
    /// <exception cref="InvalidValueException">
    /// Input value isn't registered in valid table.
    /// </exception>
    public string ToName(long value)
    {
      ValueKeyTable keyTable = ValueKeys;

      if (!keyTable.ContainsKey(value))
      {
        // Throws with the local parameter name so the message shows the short form.
        throw new InvalidEnumException(this.LocalName, value);
      }
      return keyTable[value];
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Returns the name of input value
    /// </summary>
    /// <param name="value">Input value</param>
    /// <returns>Name of input value</returns>
    /// <exception cref="InvalidValueException">
    /// Input value isn't registered in valid table.
    /// </exception>
    /// <remarks>
    /// Parameter name 'value' can specify an union of ToName and ToValue methods.
    /// This method reverse input string to be accep
    /// in order to make user specify either name or value of enum.
    /// </remarks>
    public string ToName(object value)
    {
      return ToName(value, true);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Returns the name of input value
    /// </summary>
    /// <param name="value">Input value</param>
    /// <param name="throwOnError">
    /// true to throw an exception if the parameter 'name' is invalid; false return null without throw an exception
    /// </param>
    /// <returns>Name of input value</returns>
    /// <exception cref="InvalidValueException">
    /// Input value isn't registered in valid table.
    /// </exception>
    /// <remarks>
    /// Parameter name 'value' can specify an union of ToName and ToValue methods.
    /// This method reverse input string to be accep
    /// in order to make user specify either name or value of enum.
    /// </remarks>
    public string ToName(object value, bool throwOnError)
    {
      string name = null;
      // Numeric or enum input maps to a name through TryParseName; a registered name string is
      // returned as it is.
      if (TryParseName(value, out name))
      {
        return name;
      }
      else if (value is string && NameKeys.ContainsKey((string)value))
      {
        return (string)value;
      }
      else if (throwOnError)
      {
        throw new InvalidEnumException(this.LocalName, value);
      }
      else if (value != null
          && value.GetType().BaseType == typeof(Enum))
      {
        // With throwOnError false, an unregistered enum yields its XML attribute name rather than
        // its C# member name.
        return ConfigSerializer.GetXmlEnumAttributeName((Enum)value);
      }
      else if (value != null)
      {
        return value.ToString();
      }
      else
      {
        return string.Empty;
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Determines whether the specified Value in the valid table.
    /// </summary>
    /// <param name="result">Resulting name</param>
    /// <param name="value">The value whose name is to be found</param>
    /// <returns>true if item fitting to the value parameter is found in the valid table; otherwise, false.</returns>
    public bool TryParseName(object value, out string result)
    {
      result = null;

      try
      {
        if (value == null)
        {
          // Null becomes the empty string, which long.TryParse rejects, so null always returns
          // false.
          value = string.Empty;
        }
        else if (value.GetType().BaseType == typeof(Enum))
        {
          // An enum argument is turned into its underlying number so it can be matched against
          // registered values.
          value = Convert.ToInt64(value);
        }

        long longvalue = 0;
        // NumberStyles.Any with the current culture allows signs, thousands separators and
        // currency symbols; "1,000" parses as 1000 where the culture uses comma grouping.
        if (long.TryParse(value.ToString(), NumberStyles.Any, null, out longvalue))
        {
          ValueKeyTable keyTable = ValueKeys;
          if (!keyTable.ContainsKey(longvalue))
          {
            return false;
          }
          result = keyTable[longvalue];
        }
        else
        {
          return false;
        }
      }
      catch
      {
        // Any conversion failure, for example an enum value too large for long, is reported as not
        // found rather than thrown.
        return false;
      }

      return true;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Returns the value of input name
    /// </summary>
    /// <param name="name">Input name</param>
    /// <returns>Value of input name</returns>
    /// <exception cref="InvalidValueException">
    /// Input name isn't registered in valid table.
    /// </exception>
    public long ToValue(string name)
    {
      NameKeyTable keyTable = NameKeys;
      if (!keyTable.ContainsKey(name))
      {
        throw new InvalidEnumException(this.LocalName, name);
      }
      return keyTable[name];
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Verify input value to valid value
    /// </summary>
    /// <param name="value">Input value to verify</param>
    /// <returns>Converted value</returns>
    /// <exception cref="DalmeVikException">
    /// If input value is invalid, this method throw exception.
    /// </exception>
    public override object Verify(object value)
    {
      // OPC Tool doesn't need to verify an enumeration, because OPC Tool input
      // valid  names to GUI.
      // (Note) OPC Tool shows a lot of boolean parameters,and many of these
      //   are drawing an enumeration. Therefore  OPC Tool may input True or False
      // into a GUI. ToValue will convert these enumeration names to data value.
      object converted;
      string name = null;
      // A numeric input that matches a registered value is returned as given, not converted to its
      // name or to long.
      if (TryParseName(value, out name))
      {
        converted = value;
      }
      else
      {
        string key = (value == null ? string.Empty : value.ToString());
        try
        {
          // A name input is converted to its registered number, so Verify returns a long for names
          // but the original object for numbers.
          converted = ToValue(key);
        }
        catch
        {
          if (value != null && value.GetType().BaseType == typeof(Enum))
          {
            // For an enum input the error shows its XML attribute name, which is what the user
            // sees in the file.
            value = ConfigSerializer.GetXmlEnumAttributeName((Enum)value);
          }
          throw new InvalidEnumException(this.LocalName, value);
        }
      }

      return converted;
    }

    #endregion

    //======================================================================
    #region NameKeyTable

    //----------------------------------------------------------------------
    /// <summary>
    /// Name keys table
    /// </summary>
    private class NameKeyTable : SortedList<string, long>
    {
    }

    #endregion

    //======================================================================
    #region ValueKeyTable

    //----------------------------------------------------------------------
    /// <summary>
    /// Value keys table
    /// </summary>
    private class ValueKeyTable : Dictionary<long, string>
    {
    }

    #endregion

  }//class
}//namespace
