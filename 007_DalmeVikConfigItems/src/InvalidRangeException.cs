/*
 * Carries the lower and upper bound a value was checked against, so the error text can state the
 * allowed range. The public constructor uses the generic range error code; the protected one lets
 * subclasses such as the length and half-open range exceptions pass their own code while keeping
 * the bounds. Message overrides the base form, building text from a format loaded by error code
 * instead of showing the rejected value.
 */
using System;
using DalmeVik.Config.ProEasy;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception of out of range value
  /// </summary>
  public class InvalidRangeException : InvalidValueException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidRangeException(string paramName, object value, double min, double max)
      : base(paramName, value, ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALID_RANGE)
    {
      // Bounds are kept only for the message; the private setters fix them once construction ends.
      this.Min = min;
      this.Max = max;
    }

    //----------------------------------------------------------------------
    protected InvalidRangeException(string paramName, object value, double min, double max, int errorCode)
      : base(paramName, value, errorCode)
    {
      // Same bounds storage as the public constructor; only the error code differs, and it picks
      // which format text Message loads.
      this.Min = min;
      this.Max = max;
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    double _Min;
    /// <summary>
    /// Minimum value
    /// </summary>
    public double Min
    {
      get
      {
        return _Min;
      }
      private set
      {
        _Min = value;
      }
    }


    //----------------------------------------------------------------------
    double _Max;
    /// <summary>
    /// Maximum value
    /// </summary>
    public double Max
    {
      get
      {
        return _Max;
      }
      private set
      {
        _Max = value;
      }
    }


    //----------------------------------------------------------------------
    public override string Message
    {
      get
      {
        // The format is looked up by ErrorCode, so each subclass code needs its own entry with {0}
        // for the parameter title, {1} for Min and {2} for Max.
        string format = ProEasyAPI.EasyLoadErrorMessage(base.ErrorCode);
        // Convert.ToString(double) uses the current culture, so 0.5 may show as "0,5" in the
        // message.
        return string.Format(format, this.ParamTitle, Convert.ToString(this.Min), Convert.ToString(this.Max));
      }
    }

    #endregion
  }
}
