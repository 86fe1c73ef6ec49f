/*
 * Stores a scan cycle as a ushort count of tenths and shows it in seconds, so raw 15 displays as
 * "1.5 s". Raw 0 means writable only and displays a resource string instead.
 */
using System;
using System.Text;

namespace DalmeVik.Config.OpcConfiguration
{
    public struct ScanCycleValue : IComparable<ScanCycleValue>
    {
        public static readonly int DecimalPlaces = 1;
        /// <summary>
        /// COEF is 10 for one decimal place; DisplayValue divides by it and the decimal constructor
        /// multiplies by it.
        /// </summary>
        private static readonly int COEF = (int)Math.Pow(10.0, DecimalPlaces);
        public static readonly decimal DisplayUnit = 1 / (decimal)COEF;
        public static readonly decimal DisplayMinValue = (decimal)0.1;
        public static readonly decimal DisplayMaxValue = (decimal)65535.0 / 10;
        private static readonly ushort WRITABLE_ONLY = (ushort)0;

        private ushort _Value;

        public ScanCycleValue(ushort value)
        {
            _Value = value;
        }

        public ScanCycleValue(decimal value)
        {
            try
            {
                // Decimal seconds become tenths, truncated: 1.57 gives 15. A product outside the
                // ushort range makes the cast throw, which is reported as
                // ArgumentOutOfRangeException.
                _Value = (ushort)(value * COEF);
            }
            catch
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        public ushort Value
        {
            get { return _Value; }
        }

        public decimal DisplayValue
        {
            get { return ((decimal)Value / COEF); }
        }

        public bool WritableOnly
        {
            get { return (_Value == WRITABLE_ONLY); }
        }

        private string GetStringResource(string name)
        {
            return Items.ConfigResourceManager.GetString(typeof(ScanCycleValue), name);
        }

        public override string ToString()
        {
            if (WritableOnly)
            {
                return GetStringResource("WritableOnly");
            }
            else
            {
                return DisplayValue.ToString() + " s";
            }
        }

        /// <summary>
        /// Orders by raw value, so writable-only (0) sorts before every timed cycle.
        /// </summary>
        public int CompareTo(ScanCycleValue other)
        {
            return _Value.CompareTo(other.Value);
        }
    }
}
