namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception of invalid character length
  /// </summary>
  public class InvalidLengthException : InvalidRangeException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidLengthException(string paramName, object value, double min, double max)
      : base(paramName, value, min, max, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_LENGHT)
    {
    }

    #endregion
  }
}
