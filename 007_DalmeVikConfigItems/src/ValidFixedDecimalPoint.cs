/*
 * Checks a numeric input with a fixed number of decimal places: after the inherited range check,
 * the value is scaled by ten to the power DecimalDigits and must still parse as DataType. With an
 * integer DataType and 2 digits, 1.25 scales to 125 and passes, while 1.255 scales to 125.5, fails
 * Int32-style parsing, and is reported as a decimal digits error.
 */
using System;
using DalmeVik.Config.Schemas.ValidValues;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of fixed decimal point type
  /// </summary>
  public class ValidFixedDecimalPoint : ValidNumericValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidFixedDecimalPoint(tFixedDecimalPointType fixedType)
      : base((tNumericType)fixedType)
    {
      // For float and double, DecimalDigits stays 0, so the multiplier is 1 and only the plain
      // type parse of the base check remains.
      if (this.DataType != typeof(float) && this.DataType != typeof(double))
      {
        this.DecimalDigits = fixedType.DecimalDigits;
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    int _DecimalDigits;
    /// <summary>
    /// Decimal digits
    /// </summary>
    public int DecimalDigits
    {
      get
      {
        return _DecimalDigits;
      }
      private set
      {
        _DecimalDigits = value;
      }
    }

    #endregion

    //======================================================================
    #region Method (Private)

    //----------------------------------------------------------------------
    internal override void InnerVerify(double value)
    {
      // With DecimalDigits 3 the multiplier is 1000, turning 0.125 into 125.
      double multiplier = Math.Pow(10, this.DecimalDigits);// 10**xx(小数点以下の桁数)
      value *= multiplier;

      try
      {
        base.InnerVerify(value);
      }
      catch
      {
        // Any base failure, including a scaled value beyond the type's range, is reported with the
        // digit count rather than the rejected value.
        throw new InvalidDecimalDigitsException(this.LocalName, this.DecimalDigits);
      }
    }

    #endregion

  }//class
}//namespace
