/*
 * Declares the full set of properties an OCX carries, grouped into common settings, monitor write
 * and read recording, GP log upload and SP function settings. Function kinds, device types,
 * directions and similar choices are typed with the enums from VeldaLor.OCXDefine, not as ints.
 * Members marked Obsolete pass false as the error flag, so code that still uses them compiles with
 * a warning, not an error.
 */
using VeldaLor.OCXDefine;
using APSTCommon;
using APSTCommon.Class;

namespace VeldaLor.Interface
{
	/// <summary>
	/// iF typeによって自動決定する値を組み込む
	/// 
	/// Device Monitor
	///	Device Lohion
	///	Logging
	///	Recipi
	///	Loopback
	///	PKBPLCSymbol
	///	Trend
	/// </summary>
	public interface IOCXProperties
	{

		#region  Common property

		/// <summary>
		/// Typed as the enum here, while FormRangeInfoClass.FuncKind is compared and cast as an int
		/// elsewhere.
		/// </summary>
		tagFunctionKindEnum FuncKind {get; set;}

		long UniqueID {get; set;}

		string NodeName {get; set;}

		string MachineName {get; set;}

		string DeviceName {get; set;}

		tagDeviceTypeEnum DeviceType {get; set;}

		int DeviceNumber {get; set;}
	
		/// <summary>
		/// Set-only, so an implementer receives the array but callers cannot read it back through
		/// this interface.
		/// </summary>
		object[] DevieProperty {set;}

		int StringNumber {get; set;}

		tagPaveDirectionEnum PaveDirection {get; set;}

		tagGroupSymbolLayoutEnum GRSymLayout {get; set;}

		bool AddDeviceAddress {get; set;}

		int RawSpace {get; set;}

		int ColumnSpace {get; set;}

		int PaveLength {get; set;}

		bool HeaderTimeStamp {get; set;}

		bool EndTimeStamp {get; set;}

		bool AddNodeName {get; set;}

		tagTimeLocationEnum TimeLocation {get; set;}

		string AreaCellRange {get;set;}

		bool AliasUse {get;set;}
		#endregion iocx common property

		#region MonitorDevice

		#region Monitor :Write
		tagCellClsBehaviorEnum CellClsBehavior {get; set;}
	
		string ReadTriggerCond {get;set;}

		bool ReadTriggerIsActive {get;set;}

		string WriteTriggerCond {get;set;}

		bool WriteTriggerIsActive {get;set;}

		string CellClsTriggerCond {get;set;}

		bool CellClsTriggerIsActive {get;set;}

		bool CellClsUse {get;set;}

		tagRecordIndicationEnum WriteRecIndication {get;set;}

		string WriteRecNode {get;set;}

		string WriteRecIODevice {get;set;}

		string WriteRecDevice {get;set;}

		tagDeviceTypeEnum WriteRecDataType {get;set;}

		string WriteRecCellRange {get;set;}

		int WriteRecStringNumber {get;set;}
		#endregion Monitor :Write

		#region Monitor :Read
		/// <summary>
		/// The error flag false makes any use of this member a compiler warning only.
		/// </summary>
		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		bool ReadRecIndicationUse {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		bool ReadRecAsSameWrite {get;set;}

		tagRecordIndicationEnum ReadRecIndication {get;set;}

		string ReadRecNode {get;set;}

		string ReadRecIODevice {get;set;}

		string ReadRecDevice {get;set;}

		tagDeviceTypeEnum ReadRecDataType {get;set;}

		string ReadRecCellRange {get;set;}

		int ReadRecStringNumber {get;set;}

		/// <summary>
		/// Set-only like DevieProperty, with no getter.
		/// </summary>
		string[] RecDevices {set;}
		#endregion  Monitor :Read

		#endregion MonitorDevice 


		#region GPLogicUpload

		tagGPLogDataTypeEnum GPLogDataType {get;set;}

		/// <summary>
		/// Being a byte, it is bounded to 0–255, the same ceiling as OCXRangeData.MAXJPEGSCREEN.
		/// </summary>
		byte JpegNumber {get;set;}

		bool ItemNameUse {get;set;}

		tagAlarmTypeEnum AlarmType {get;set;}

		NodeTypeNumber NodeType {get;set;}

		tagFileNumberAppointEnum FileNumberAppoint {get;set;}

		int FileNumber {get;set;}

		string FileNumberNode {get;set;}

		string FileNumberIODevice {get;set;}

		string FileNumberDevice {get;set;}

		/// <summary>
		/// Reuses tagFileNumberAppointEnum, so the sampling number takes the same four choices as
		/// FileNumberAppoint, with its own Node, IODevice and Device fields.
		/// </summary>
		tagFileNumberAppointEnum SamplingNumberAppoint {get;set;}

		/// <summary>
		/// A byte as well, so values above 255 cannot be stored.
		/// </summary>
		byte SamplingNumber {get;set;}

		string SamplingNumberNode {get;set;}

		string SamplingNumberIODevice {get;set;}

		string SamplingNumberDevice {get;set;}

		bool MergeWhenUpLoad {get;set;}
		#endregion GPLogicUpload

		#region SPFunction
		tagSPFuncKindEnum SPFuncKind {get;set;}

		string SPFuncNode {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string SPFuncIODevice{get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string SPFuncHouYeaDevice {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		tagDeviceTypeEnum SPFuncHouYeaDataType {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string SPFuncMinMonDevice{get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		tagDeviceTypeEnum SPFuncMinMonDataType {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string SPFuncSecDayDevice{get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		tagDeviceTypeEnum SPFuncSecDayDataType {get;set;}

		string SPFuncDataAxisRange {get;set;}

		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string SPFuncArrowCellRange{get;set;}

		string SPFuncFirstDataCell{get;set;}

		string SPFuncEndDataCell{get;set;}

		float SPFuncArrowWidth{get;set;}

		tagSPFuncArrowLineKind SPFuncArrowLineKind{get;set;}

		/// <summary>
		/// Held as a long rather than a Color.
		/// </summary>
		long SPFuncArrowLineColor{get;set;}

		tagSPFuncArrowLineStyle SPFuncArrowLineStyle{get;set;}

		/// <summary>
		/// Uses tagSPFuncPaveDirection, whose numbering is the reverse of tagPaveDirectionEnum used
		/// by PaveDirection.
		/// </summary>
		tagSPFuncPaveDirection SPFuncPaveDirection{get;set;}

		bool SPFuncArrowErace{get;set;}

		bool CellClear{get;set;}

		#endregion SPFunction

		// ----------- 開放予定 ?? ----------------
		[System.Obsolete("このメンバは使用されなくなりました。", false)]
		string GroupName {get;set;}
	
	}
}
