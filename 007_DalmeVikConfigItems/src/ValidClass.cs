/*
 * Builds, for one tag data type, the table of valid values for each parameter from a deserialized
 * class entry, plus a list of parameter names in display order. Default entries of each kind are
 * added to the same name-keyed table; swap entries register target parameters whose valid value is
 * instead picked by the current value of an enum-typed related parameter. The static GetParamNames
 * and GetValidValue find the class through TagValidValues by the tag's data type name and then
 * delegate to the instance. Lookups of names that are not registered throw DalmeVikException
 * rather than returning null, except the swap lookup, which falls back to the default entry.
 */
using System;
using System.Collections.Generic;
using DalmeVik.Config;
using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Class of the valid item of tag parameter for definition
  /// </summary>
  public class ValidClass
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    /// <summary>
    /// Make an instance of the valid item class according to the value of the argument.
    /// </summary>
    /// <param name="validClass">The formula describes the valid item class</param>
    public ValidClass(tValidClass validClass)
    {
      // Property storage.
      this.Name = validClass.Name;

      // The default setting is set up.
      SetValidParams(this.ValidValues, validClass.Default);

      // The exchange setting is set up.
      SwapTargetParametererTable swapParams = this.SwapParams;
      // Swap is optional; with none, SwapParams stays empty and every lookup uses the default
      // entries.
      if (validClass.Swap != null)
      {
        SwapTargetParameter targetParam;
        foreach (tTargetParameter param in validClass.Swap)
        {
          // Null array entries are skipped rather than failing construction.
          if (param == null)
          {
            continue;
          }

          targetParam = new SwapTargetParameter(param);
          // Keyed by target parameter name; a second swap entry with the same name makes
          // Dictionary.Add throw ArgumentException and aborts construction.
          swapParams.Add(targetParam.Name, targetParam);
        }
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    string _Name;
    /// <summary>
    /// Name of class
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
      // Tables created before a later change keep the name they captured at creation, so this
      // setter does not rename them.
      set
      {
        _Name = value;
      }
    }


    //----------------------------------------------------------------------
    ValidValueTable _ValidItems;

    /// <summary>
    /// Created on first use with the current Name, which the constructor stores before
    /// SetValidParams touches this table; the name appears in "NameNotRegistered" messages.
    /// </summary>
    ValidValueTable ValidValues
    {
      get
      {
        if (_ValidItems == null)
        {
          _ValidItems = new ValidValueTable(this.Name);
        }
        return _ValidItems;
      }
    }


    //----------------------------------------------------------------------
    DispOrderList _DispOrder;

    /// <summary>
    /// A SortedList keyed by DispOrder, so names enumerate in ascending display order; two
    /// parameters with the same DispOrder make Add throw ArgumentException.
    /// </summary>
    DispOrderList DispOrder
    {
      get
      {
        if (_DispOrder == null)
        {
          _DispOrder = new DispOrderList();
        }
        return _DispOrder;
      }
    }

    //----------------------------------------------------------------------
    SwapTargetParametererTable _SwapParams;

    /// <summary>
    /// Created on first use, so the property never yields null.
    /// </summary>
    SwapTargetParametererTable SwapParams
    {
      get
      {
        if (_SwapParams == null)
        {
          _SwapParams = new SwapTargetParametererTable();
        }
        return _SwapParams;
      }
    }

    #endregion

    //======================================================================
    #region list of the parameter

    //----------------------------------------------------------------------
    /// <summary>
    /// Name of parameter is returned.
    /// </summary>
    /// <returns></returns>
    public string[] GetParamNames()
    {
      // Values come out sorted by display order, not by the order the kinds were added: entries
      // "B" at 2 and "A" at 1 give ["A", "B"].
      DispOrderList dispOrder = this.DispOrder;
      string[] names = new string[dispOrder.Values.Count];
      dispOrder.Values.CopyTo(names, 0);
      return names;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Name of parameter is returned.
    /// </summary>
    /// <param name="tagParam">The parameter</param>
    /// <returns>Name of parameter</returns>
    public static string[] GetParamNames(TagParameter tagParam)
    {
      // The class key is the data type's ToString, so each data type name must match a class Name
      // in the valid values file; an unmatched name throws from TagValidValues.
      string className = tagParam.DataType.ToString();
      ValidClass validClass = TagValidValues.GetValidClass(className);

      return validClass.GetParamNames();
    }

    #endregion

    //======================================================================
    #region Method of the setting

    //----------------------------------------------------------------------
    void SetValidParams(ValidValueTable table, tValidValues validValues)
    {
      // Every kind is added to the same table, so a parameter name repeated across kinds throws on
      // the later Add; call order does not affect display order, which comes from DispOrder.
      SetEnumType(table, validValues.Enum);
      SetNumericType(table, validValues.Numeric);
      SetFixedDecimalPointType(table, validValues.FixedDecimalPoint);
      SetRangeLowType(table, validValues.RangeLow);
      SetRangeHighType(table, validValues.RangeHigh);
      SetBoolType(table, validValues.Bool);
      SetStringType(table, validValues.String);
      SetRefScanCycleType(table, validValues.RefScanCycle);
    }

    //----------------------------------------------------------------------
    void SetEnumType(ValidValueTable table, tEnumType[] enumTypes)
    {
      // A kind absent from the XML yields a null array and adds nothing.
      if (enumTypes == null)
      {
        return;
      }

      ValidEnumValue validItem;
      foreach (tEnumType type in enumTypes)
      {
        validItem = new ValidEnumValue(type);
        table.Add(validItem.Name, validItem);
        // The cast to int fixes the display position; the same slot list is shared by all kinds.
        this.DispOrder.Add((int)type.DispOrder, validItem.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetNumericType(ValidValueTable table, tNumericType[] numericTypes)
    {
      if (numericTypes == null)
      {
        return;
      }

      ValidNumericValue validItem;
      foreach (tNumericType type in numericTypes)
      {
        validItem = new ValidNumericValue(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetFixedDecimalPointType(ValidValueTable table, tFixedDecimalPointType[] fixedTypes)
    {
      if (fixedTypes == null)
      {
        return;
      }

      ValidFixedDecimalPoint validItem;
      foreach (tFixedDecimalPointType type in fixedTypes)
      {
        validItem = new ValidFixedDecimalPoint(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetRangeLowType(ValidValueTable table, tRangeLowType[] lowTypes)
    {
      if (lowTypes == null)
      {
        return;
      }

      ValidRangeLow validItem;
      foreach (tRangeLowType type in lowTypes)
      {
        validItem = new ValidRangeLow(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetRangeHighType(ValidValueTable table, tRangeHighType[] highTypes)
    {
      if (highTypes == null)
      {
        return;
      }

      ValidRangeHigh validItem;
      foreach (tRangeHighType type in highTypes)
      {
        validItem = new ValidRangeHigh(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetBoolType(ValidValueTable table, tBoolType[] boolTypes)
    {
      if (boolTypes == null)
      {
        return;
      }

      ValidBoolValue validItem;
      foreach (tBoolType type in boolTypes)
      {
        validItem = new ValidBoolValue(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetStringType(ValidValueTable table, tStringType[] stringTypes)
    {
      if (stringTypes == null)
      {
        return;
      }

      ValidStringValue validItem;
      foreach (tStringType type in stringTypes)
      {
        validItem = new ValidStringValue(type);
        table.Add(validItem.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    //----------------------------------------------------------------------
    void SetRefScanCycleType(ValidValueTable table, tRefScanCycle[] refScanCycles)
    {
      if (refScanCycles == null)
      {
        return;
      }

      ValidEnumValue validItem;
      foreach (tRefScanCycle type in refScanCycles)
      {
        // Scan cycle entries carry no values of their own; each registers the enum returned by
        // ValidScanCycles in the OPC configuration.
        validItem = OpcConfiguration.OpcConfig.ValidScanCycles;
        // Keyed by the entry's own Name rather than the enum's Name, so one enum can stand under
        // several parameter names.
        table.Add(type.Name, validItem);
        this.DispOrder.Add((int)type.DispOrder, type.Name);
      }
    }

    #endregion

    //======================================================================
    #region Method of the reference

    //----------------------------------------------------------------------
    /// <summary>
    /// Target is returned to valid item.
    /// </summary>
    /// <param name="tagParam">The parameter for the comparison</param>
    /// <param name="targetParamName">Target name</param>
    internal static ValidValue GetValidValue(TagParameter tagParam, string targetParamName)
    {
      // Same class lookup as GetParamNames; throws when the data type has no class.
      string className = tagParam.DataType.ToString();
      ValidClass validClass = TagValidValues.GetValidClass(className);

      return validClass.InternalGetValidValue(tagParam, targetParamName);
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Target is returned to valid item.
    /// </summary>
    /// <param name="tagParam">The parameter for the comparison</param>
    /// <param name="targetParamName">Target name</param>
    ValidValue InternalGetValidValue(TagParameter tagParam, string targetParamName)
    {
      // Stays null unless a swap entry applies and matches, which triggers the default lookup
      // below.
      ValidValue validValue = null;
      // Returns null rather than throwing when the target has no swap entry.
      SwapTargetParameter swapParam = GetSwapTargetParameter(targetParamName);
      if (swapParam != null)
      {
        string relationParamName = swapParam.RelationParamName;
        // The related parameter must be in the default table; if it is missing, the indexer throws
        // before any fallback.
        ValidValue relationParamValue = this.GetValidValue(relationParamName);
        // Only an enum-typed related parameter can drive a swap; any other kind falls through to
        // the default entry.
        if (relationParamValue is ValidEnumValue)
        {
          ValidEnumValue validEnum = (ValidEnumValue)relationParamValue;
          object rawValue = tagParam.GetValue(relationParamName);
          // Contains accepts either a registered numeric value or a registered name, so an
          // unregistered current value falls back to the default instead of throwing from ToName.
          if (validEnum.Contains(rawValue))// invalid is not judged.
          {
            // Maps the value to its enum name: with entries 0 "Active 0" and 1 "Active 1", a
            // current value of 1 or "Active 1" both give the key "Active 1".
            string key = validEnum.ToName(rawValue);
            // Null when the swap entry has no condition for this key, which again leads to the
            // default.
            validValue = swapParam.GetSwapValidItem(key);
          }
        }
      }

      if (validValue == null)
      {
        // Throws DalmeVikException if the target has neither a matching swap condition nor a
        // default entry.
        validValue = this.GetValidValue(targetParamName);
      }
      return validValue;
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Gets the valid item of the parameter
    /// </summary>
    /// <param name="paramName">Parameter name</param>
    /// <returns>Valid item</returns>
    public ValidValue GetValidValue(string paramName)
    {
      // Goes through ValidValueTable's own indexer, not the Dictionary one, so a miss gives a
      // readable message.
      ValidValueTable table = this.ValidValues;
      // Throws DalmeVikException when the name is not registered in this class.
      return table[paramName];
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Parameter to swap is returned.
    /// If there is no parameter exchanged, null will be returned.
    /// </summary>
    /// <param name="paramName">Parameter name</param>
    private SwapTargetParameter GetSwapTargetParameter(string paramName)
    {
      SwapTargetParametererTable table = this.SwapParams;
      if (table == null)
      {
        return null;
      }

      // Checking first keeps a missing swap entry a soft null instead of hitting the table's
      // throwing indexer.
      if (!table.ContainsKey(paramName))
      {
        return null;
      }

      return table[paramName];
    }

    #endregion

    //======================================================================
    #region SwapValidValueTable

    //----------------------------------------------------------------------
    /// <summary>
    /// Table of valid value on swap
    /// </summary>
    class SwapTargetParametererTable : Dictionary<string, SwapTargetParameter>
    {
      public new SwapTargetParameter this[string name]
      {
        get
        {
          // Unlike Dictionary, a missing key throws DalmeVikException with the "NotRegistered"
          // text formatted with the name.
          if (!ContainsKey(name))
          {
            string message = string.Format(GetStringResource("NotRegistered"), name);
            throw new DalmeVikException(new Exception(message));
          }
          return base[name];
        }
      }

      //----------------------------------------------------------------------
      private string GetStringResource(string resourceName)
      {
        // Resources are looked up by the runtime type of this nested table class.
        return ConfigResourceManager.GetString(this.GetType(), resourceName);
      }
    }
    #endregion

    //======================================================================
    #region dispoder table
    //----------------------------------------------------------------------
    /// <summary>
    /// Display order of the parameter
    /// </summary>
    class DispOrderList : SortedList<int, string>
    {
    }
    #endregion

  }//class
}//namespace
