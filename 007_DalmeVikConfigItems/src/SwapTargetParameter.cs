using System;
using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Parameter of the target swap it.
  /// </summary>
  public class SwapTargetParameter
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    /// <summary>
    /// Make a instance expresses a parameter of the target swap it.
    /// </summary>
    /// <param name="targetParam">Expression describes a parameter of the target swap it</param>
    public SwapTargetParameter(tTargetParameter targetParam)
    {
      this.Name = targetParam.Name;
      this.RelationParamName = targetParam.RelationParamName;

      // The table is named after the target parameter so a missing condition key names it in the
      // error.
      ValidValueTable validValues = SwapValidValues;
      tCondition[] conditions = targetParam.Condition;

      if (conditions == null)
      {
        return;
      }

      foreach (tCondition condition in conditions)
      {
        if (condition == null)
        {
          continue;
        }

        // It generates an instance describing a valid value.
        ValidValue validValue = null;
        // Only the first rule type present in a condition is used; a condition with none is
        // skipped.
        if (condition.Enum != null)
        {
          validValue = new ValidEnumValue(condition.Enum);
        }
        else if (condition.Numeric != null)
        {
          validValue = new ValidNumericValue(condition.Numeric);
        }
        else if (condition.FixedDecimalPoint != null)
        {
          validValue = new ValidFixedDecimalPoint(condition.FixedDecimalPoint);
        }
        else if (condition.RangeLow != null)
        {
          validValue = new ValidRangeLow(condition.RangeLow);
        }
        else if (condition.RangeHigh != null)
        {
          validValue = new ValidRangeHigh(condition.RangeHigh);
        }
        else if (condition.Bool != null)
        {
          validValue = new ValidBoolValue(condition.Bool);
        }
        else if (condition.String != null)
        {
          validValue = new ValidStringValue(condition.String);
        }

        if (validValue != null)
        {
          // Condition.Value is the key matched against the related parameter's enum name; a
          // duplicate value makes Add throw.
          validValues.Add(condition.Value, validValue);
        }
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    string _Name;
    /// <summary>
    /// Parameter of target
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
    string _RelationParamName;
    /// <summary>
    /// Name of the parameter, including the value for changing this swap parameter
    /// </summary>
    public string RelationParamName
    {
      get
      {
        if (_RelationParamName == null)
        {
          return String.Empty;
        }
        return _RelationParamName;
      }
      private set
      {
        _RelationParamName = value;
      }
    }


    //----------------------------------------------------------------------
    /// <summary>
    /// Possible value
    /// </summary>
    ValidValueTable _SwapValidValues;

    //----------------------------------------------------------------------
    /// <summary>
    /// Variable swao value that decides by 'Name'
    /// </summary>
    ValidValueTable SwapValidValues
    {
      get
      {
        if (_SwapValidValues == null)
        {
          _SwapValidValues = new ValidValueTable(this.Name);
        }
        return _SwapValidValues;
      }
    }

    #endregion

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Gets the shift valid value according to name.
    /// Shift valid value means that it expresses the valid value of possible to become after the change of the
    /// swap parameter value the change of 'RelationParamName' produces.
    /// Therefore, as for this mode, the one that the swap valid value of the current value of 'RelationParamName'
    /// (= the name designated by 'name' argument) was chosen will be returned.
    /// </summary>
    /// <param name="value">Name used as a key. Such as 'Active 0','Active 1',...and so on</param>
    /// <returns>Correspond to the name.These items are chosen by the value of parameter 'RelationParamName'.</returns>
    public ValidValue GetSwapValidItem(string value)
    {
      ValidValueTable table = this.SwapValidValues;
      if (table == null)
      {
        return null;
      }

      // A missing key returns null so the caller falls back to the default rule.
      if (!table.ContainsKey(value))
      {
        return null;
      }

      return table[value];
    }

    #endregion

  }//class
}//namespace
