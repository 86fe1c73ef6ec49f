/*
 * Defines enumerations of Excel 2000 constants: subtotal placement, column formats for text
 * import, how drawing objects are shown, query source kinds, and the formatting and table
 * selection of web queries. Only the numeric values cross the interop boundary, so each member's
 * number matters and must stay as written.
 */
namespace XL2000
{
    using Microsoft.Vbe.Interop;
    
    
    public enum xLSubtototalLocationType {
        
        xlAtTop = 1,
        
        xlAtBottom = 2,
    }
    
    public enum xlColumnDataType {
        
        xlGeneralFormat = 1,
        
        xlTextFormat = 2,
        
        xlMDYFormat = 3,
        
        xlDMYFormat = 4,
        
        xlYMDFormat = 5,
        
        xlMYDFormat = 6,
        
        xlDYMFormat = 7,
        
        xlYDMFormat = 8,
        
        xlSkipColumn = 9,
        
        xlEMDFormat = 10,
    }
    
    public enum xlDisplayDrawingObjects {
        
        /// <summary>
        /// Negative, so the members of this enum don't form a run.
        /// </summary>
        xlDisplayShapes = -4104,
        
        xlHide = 3,
        
        xlPlaceholders = 2,
    }
    
    public enum xlQueryType {
        
        xlODBCQuery = 1,
        
        xlDAORecordSet = 2,
        
        /// <summary>
        /// The values jump from 2 to 4, so no member here has the value 3.
        /// </summary>
        xlWebQuery = 4,
        
        xlOLEDBQuery = 5,
        
        xlTextImport = 6,
        
        xlADORecordset = 7,
    }
    
    public enum xlWebFormatting {
        
        xlWebFormattingAll = 1,
        
        xlWebFormattingRTF = 2,
        
        xlWebFormattingNone = 3,
    }
    
    public enum xlWebSelectionType {
        
        xlEntirePage = 1,
        
        xlAllTables = 2,
        
        xlSpecifiedTables = 3,
    }
}
