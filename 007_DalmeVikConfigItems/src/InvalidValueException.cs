/*
 * Records which parameter rejected a value and the value itself, then builds its message by
 * filling the base message's format with a parameter title and the value's text. Subclasses pick
 * their own error code through the protected constructor and can reuse ParamTitle and
 * GetStringResource to build other message forms, as the range exception does.
 */
using System;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Exception detecting invalid value
  /// </summary>
  public class InvalidValueException : DalmeVikException
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    public InvalidValueException(string paramName, object value)
      : base(ConfigErrorCodes.TERRCODE_OPC_TOOL_INVALIDVALUE)
    {
      // The public constructor always uses the generic invalid-value error code.
      this.ParamName = paramName;
      this.Value = value;
    }

    //----------------------------------------------------------------------
    protected InvalidValueException(string paramName, object value, int errorCode)
      : base(errorCode)
    {
      this.ParamName = paramName;
      this.Value = value;
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    string _ParamName;
    public string ParamName
    {
      get
      {
        // A null name reads back as empty, so ParamTitle and the message format never receive
        // null.
        if (_ParamName == null)
        {
          return string.Empty;
        }
        return _ParamName;
      }
      private set
      {
        _ParamName = value;
      }
    }

    //----------------------------------------------------------------------
    protected string ParamTitle
    {
      get
      {
        string paramName = this.ParamName;
        string paramTitle = null;

        // With no name the title is empty and the message simply lacks a parameter part; otherwise
        // the "ParamName" resource format is filled with the name as {0}.
        if (!string.IsNullOrEmpty(paramName))
        {
          paramTitle = string.Format(GetStringResource("ParamName"), paramName);
        }
        else
        {
          paramTitle = string.Empty;
        }
        return paramTitle;
      }
    }

    //----------------------------------------------------------------------
    object _Value;
    /// <summary>
    /// Input value
    /// </summary>
    public object Value
    {
      get
      {
        return _Value;
      }
      private set
      {
        _Value = value;
      }
    }


    //----------------------------------------------------------------------
    public override string Message
    {
      get
      {
        // A null value shows as an empty string; base.Message serves as the format, with {0} the
        // title and {1} the value text.
        string msg = (this.Value != null) ? this.Value.ToString() : string.Empty;
        return string.Format(base.Message, this.ParamTitle, msg);
      }
    }

    #endregion

    //======================================================================
    #region Method (Private)

    //----------------------------------------------------------------------
    protected string GetStringResource(string name)
    {
      // The resource is looked up under InvalidValueException itself, not the runtime type, so
      // every subclass shares the same "ParamName" entry.
      return ConfigResourceManager.GetString(typeof(InvalidValueException), name);
    }

    #endregion

  }//class
}//namespace
