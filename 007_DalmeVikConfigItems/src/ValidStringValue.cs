using System;
using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of string
  /// </summary>
  public class ValidStringValue : ValidValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidStringValue(tStringType stringType)
      : base(stringType.Name, stringType.DispOrder)
    {
      // Bounds are on string length in characters, both inclusive.
      _MinValue = stringType.MinValue;
      _MaxValue = stringType.MaxValue;
      string validChars = stringType.InvalidChars;
      // The XML InvalidChars string is split into single forbidden characters; any one of them
      // rejects the input.
      if (!string.IsNullOrEmpty(validChars))
      {
        _InvalidChars = validChars.ToCharArray();
      }
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    /// <summary>
    /// Maximum value
    /// </summary>
    public long MaxValue
    {
      get
      {
        return _MaxValue;
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Minimum value
    /// </summary>
    public long MinValue
    {
      get
      {
        return _MinValue;
      }
    }


    //----------------------------------------------------------------------
    /// <summary>
    /// Maximum value
    /// </summary>
    long _MaxValue;

    //----------------------------------------------------------------------
    /// <summary>
    /// Minimum value
    /// </summary>
    long _MinValue;

    //----------------------------------------------------------------------
    /// <summary>
    /// Invalid character
    /// </summary>
    char[] _InvalidChars;

    //----------------------------------------------------------------------
    /// <summary>
    /// Invalid character
    /// </summary>
    public char[] InvalidChars
    {
      get
      {
        if (_InvalidChars == null)
        {
          // A fresh empty array each call means IndexOfAny finds nothing and no character is
          // forbidden.
          return new char[] { };
        }
        return _InvalidChars;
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
      // Null is checked as the empty string, so it passes only when MinValue is 0.
      string valueStr = (value == null ? string.Empty : value.ToString());

      char[] invalidChars = this.InvalidChars;
      long min = this.MinValue;
      long max = this.MaxValue;

      // Confirm that a length of string is within the limit value.
      if (!(valueStr.Length >= min && valueStr.Length <= max))
      {
        throw new InvalidLengthException(this.LocalName, value, min, max);
      }
      // Confirm that the specified character string does not include invalid
      // character.
      if (valueStr.IndexOfAny(invalidChars) >= 0)
      {
        throw new InvalidCharException(this.LocalName, value, invalidChars);
      }
      // The string form is returned, so a non-string input comes back converted by ToString.
      return valueStr;
    }

    #endregion

  }//class
}//namespace
