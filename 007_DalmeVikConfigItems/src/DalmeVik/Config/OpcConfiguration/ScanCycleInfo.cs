/*
 * Holds one read-only scan-cycle value; UserScanCycleInfo builds on it to add a pending change.
 */
using DalmeVik.Config;

namespace DalmeVik.Config.OpcConfiguration
{
    public class ScanCycleInfo
    {
        private ScanCycleValue _CurrentValue;

        internal ScanCycleInfo(ScanCycleValue value)
        {
            _CurrentValue = value;
        }

        public ScanCycleValue CurrentValue
        {
            get { return _CurrentValue; }
        }
    }
}
