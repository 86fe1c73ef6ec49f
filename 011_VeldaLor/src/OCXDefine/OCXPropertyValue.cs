/*
 * Defines the enums that type OCX properties and select proxy dialogs. Most members are written as
 * the previous member plus one, so they count up without gaps from the first value. Each enum ends
 * with an Item_ member that sits one past its last real member. For enums starting at 0 this
 * equals the member count: tagFunctionKindEnum runs 0 to 5, and Item_tagFunctionKindEnum is 6.
 * tagDeviceTypeEnum and tagAlarmTypeEnum start at 1, so their Item_ members are count plus one.
 * tagDeviceTypeEnum also places DEVICETYPE_GROUP after its Item_ member.
 */
namespace VeldaLor.OCXDefine
{
    /// <summary>
    /// COMProxyDialogControl casts the int FuncKind from FormRangeInfoClass to this type, and
    /// RunOrderListDlgProxy compares it against FUNKTIONKIND_RUNORDERLIST (5).
    /// </summary>
    public enum tagFunctionKindEnum
    {
        FUNKTIONKIND_DEVICEMONITOR = 0,
        FUNKTIONKIND_DEVICELOGGOMG = (FUNKTIONKIND_DEVICEMONITOR + 1),
        FUNKTIONKIND_RECIPE = (FUNKTIONKIND_DEVICELOGGOMG + 1),
        FUNKTIONKIND_GPLOGUPLOAD = (FUNKTIONKIND_RECIPE + 1),
        FUNKTIONKIND_SPECIAL = (FUNKTIONKIND_GPLOGUPLOAD + 1),
        FUNKTIONKIND_RUNORDERLIST = (FUNKTIONKIND_SPECIAL + 1),
        /// <summary>
        /// With no initializer it takes the next value, 6, which ProxyDialogFactory treats as
        /// unmatched and maps to its default proxy.
        /// </summary>
        Item_tagFunctionKindEnum
    }

    /// <summary>
    /// Numbering starts at 1, so 0, the default value of this enum type, names no member.
    /// </summary>
    public enum tagDeviceTypeEnum 
    {
        DEVICETYPE_BIT = 1,
        DEVICETYPE_16BIT_SIGNED = 2,
        DEVICETYPE_16BIT_UNSIGNED = 3,
        DEVICETYPE_16BIT_HEX = 4,
        DEVICETYPE_16BIT_BCD = 5,
        DEVICETYPE_32BIT_SINED = 6,
        DEVICETYPE_32BIT_UNSINED = 7,
        DEVICETYPE_32BIT_HEX = 8,
        DEVICETYPE_32BIT_BCD = 9,
        DEVICETYPE_FLOAT = 10,
        DEVICETYPE_DOUBLE = 11,
        DEVICETYPE_STRING = 12,
        /// <summary>
        /// Twelve device types sit at 1–12, so this marker is 13 and DEVICETYPE_GROUP skips to 14.
        /// </summary>
        Item_tagDeviceTypeEnum = 13,
        /// <summary>
        /// A group symbol (013 PDeviceLogging keeps its device count); outside the range of the
        /// device types above.
        /// </summary>
        DEVICETYPE_GROUP = 14
    }

    public enum tagPaveDirectionEnum 
    {
        PAVEDIRECTION_VERTICAL = 0,
        PAVEDIRECTION_HORIZONTAL = 1,
        Item_tagPaveDirectionEnum = 2
    }

    public enum tagGroupSymbolLayoutEnum 
    {
        GROUPSYMBOLLAYOUT_INLINE = 0,
        GROUPSYMBOLLAYOUT_BUILDUP = 1,
        Item_tagGroupSymbolLayoutEnum = 2
    }

    public enum tagTimeLocationEnum 
    {
        TIMELOCATION_GP = 0,
        TIMELOCATION_PC = (TIMELOCATION_GP + 1),
        TIMELOCATION_DEVICE = (TIMELOCATION_PC + 1),
        Item_tagTimeLocationEnum = (TIMELOCATION_DEVICE + 1)
    }

