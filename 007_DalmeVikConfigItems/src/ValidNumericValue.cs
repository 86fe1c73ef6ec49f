using System;
using System.Globalization;
using System.Reflection;
using DalmeVik.Config.Schemas.ValidValues;
using DalmeVik.Config.Xml;

namespace DalmeVik.Config.Items
{
  //*************************************************************************
  /// <summary>
  /// Valid value of numerical type
  /// </summary>
  public class ValidNumericValue : ValidValue
  {
    //======================================================================
    #region Constructor

    //----------------------------------------------------------------------
    internal ValidNumericValue(tNumericType numericType)
      : base(numericType.Name, numericType.DispOrder)
    {
      // The XML type attribute must be a fully qualified type name such as "System.Int16";
      // Type.GetType with true throws at load time otherwise.
      string typeName = ConfigSerializer.GetXmlEnumAttributeName(numericType.Type);
      this.DataType = Type.GetType(typeName, true);
      this.MinValue = numericType.MinValue;
      this.MaxValue = numericType.MaxValue;
      // Without an explicit exclusive flag both bounds stay inclusive by field default.
      if (numericType.MinExclusiveSpecified)
      {
        this.MinInclusive = !numericType.MinExclusive;
      }
      if (numericType.MaxExclusiveSpecified)
      {
        this.MaxInclusive = !numericType.MaxExclusive;
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Constructor for a inherited class
    /// </summary>
    protected ValidNumericValue(string name, eType type, int dispOrder)
      : base(name, dispOrder)
    {
      string typeName = ConfigSerializer.GetXmlEnumAttributeName(type);
      this.DataType = Type.GetType(typeName, true);
    }

    #endregion

    //======================================================================
    #region Property

    //----------------------------------------------------------------------
    /// <summary>
    /// Maximum value
    /// </summary>
    public virtual double MaxValue
    {
      get
      {
        // Unboxes the stored object; reading while it is still null throws NullReferenceException,
        // so subclasses check IsMax/IsMinValueAvailable first.
        return (double)_MaxValue;
      }
      internal set
      {
        _MaxValue = value;
      }
    }

    //----------------------------------------------------------------------
    /// <summary>
    /// Minimum value
    /// </summary>
    public virtual double MinValue
    {
      get
      {
        return (double)_MinValue;
      }
      internal set
      {
        _MinValue = value;
      }
    }


    //----------------------------------------------------------------------
    Type _DataType;
    /// <summary>
    /// Data type
    /// if data type is 'float' or 'double', DecimalDigits properties is ignored.
    /// </summary>
    public Type DataType
    {
      get
      {
        return _DataType;
      }
      private set
      {
        _DataType = value;
      }
    }

    //----------------------------------------------------------------------
    bool _MaxInclusive = true;
    /// <summary>
    /// Judging condition is inclusive.
    /// </summary>
    public bool MaxInclusive
    {
      get
      {
        return _MaxInclusive;
      }
      protected set
      {
        _MaxInclusive = value;
      }
    }


    //----------------------------------------------------------------------
    bool _MinInclusive = true;
    /// <summary>
    /// Judging condition is inclusive.
    /// </summary>
    public bool MinInclusive
    {
      get
      {
        return _MinInclusive;
      }
      protected set
      {
        _MinInclusive = value;
      }
    }


    //----------------------------------------------------------------------
    /// <summary>
    /// Maximum value
    /// </summary>
    protected object _MaxValue;

    //----------------------------------------------------------------------
    /// <summary>
    /// Minimum value
    /// </summary>
    protected object _MinValue;

    #endregion

    //======================================================================
    #region Method (Private)

    //----------------------------------------------------------------------
    /// <summary>
    /// Gets a string resource.
    /// </summary>
    /// <param name="resourceName">resource name</param>
    /// <returns>Gets a resource</returns>
    protected string GetStringResource(string resourceName)
    {
      return ConfigResourceManager.GetString(this.GetType(), resourceName);
    }

    #endregion

    //======================================================================
    #region Method (Public)

    //----------------------------------------------------------------------
    /// <summary>
    /// Verify input value to valid value
    /// </summary>
    /// <param name="value">Input value to verify</param>
    /// <returns>Converted value</returns>
    /// <exception cref="DalmeVikException">
    /// If input value is invalid, this method throw exception.
    /// </exception>
    public override object Verify(object value)
    {
      string valueStr = Convert.ToString(value);
      double result;

      double min = this.MinValue;
      double max = this.MaxValue;

      // If failed to parse, input string is invalid.
      if (!double.TryParse(valueStr, NumberStyles.Any, null, out result))
      {
        throw new InvalidNumericException(this.LocalName, value);
      }

      // If input value is within the limit, input value do valid.
      if (this.MinInclusive && this.MaxInclusive)
      {
        if (!(result >= min && result <= max))
        {
          throw new InvalidRangeException(this.LocalName, value, min, max);
        }
      }
      else if (this.MinInclusive)
      {
        // <=, <
        if (!(result >= min && result < max))
        {
          throw new InvalidRangeGELTException(this.LocalName, value, min, max);
        }
      }
      else if (this.MaxInclusive)
      {
        // <, <=
        if (!(result > min && result <= max))
        {
          throw new InvalidRangeGTLEException(this.LocalName, value, min, max);
        }
      }
      else
      {
        // <, <
        if (!(result > min && result < max))
        {
          throw new InvalidRangeException(this.LocalName, value, min, max);
        }
      }

      // The range check alone does not prove the value fits the target type; InnerVerify tries
      // parsing it as DataType.
      InnerVerify(result);
      return result;
    }

    //----------------------------------------------------------------------
    internal virtual void InnerVerify(double value)
    {
      // Verify by using data type (to use data type means writable or not).
      MethodInfo method = this.DataType.GetMethod("Parse", new Type[] { typeof(string) });
      try
      {
        // The double is printed with the current culture; a value in exponent form such as 1E+20
        // fails integer Parse even when it is integral.
        method.Invoke(null, new object[] { Convert.ToString(value) });
      }
      catch
      {
        throw new InvalidNumericFormatException(this.LocalName, value);
      }
    }

    #endregion

  }//class
}//namespace
