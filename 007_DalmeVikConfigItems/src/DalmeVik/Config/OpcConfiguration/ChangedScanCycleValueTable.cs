/*
 * Maps a current raw scan-cycle value to the raw value that replaces it.
 */
using System.Collections.Generic;

namespace DalmeVik.Config.OpcConfiguration
{
    public class ChangedScanCycleValueTable : Dictionary<ushort, ushort>
    {
    }
}
