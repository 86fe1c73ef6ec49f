using System;
using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of RangeHigh class
  /// </summary>
  public class ValidRangeHigh : ValidNumericValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidRangeHigh(tRangeHighType rangeHighType)
      : base(rangeHighType.Name, rangeHighType.Type, rangeHighType.DispOrder)
    {
      // The lower bound comes from another parameter; assigning MinValue afterwards would clear
      // MinValueItem.
      this.MinValueItem = rangeHighType.MinValueItem;
      this.MaxValue = rangeHighType.MaxValue;
      if (rangeHighType.MinExclusiveSpecified)
      {
        this.MinInclusive = !rangeHighType.MinExclusive;// The original property sets the 'inclusive' property to true if it is not set.
      }
      if (rangeHighType.MaxExclusiveSpecified)
      {
        this.MaxInclusive = !rangeHighType.MaxExclusive;// The original property sets the 'inclusive' property to true if it is not set.
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    public bool IsMinValueAvailable
    {
      get
      {
        // No fixed MinValue leaves the boxed field null, so reading MinValue would throw.
        return (_MinValue != null);
      }
    }

    //----------------------------------------------------------------------
    public bool IsMinValueItemAvailable
    {
      get
      {
        return !(string.IsNullOrEmpty(_MinValueItem));
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Minimum value
    /// </summary>
    public override double MinValue
    {
      internal set
      {
        base.MinValue = value;
        // A fixed bound replaces the reference, so later Verify calls stop refusing on an
        // unresolved lower limit.
        _MinValueItem = null;// If MinValue property has specified, 'MinValueItem' property should be empty.
      }
    }


    //----------------------------------------------------------------------
    string _MinValueItem;
    /// <summary>
    /// Parameter name of low limit value
    /// </summary>
    public string MinValueItem
    {
      get
      {
        return _MinValueItem;
      }
      private set
      {
        _MinValueItem = value;
      }
    }

    #endregion

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Verify input value to valid value
    /// </summary>
    /// <param name="value">
    /// Input value to verify
    /// </param>
    /// <returns>
    /// Converted value
    /// </returns>
    /// <exception cref="DalmeVikException">
    /// If input value is invalid, this method throw exception.
    /// </exception>
    public override object Verify(object value)
    {
      // Verify refuses while the lower bound still names another parameter; ReplaceMinValue must
      // run first.
      if (this.IsMinValueItemAvailable)
      {
        string message = GetStringResource("LowLimitNotSet");
        throw new DalmeVikException(new Exception(message));
      }
      return base.Verify(value);
    }

    //----------------------------------------------------------------------
    public void ReplaceMinValue(TagParameter tagParam)
    {
      if (this.IsMinValueItemAvailable)
      {
        // The named low-limit parameter must be a ValidRangeLow, or the null cast makes the next
        // line throw.
        ValidRangeLow minValidItem = ValidClass.GetValidValue(tagParam, MinValueItem) as ValidRangeLow;
        double currentMinValue = minValidItem.MinValue;
        double refMinValue = Convert.ToDouble(tagParam.GetValue(MinValueItem));

        try
        {
          // Check MinValue parameter value of reference. If parameter value is out of range, high limit min is specifiedClassMinValue of 'MaxValue' element
          minValidItem.InnerVerify(refMinValue);
          // Strict comparison: a reference equal to the low rule's minimum or to MaxValue falls
          // back. For low min 0, max 100 and reference 20, the bound becomes 20.
          if (refMinValue > currentMinValue && refMinValue < MaxValue)
          {
            // Assigning MinValue clears MinValueItem, so the reference is resolved only once per
            // instance.
            MinValue = refMinValue;
          }
          else
          {
            MinValue = currentMinValue;
          }
        }
        catch (InvalidNumericFormatException)
        {
          MinValue = currentMinValue;
        }
      }
    }

    #endregion

  }//class
}//namespace
