/*
 * Base for a tag's parameter set, whose values can be read, written and checked by name. Parameter
 * names and the valid value for each come from ValidClass. GetValue and SetValue reach the
 * properties through reflection, converting values to the property's type. Verify checks every
 * named parameter and throws on the first failure, and Verify(item) turns those failures into
 * error objects. CopyTo checks this set before copying each value into another set without
 * checking again, and ChangesScanCycle applies a table of changed scan cycles.
 */
using System;
using System.Xml;
using System.Reflection;

using DalmeVik.Config.OpcConfiguration;

namespace DalmeVik.Config.Items
{
    public abstract class TagParameter : ICloneable
    {
        private DataType _DataType;
        /// <summary>
        /// Defaults to 1, which, read as a ScanCycleValue raw value, shows as 0.1 s.
        /// </summary>
        private ushort _ScanCycle = 1;

        protected TagParameter(DataType dataType)
        {
            DataType = dataType;
        }

        public DataType DataType
        {
            get { return _DataType; }
            private set { _DataType = value; }
        }

        public ushort ScanCycle
        {
            get { return _ScanCycle; }
            set { _ScanCycle = value; }
        }

        private object SetValue(string name, object value, bool verify)
        {
            if (verify)
            {
                // The value returned by the check replaces the input, so what gets assigned is
                // whatever the valid value hands back.
                value = VerifyParameter(name, value);
            }

            Type type = this.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);

            // A name with no public instance property is not an error: the value is returned and
            // nothing is set.
            if (property == null)
            {
                return value;
            }

            // Null is never assigned, so a null value leaves the property as it was.
            if (value == null)
            {
                return value;
            }

            Type t = property.PropertyType;
            if (t != value.GetType())
            {
                // Enum properties take integers through Enum.ToObject, so 2 becomes the member
                // with value 2. Other types go through Convert.ChangeType: a double 1.5 becomes a
                // float for DeadBand, and 70000 for a ushort throws OverflowException.
                if (t.BaseType == typeof(Enum))
                {
                    value = Enum.ToObject(t, value);
                }
                else
                {
                    value = Convert.ChangeType(value, t);
                }
            }

            property.SetValue(this, value, null);
            return value;
        }

        public object SetValue(string name, object value)
        {
            return SetValue(name, value, true);
        }

        public object GetValue(string name)
        {
            Type type = this.GetType();
            PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
            // An unknown name leaves property null and throws NullReferenceException here, unlike
            // SetValue.
            return property.GetValue(this, null);
        }

        public void CopyTo(TagParameter copyParam)
        {
            // If any value is invalid, the exception is thrown before copyParam is touched; values
            // are then set unchecked, and names the target lacks are skipped.
            Verify();
            string[] names = GetParamNames();

            for (int i = 0; i < names.Length; i++)
            {
                object value = GetValue(names[i]);
                copyParam.SetValue(names[i], value, false);
            }
        }

        internal virtual object GetSerializationData()
        {
            return null;
        }

        public void Verify()
        {
            string[] names = GetParamNames();

            for (int i = 0; i < names.Length; i++)
            {
                VerifyParameter(names[i], GetValue(names[i]));
            }
        }

        internal TagConfigurationError Verify(ItemManager item)
        {
            // Returns null when all parameters pass; a validation exception of a kind not caught
            // below escapes to the caller.
            TagConfigurationError error = null;

            try
            {
                Verify();
            }
            catch (InvalidEnumException exception)
            {
                error = new InvalidEnumError(item, exception.ParamName, exception.Value);
            }
            catch (InvalidNumericException exception)
            {
                error = new InvalidNumericError(item, exception.ParamName, exception.Value);
            }
            catch (InvalidLengthException exception)
            {
                error = new InvalidLengthError(item, exception.ParamName, exception.Value, exception.Min, exception.Max);
            }
            catch (InvalidRangeGELTException exception)
            {
                error = new InvalidRangeGELTError(item, exception.ParamName, exception.Value, exception.Min, exception.Max);
            }
            catch (InvalidRangeGTLEException exception)
            {
                error = new InvalidRangeGTLEError(item, exception.ParamName, exception.Value, exception.Min, exception.Max);
            }
            catch (InvalidRangeException exception)
            {
                error = new InvalidRangeError(item, exception.ParamName, exception.Value, exception.Min, exception.Max);
            }
            catch (InvalidCharException exception)
            {
                error = new InvalidCharError(item, exception.ParamName, exception.Value, exception.InvalidChars);
            }
            catch (InvalidNumericFormatException exception)
            {
                error = new InvalidNumericFormatError(item, exception.ParamName, exception.Value);
            }
            catch (InvalidDecimalDigitsException exception)
            {
                error = new InvalidDecimalDigitsError(item, exception.ParamName, exception.Value);
            }
            catch (InvalidValueException exception)
            {
                error = new InvalidValueError(item, exception.ParamName, exception.Value);
            }

            return error;
        }

        public ValidValue GetValidValue(string paramName)
        {
            ValidValue value = ValidClass.GetValidValue(this, paramName);

            // For a range whose other end depends on another value, ReplaceMaxValue or
            // ReplaceMinValue is handed this instance, so the bound can be taken from this set's
            // values. The change is made on the result of Clone, not on the value ValidClass
            // returned.
            if (value is ValidRangeLow)
            {
                ValidRangeLow validValue = (ValidRangeLow)value.Clone();
                if (validValue.IsMaxValueItemAvailable)
                {
                    validValue.ReplaceMaxValue(this);
                }
                value = validValue;
            }
            else if (value is ValidRangeHigh)
            {
                ValidRangeHigh validValue = (ValidRangeHigh)value.Clone();
                if (validValue.IsMinValueItemAvailable)
                {
                    validValue.ReplaceMinValue(this);
                }
                value = validValue;
            }

            return value;
        }

        public string[] GetParamNames()
        {
            return ValidClass.GetParamNames(this);
        }

        public object VerifyParameter(string paramName, object value)
        {
            ValidValue validValue = this.GetValidValue(paramName);
            // Verify either throws or returns the value that SetValue goes on to assign.
            return validValue.Verify(value);
        }

        internal virtual void SetXmlAttribute(XmlElement element)
        {
        }

        internal bool ChangesScanCycle(ChangedScanCycleValueTable chagedValues)
        {
            if (chagedValues == null)
            {
                return false;
            }

            ushort modified;
            // Example: with a table mapping 10 to 20, a ScanCycle of 10 becomes 20 and true is
            // returned, while a ScanCycle of 30 stays and false is returned.
            if (!chagedValues.TryGetValue(this.ScanCycle, out modified))
            {
                return false;
            }

            this.ScanCycle = modified;
            return true;
        }

        #region ICloneable メンバ

        public object Clone()
        {
            // MemberwiseClone copies field by field; AnalogTagParameter and StringTagParameter
            // hold only value types and strings, so the clone shares nothing that can be changed
            // in place.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
