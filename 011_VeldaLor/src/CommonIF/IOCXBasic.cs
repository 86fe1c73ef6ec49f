/*
 * Maps a cell-range keyword to a CellSelectedMode: AreaCellRange allows selecting a range of
 * cells, while the record read/write and SP function keywords allow only a single cell. The public
 * strings hold the same values that the switch matches on.
 */
using System;
using VeldaLor.Interface;

namespace VeldaLor.CommonIF
{
    public class IOCXBasic
    {
        public static String AreaCellRanage = "AreaCellRange";
        public static String WriteRecCellRange = "WriteRecCellRange";
        public static String ReadRecCellRange = "ReadRecCellRange";
        public static String SharedCellRange = "SharedCellRange";
        public static String SPFuncDataAxisRange = "SPFuncDataAxisRange";
        public static String SPFuncFirstDataCell = "SPFuncFirstDataCell";
        public static String SPFuncEndDataCell = "SPFuncEndDataCell";

        /// <summary>
        /// An unknown key, null and SharedCellRange match no case and keep the RangeCellSelect
        /// default.
        /// </summary>
        public static CellSelectedMode GetCellSelectedMode(string ocxBasic)
        {
            CellSelectedMode mode = CellSelectedMode.RangeCellSelect;

            switch (ocxBasic)
            {
                case "AreaCellRange":
                    mode = CellSelectedMode.RangeCellSelect;
                    break;
                case "WriteRecCellRange":
                case "ReadRecCellRange":
                case "SPFuncDataAxisRange":
                case "SPFuncFirstDataCell":
                case "SPFuncEndDataCell": 
                    mode = CellSelectedMode.SingleCellSelect;
                    break;

            }
            return mode;
        }
    }
}
