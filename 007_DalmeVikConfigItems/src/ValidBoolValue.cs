using DalmeVik.Config.Schemas.ValidValues;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of a boolean type
  /// </summary>
  public class ValidBoolValue : ValidValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidBoolValue(tBoolType boolType)
      : base(boolType.Name, boolType.DispOrder)
    {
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
      // The data type is boolean, input string must be "true" or "false".
      // If failed to parse, input string is invalid.
      try
      {
        // bool.Parse ignores case and surrounding white space but accepts only true or false, not
        // 1 or 0; null input throws and is reported as invalid.
        return bool.Parse(value.ToString());
      }
      catch
      {
        throw new InvalidValueException(this.LocalName, value);
      }
    }

    #endregion

  }//class
}//namespace
