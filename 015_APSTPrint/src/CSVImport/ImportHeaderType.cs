/*
 * Lists the header kinds for CSV import: three negative values kept apart from nine consecutive
 * values counting up from zero.
 */
namespace APSTPrint.CSVImport
{
    public enum ImportHeaderType
    {
        UNREGIST_HEADER = -3,
        NONE            = -2,
        NOT_HEADER      = -1,
        
        NODEPROPERTY    =  0,
        CONNECCTDRIVER  =  1,
        CONNECTPLC      =  2,
        SYMBOLSHEET     =  3,
        SYMBOL          =  4,
        DEVICECASHE     =  5,
        DEVICECASHERECORD = 6,
        ACTIONLIST      =  7,
        GLOBALDEFINITION = 8
    }
}