    public enum tagCellClsBehaviorEnum 
    {
        CELLCLSBEHAVIOR_CLSANDOVERWRITE = 0,
        CELLCLSBEHAVIOR_SCROLL = (CELLCLSBEHAVIOR_CLSANDOVERWRITE + 1),
        CELLCLSBEHAVIOR_RETURNSHEET = (CELLCLSBEHAVIOR_SCROLL + 1),
        CELLCLSBEHAVIOR_LOOP = (CELLCLSBEHAVIOR_RETURNSHEET + 1),
        Item_tagCellClsBehaviorEnum = (CELLCLSBEHAVIOR_LOOP + 1)
    }

    public enum tagRecordIndicationEnum 
    {
        RECORDINDICATION_BYDEVICE = 0,
        RECORDINDICATION_BYCELL = (RECORDINDICATION_BYDEVICE + 1),
        Item_tagRecordIndicationEnum = (RECORDINDICATION_BYCELL + 1)
    }


    /// <summary>
    /// The eight alarm blocks take 0–7, CSV is 8, JPEG is 9, and the remaining kinds run to
    /// COMPATIBLESAMLING at 16, so the marker is 17.
    /// </summary>
    public enum tagGPLogDataTypeEnum 
    {
        GPLOGDATATYPE_ALARMBLOCK1 = 0,
        GPLOGDATATYPE_ALARMBLOCK2 = (GPLOGDATATYPE_ALARMBLOCK1 + 1),
        GPLOGDATATYPE_ALARMBLOCK3 = (GPLOGDATATYPE_ALARMBLOCK2 + 1),
        GPLOGDATATYPE_ALARMBLOCK4 = (GPLOGDATATYPE_ALARMBLOCK3 + 1),
        GPLOGDATATYPE_ALARMBLOCK5 = (GPLOGDATATYPE_ALARMBLOCK4 + 1),
        GPLOGDATATYPE_ALARMBLOCK6 = (GPLOGDATATYPE_ALARMBLOCK5 + 1),
        GPLOGDATATYPE_ALARMBLOCK7 = (GPLOGDATATYPE_ALARMBLOCK6 + 1),
        GPLOGDATATYPE_ALARMBLOCK8 = (GPLOGDATATYPE_ALARMBLOCK7 + 1),
        GPLOGDATATYPE_CSVDATA = (GPLOGDATATYPE_ALARMBLOCK8 + 1),
        GPLOGDATATYPE_JPEGDATA = (GPLOGDATATYPE_CSVDATA + 1),
        GPLOGDATATYPE_SAMPLING = (GPLOGDATATYPE_JPEGDATA + 1),
        GPLOGDATATYPE_LOGGING = (GPLOGDATATYPE_SAMPLING + 1),
        GPLOGDATATYPE_TREND = (GPLOGDATATYPE_LOGGING + 1),
        GPLOGDATATYPE_ALARMACTIVE = (GPLOGDATATYPE_TREND + 1),
        GPLOGDATATYPE_ALARMHISTORY = (GPLOGDATATYPE_ALARMACTIVE + 1),
        GPLOGDATATYPE_ALARMLOG = (GPLOGDATATYPE_ALARMHISTORY + 1),
        GPLOGDATATYPE_COMPATIBLESAMLING = (GPLOGDATATYPE_ALARMLOG + 1),
        Item_tagGPLogDataTypeEnum = (GPLOGDATATYPE_COMPATIBLESAMLING + 1)
    }

    /// <summary>
    /// Starts at 1 like tagDeviceTypeEnum, leaving 0 without a member.
    /// </summary>
    public enum tagAlarmTypeEnum 
    {
        ALARMTYPE_ACTIVE = 1,
        ALARMTYPE_HISTORY = 2,
        ALARMTYPE_LOG = 3,
        Item_tagAlarmTypeEnum = 4
    }

