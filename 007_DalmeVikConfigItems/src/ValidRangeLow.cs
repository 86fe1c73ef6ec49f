using System;
using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of RangeLow class
  /// </summary>
  public class ValidRangeLow : ValidNumericValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidRangeLow(tRangeLowType rangeLowType)
      : base(rangeLowType.Name, rangeLowType.Type, rangeLowType.DispOrder)
    {
      // The upper bound is either fixed or taken from another parameter; the MaxValue setter
      // clears the item, so MaxValueItem must be assigned after it.
      this.MinValue = rangeLowType.MinValue;
      this.MaxValueItem = rangeLowType.MaxValueItem;
      if (rangeLowType.MinExclusiveSpecified)
      {
        this.MinInclusive = !rangeLowType.MinExclusive;// The original property sets the 'inclusive' property to true if it is not set.
      }
      if (rangeLowType.MaxExclusiveSpecified)
      {
        this.MaxInclusive = !rangeLowType.MaxExclusive;// The original property sets the 'inclusive' property to true if it is not set.
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    public bool IsMaxValueAvailable
    {
      get
      {
        // No MaxValue in the XML leaves the boxed field null, and reading MaxValue would then
        // throw.
        return (_MaxValue != null);
      }
    }

    //----------------------------------------------------------------------
    public bool IsMaxValueItemAvailable
    {
      get
      {
        return !(string.IsNullOrEmpty(_MaxValueItem));
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Maximum value
    /// </summary>
    public override double MaxValue
    {
      internal set
      {
        base.MaxValue = value;
        // A fixed bound replaces the reference, so later Verify calls no longer refuse on an
        // unresolved upper limit.
        _MaxValueItem = null;// If MaxValue property has specified, 'MaxValueItem' property should be empty.
      }
    }


    //----------------------------------------------------------------------
    string _MaxValueItem;
    /// <summary>
    /// Parameter name of high limit value
    /// </summary>
    public string MaxValueItem
    {
      get
      {
        return _MaxValueItem;
      }
      private set
      {
        _MaxValueItem = value;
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
      // Verify refuses while the upper bound still names another parameter; ReplaceMaxValue must
      // run first.
      if (this.IsMaxValueItemAvailable)
      {
        string message = GetStringResource("HiLimitNotSet");
        throw new DalmeVikException(new Exception(message));
      }
      return base.Verify(value);
    }

    //----------------------------------------------------------------------
    public void ReplaceMaxValue(TagParameter tagParam)
    {
      if (this.IsMaxValueItemAvailable)
      {
        // The named high-limit parameter must be a ValidRangeHigh; any other rule type makes the
        // cast yield null and the next line throw.
        ValidRangeHigh maxValidItem = ValidClass.GetValidValue(tagParam, MaxValueItem) as ValidRangeHigh;
        double currentMaxValue = maxValidItem.MaxValue;
        // The referenced parameter's current value becomes the upper bound, so the low limit
        // cannot exceed the high limit.
        double refMaxValue = Convert.ToDouble(tagParam.GetValue(MaxValueItem));

        try
        {
          // Check MaxValue parameter value of reference. If parameter value is out of range, high limit min is specifiedClassMaxValue of 'MaxValue' element
          maxValidItem.InnerVerify(refMaxValue);
          // Strict comparison: a reference equal to MinValue or to the high rule's maximum also
          // falls back. For min 0, high max 100 and reference 50, the bound becomes 50.
          if (refMaxValue > MinValue && refMaxValue < currentMaxValue)
          {
            // Assigning MaxValue clears MaxValueItem, so this rule is only replaced once per
            // instance.
            MaxValue = refMaxValue;
          }
          else
          {
            MaxValue = currentMaxValue;
          }
        }
        catch (InvalidNumericFormatException)
        {
          MaxValue = currentMaxValue;
        }
      }
    }

    #endregion

  }//class
}//namespace
