using System;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception of invalid numeric
  /// </summary>
  public class InvalidNumericException : InvalidValueException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidNumericException(string paramName, object value)
      : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_NUMERIC)
    {
    }

    #endregion
  }
}
