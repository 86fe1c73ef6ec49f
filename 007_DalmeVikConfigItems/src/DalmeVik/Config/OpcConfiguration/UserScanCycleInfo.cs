/*
 * Adds a pending new value on top of a scan cycle's current one; Modified is true only while that
 * new value differs from the current one.
 */
using DalmeVik.Config;

namespace DalmeVik.Config.OpcConfiguration
{
    public class UserScanCycleInfo : ScanCycleInfo
    {
        private bool _Modified;
        private ScanCycleValue _ModifyValue;

        internal UserScanCycleInfo(ScanCycleValue value)
            : base(value)
        {
        }

        public void CancelModification()
        {
            if (!_Modified)
            {
                return;
            }
            // The cleared pending value is raw 0, which shows as writable only.
            _ModifyValue = new ScanCycleValue((ushort)0);
            _Modified = false;
        }

        public bool Modified
        {
            get { return _Modified; }
        }

        public ScanCycleValue ModifyValue
        {
            get { return _ModifyValue; }
            set
            {
                // Assigning the current value again cancels any earlier edit instead of recording
                // a change, so ToChangedScanCycleValueTable never maps a value to itself.
                if (CurrentValue.Value == value.Value)
                {
                    CancelModification();
                    return;
                }

                _ModifyValue = value;
                _Modified = true;
            }
        }

        public override string ToString()
        {
            if (_Modified)
            {
                return CurrentValue.ToString() + " --> " + ModifyValue.ToString();
            }
            else
            {
                return CurrentValue.ToString();
            }
        }
    }
}
