/*
 * Keeps scan-cycle values and serves as its own comparer, ordering them by raw value; the array
 * constructor wraps each raw ushort and throws NullReferenceException on a null array.
 */
using System;
using System.Collections.Generic;

namespace DalmeVik.Config.OpcConfiguration
{
    public class ScanCycleValueList : List<ScanCycleValue>, IComparer<ScanCycleValue>
    {
        public ScanCycleValueList()
            : base()
        { }

        public ScanCycleValueList(ushort[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                Add(new ScanCycleValue(values[i]));
            }
        }

        #region IComparer<ScanCycleValue> メンバ

        int IComparer<ScanCycleValue>.Compare(ScanCycleValue x, ScanCycleValue y)
        {
            return x.CompareTo(y);
        }

        #endregion
    }
}
