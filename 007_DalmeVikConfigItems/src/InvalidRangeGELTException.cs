namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception of out of range value
  /// Range conditions 'minimum value <= value < maximum value'
  /// </summary>
  public class InvalidRangeGELTException : InvalidRangeException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidRangeGELTException(string paramName, object value, double min, double max)
      : base(paramName, value, min, max, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_RANGE_GE_LT)
    {
    }

    #endregion
  }
}