    public enum tagFileNumberAppointEnum 
    {
        FILENUMBERAPPOINT_SRAM = 0,
        FILENUMBERAPPOINT_NEWDATA = (FILENUMBERAPPOINT_SRAM + 1),
        FILENUMBERAPPOINT_INDIRECTADDRESS = (FILENUMBERAPPOINT_NEWDATA + 1),
        FILENUMBERAPPOINT_CONST = (FILENUMBERAPPOINT_INDIRECTADDRESS + 1),
        Item_tagFileNumberApointEnum = (FILENUMBERAPPOINT_CONST + 1)
    }

    /// <summary>
    /// An explicit int base, which is also the default underlying type for C# enums.
    /// </summary>
    public enum tagSPFuncKindEnum : int 
    {
        SPFUNCKIND_TIME = 0,
        SPFUNCKIND_DATE = (SPFUNCKIND_TIME + 1),
        SPFUNCKIND_ARROW = (SPFUNCKIND_DATE + 1),
        SPFUNCKIND_TRIGGERNODE = (SPFUNCKIND_ARROW + 1),
        Item_tagSPFuncKindEnum = (SPFUNCKIND_TRIGGERNODE + 1)
    }

    /// <summary>
    /// Horizontal is 0 and vertical is 1 here, the reverse of tagPaveDirectionEnum, so casting a
    /// value straight from one type to the other swaps the direction.
    /// </summary>
    public enum tagSPFuncPaveDirection 
    {
        SPFUNCPAVEDIRECTIONHORIZONTAL = 0,
        SPFUNCPAVEDIRECTIONVERTICAL = (SPFUNCPAVEDIRECTIONHORIZONTAL + 1),
        Item_tagSPFuncPaveDirection = (SPFUNCPAVEDIRECTIONVERTICAL + 1)
    }

    public enum tagSPFuncArrowLineKind : int 
    {
        SPFUNCARROWLINEKIND_SOLID = 0,
        SPFUNCARROWLINEKIND_ROUNDDOT = (SPFUNCARROWLINEKIND_SOLID + 1),
        SPFUNCARROWLINEKIND_SQUAREDOT = (SPFUNCARROWLINEKIND_ROUNDDOT + 1),
        SPFUNCARROWLINEKIND_DASH = (SPFUNCARROWLINEKIND_SQUAREDOT + 1),
        SPFUNCARROWLINEKIND_DASHDOT = (SPFUNCARROWLINEKIND_DASH + 1),
        SPFUNCARROWLINEKIND_LONGDASH = (SPFUNCARROWLINEKIND_DASHDOT + 1),
        SPFUNCARROWLINEKIND_LONGDASHDOT = (SPFUNCARROWLINEKIND_LONGDASH + 1),
        SPFUNCARROWLINEKIND_LONGDASHDOTDOT = (SPFUNCARROWLINEKIND_LONGDASHDOT + 1),
        Item_tagSPFuncArrowLineKindEnum = (SPFUNCARROWLINEKIND_LONGDASHDOTDOT + 1)
    }

    public enum tagSPFuncArrowLineStyle : int 
    {
        SPFUNCARROWLINESTYLE_FRONT = 0,
        SPFUNCARROWLINESTYLE_REAR = (SPFUNCARROWLINESTYLE_FRONT + 1),
        SPFUNCARROWLINESTYLE_DUAL = (SPFUNCARROWLINESTYLE_REAR + 1),
        Item_tagSPFuncArrowLineStyleEnum = (SPFUNCARROWLINESTYLE_DUAL + 1)
    }

    /// <summary>
    /// OFF is 0 and ON is 1, matching the false and true order of the bool HeaderTimeStamp
    /// property.
    /// </summary>
    public enum tagHeaderTimeStampEnum : int 
    {
        HEADERTIMESTAMP_OFF = 0,
        HEADERTIMESTAMP_ON = (HEADERTIMESTAMP_OFF + 1),
        Item_tagHeaderTimeStampEnum = (HEADERTIMESTAMP_ON + 1)
    }

    public enum tagEndTimeStampEnum : int 
    {
        ENDTIMESTAMP_OFF = 0,
        ENDTIMESTAMP_ON = (ENDTIMESTAMP_OFF + 1),
        Item_tagEndTimeStampEnum = (ENDTIMESTAMP_ON + 1)
    }

}
