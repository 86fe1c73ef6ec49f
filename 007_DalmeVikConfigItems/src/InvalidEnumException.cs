using System;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception of invalid enumeration
  /// </summary>
  public class InvalidEnumException : InvalidValueException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidEnumException(string paramName, object value)
      : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_ENUM)
    {
    }

    #endregion
  }
}
