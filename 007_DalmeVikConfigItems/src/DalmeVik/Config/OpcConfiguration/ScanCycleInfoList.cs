/*
 * Turns the pending edits in a list of scan-cycle entries into a table from current raw value to
 * new raw value.
 */
using System.Collections.Generic;

namespace DalmeVik.Config.OpcConfiguration
{
    public class ScanCycleInfoList : List<ScanCycleInfo>
    {
        public ChangedScanCycleValueTable ToChangedScanCycleValueTable()
        {
            ChangedScanCycleValueTable table = new ChangedScanCycleValueTable();
            UserScanCycleInfo item;

            foreach (ScanCycleInfo info in this)
            {
                item = info as UserScanCycleInfo;
                if (item != null && item.Modified)
                {
                    // Dictionary.Add throws ArgumentException if two edited entries share a
                    // current value.
                    table.Add(item.CurrentValue.Value, item.ModifyValue.Value);
                }
            }

            return table;
        }
    }
}
