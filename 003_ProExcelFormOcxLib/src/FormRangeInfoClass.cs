/*
 * Gives managed code a typed view of a COM control and its events. FormRangeInfoClass is a
 * creatable wrapper whose members are all extern, so the runtime forwards each call to the COM
 * object. IFormRangeInfo is a dual interface carrying the same 71 properties (dispatch ids 1–71)
 * and 22 methods (1000–1005, 1100–1114, 1200), and FormRangeInfo is an empty alias that shares its
 * interface id. Event subscriptions on the wrapper go through _IFormRangeInfoEvents_Event to the
 * event provider, which connects sink helpers implementing _IFormRangeInfoEvents to the control.
 * Dispatch ids and interface member order are the binary contract with the control.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace ProExcelFormOcxLib
{
	#region FormRangeInfoClass の公開件インターフェイスの宣言および定義
	/// <summary>
	/// With ComImport and this class id, the new operator asks COM to create the registered object
	/// instead of running managed code, and creation throws a COMException when nothing is
	/// registered under the id. ClassInterface None stops the runtime from generating a class
	/// interface, so callers reach the object only through the listed interfaces. The
	/// ComSourceInterfaces string names the outgoing interface by its full type name, and the
	/// trailing pair of null characters ends that name list.
	/// </summary>
	[ComImport]
	[Guid("E6BAF47F-749A-4E98-B571-67A0C23F8FFC")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ProExcelFormOcxLib._IFormRangeInfoEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FormRangeInfoClass : IFormRangeInfo, FormRangeInfo, _IFormRangeInfoEvents_Event
	{
		/// <summary>
		/// Every property accessor in this class is an InternalCall extern with no managed body, so
		/// each read or write becomes a call on the COM object through the matching IFormRangeInfo
		/// member. The dispatch id on the property and on each accessor must equal the one on the
		/// interface member, here 1, because late-bound callers look the member up by that number.
		/// An int crosses unchanged as a signed 32-bit value.
		/// </summary>
		[DispId(1)]
		public virtual extern int FuncKind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			set;
		}

		/// <summary>
		/// Dispatch id 2. It has the same int width as the PrevID argument of UpdateUniqueID and as
		/// the argument GotObjectHoldEvent delivers, so values move between them without
		/// conversion.
		/// </summary>
		[DispId(2)]
		public virtual extern int UniqueID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			set;
		}

		/// <summary>
		/// String properties cross as BSTRs. On get, the marshaler turns the returned BSTR into a
		/// managed string and frees the BSTR. On set, the In marker means the runtime builds a BSTR
		/// copy for the call and frees it afterwards, so nothing the control does to that buffer
		/// comes back. A null managed string crosses as a null BSTR rather than an empty one.
		/// </summary>
		[DispId(3)]
		public virtual extern string NodeName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(3)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(4)]
		public virtual extern string IODeviceName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 5 closes a run of three strings (ids 3–5). The same node, I/O device and
		/// device naming recurs as string triples in the WriteRec (31–33), ReadRec (38–40),
		/// FileNumber (51–53) and SamplingNumber (56–58) groups, and all of them marshal like
		/// NodeName.
		/// </summary>
		[DispId(5)]
		public virtual extern string DeviceName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(5)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// A byte property holds only 0 to 255. In C#, an int must be cast explicitly before
		/// assignment, and an unchecked cast keeps just the low 8 bits: (byte)256 becomes 0 and
		/// (byte)300 becomes 44 before the value ever reaches the control.
		/// </summary>
		[DispId(6)]
		public virtual extern byte DeviceType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(6)]
			set;
		}

		/// <summary>
		/// Dispatch id 7. Unlike DeviceType beside it, this is a full signed 32-bit int, so
		/// negative values and values above 255 pass through unchanged.
		/// </summary>
		[DispId(7)]
		public virtual extern int DeviceNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(7)]
			set;
		}

		/// <summary>
		/// Dispatch id 8, a byte like DeviceType. SPFuncPaveDirection (id 69) is a separate byte
		/// property with a similar name and its own dispatch id.
		/// </summary>
		[DispId(8)]
		public virtual extern byte PaveDirection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(8)]
			set;
		}

		/// <summary>
		/// Dispatch id 9. It is a byte, with the same 0–255 range and explicit-cast rule as
		/// DeviceType.
		/// </summary>
		[DispId(9)]
		public virtual extern byte GRSymLayout
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(9)]
			set;
		}

		/// <summary>
		/// Bool properties use VARIANT_BOOL, the default COM marshaling for interface members. True
		/// is sent as -1 and false as 0, and on get any nonzero value the control returns reads as
		/// true.
		/// </summary>
		[DispId(10)]
		public virtual extern bool AddDeviceAddress
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(10)]
			set;
		}

		/// <summary>
		/// Ids 11 and 12 are a pair of signed 32-bit int properties. Nothing on the managed side
		/// checks their range.
		/// </summary>
		[DispId(11)]
		public virtual extern int RawSpace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(11)]
			set;
		}

		[DispId(12)]
		public virtual extern int ColumnSpace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(12)]
			set;
		}

		/// <summary>
		/// Dispatch id 13, an int. The wrapper caches nothing, so every read or write of this or
		/// any other property is a separate COM call, which matters when properties are read inside
		/// loops.
		/// </summary>
		[DispId(13)]
		public virtual extern int PaveLength
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(13)]
			set;
		}

		/// <summary>
		/// Ids 14 and 15 are two independent bools, and each marshals as VARIANT_BOOL like
		/// AddDeviceAddress.
		/// </summary>
		[DispId(14)]
		public virtual extern bool HeaderTimeStamp
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			set;
		}

		[DispId(15)]
		public virtual extern bool EndTimeStamp
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(15)]
			set;
		}

		[DispId(16)]
		public virtual extern bool AddNodeName
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(16)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(16)]
			set;
		}

		/// <summary>
		/// Dispatch id 17. It is a byte, limited to 0–255.
		/// </summary>
		[DispId(17)]
		public virtual extern byte TimeLocation
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(17)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(17)]
			set;
		}

		/// <summary>
		/// Dispatch id 18, a string passed as a BSTR. The marshaler does not inspect its content,
		/// so any format rule on it can only be applied by the control.
		/// </summary>
		[DispId(18)]
		public virtual extern string AreaCellRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(18)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(18)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(19)]
		public virtual extern bool AliasUse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(19)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(19)]
			set;
		}

		/// <summary>
		/// Ids 20 and 21 are two adjacent strings that are set separately. Assigning one sends only
		/// that value to the control.
		/// </summary>
		[DispId(20)]
		public virtual extern string ReplaceRefBook
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(20)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(20)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(21)]
		public virtual extern string ReplaceRefCell
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(21)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(21)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 22, a byte. It shares the CellCls prefix with CellClsTriggerCond,
		/// CellClsTriggerIsActive and CellClsUse (ids 27–29), but each of these has its own id and
		/// is read and written on its own.
		/// </summary>
		[DispId(22)]
		public virtual extern byte CellClsBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(22)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(22)]
			set;
		}

		/// <summary>
		/// Ids 23 to 28 form three condition and flag pairs: read (23, 24), write (25, 26) and
		/// CellCls (27, 28). Each BSTR condition string comes directly before its bool flag.
		/// IFormRangeInfo keeps the same order, and that order also fixes their vtable slots.
		/// </summary>
		[DispId(23)]
		public virtual extern string ReadTriggerCond
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(23)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(23)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(24)]
		public virtual extern bool ReadTriggerIsActive
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(24)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(24)]
			set;
		}

		[DispId(25)]
		public virtual extern string WriteTriggerCond
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(25)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(25)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(26)]
		public virtual extern bool WriteTriggerIsActive
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(26)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(26)]
			set;
		}

		[DispId(27)]
		public virtual extern string CellClsTriggerCond
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(27)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(27)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(28)]
		public virtual extern bool CellClsTriggerIsActive
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(28)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(28)]
			set;
		}

		[DispId(29)]
		public virtual extern bool CellClsUse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(29)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(29)]
			set;
		}

		/// <summary>
		/// Ids 30 to 36 (WriteRec) and 37 to 43 (ReadRec) mirror each other member for member, with
		/// the same types in the same order: byte, three strings, byte, string, int. Each ReadRec
		/// id is its WriteRec counterpart plus 7. For example, WriteRecNode 31 pairs with
		/// ReadRecNode 38, and WriteRecStringNumber 36 pairs with ReadRecStringNumber 43.
		/// </summary>
		[DispId(30)]
		public virtual extern byte WriteRecIndication
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(30)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(30)]
			set;
		}

		[DispId(31)]
		public virtual extern string WriteRecNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(31)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(31)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(32)]
		public virtual extern string WriteRecIODevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(32)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(32)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(33)]
		public virtual extern string WriteRecDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(33)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 34. It is a byte, unlike the int WriteRecStringNumber two ids later, so
		/// values above 255 cannot be stored here.
		/// </summary>
		[DispId(34)]
		public virtual extern byte WriteRecDataType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(34)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(34)]
			set;
		}

		[DispId(35)]
		public virtual extern string WriteRecCellRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(35)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(35)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 36, a signed 32-bit int and the only int in the WriteRec group.
		/// </summary>
		[DispId(36)]
		public virtual extern int WriteRecStringNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(36)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(36)]
			set;
		}

		/// <summary>
		/// Dispatch id 37 opens the ReadRec group, which has the same layout as the WriteRec group
		/// starting at id 30.
		/// </summary>
		[DispId(37)]
		public virtual extern byte ReadRecIndication
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(37)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(37)]
			set;
		}

		[DispId(38)]
		public virtual extern string ReadRecNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(38)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(38)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(39)]
		public virtual extern string ReadRecIODevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(39)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(39)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(40)]
		public virtual extern string ReadRecDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(40)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(40)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(41)]
		public virtual extern byte ReadRecDataType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(41)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(41)]
			set;
		}

		[DispId(42)]
		public virtual extern string ReadRecCellRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(42)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(43)]
		public virtual extern int ReadRecStringNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(43)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(43)]
			set;
		}

		/// <summary>
		/// Ids 44, 45, 47 and 48 are bytes and id 46 is a bool. Each is a standalone setting with
		/// no mirrored partner on this interface.
		/// </summary>
		[DispId(44)]
		public virtual extern byte GPLogDataType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(44)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(44)]
			set;
		}

		/// <summary>
		/// Dispatch id 45. The type is byte, so only 0–255 fit, and anything larger must be
		/// narrowed by an explicit cast before assignment.
		/// </summary>
		[DispId(45)]
		public virtual extern byte JpegNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(45)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(45)]
			set;
		}

		[DispId(46)]
		public virtual extern bool ItemNameUse
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(46)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(46)]
			set;
		}

		[DispId(47)]
		public virtual extern byte AlarmType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(47)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(47)]
			set;
		}

		[DispId(48)]
		public virtual extern byte NodeType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(48)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(48)]
			set;
		}

		/// <summary>
		/// Ids 49–53 and 54–58 are two parallel groups. Each is a byte, then a number, then a node,
		/// I/O device and device string triple. They differ in the type of the number: FileNumber
		/// (50) is an int while SamplingNumber (55) is a byte, so 300 can be stored in FileNumber
		/// but would be narrowed to 44 for SamplingNumber.
		/// </summary>
		[DispId(49)]
		public virtual extern byte FileNumberAppoint
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(49)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(49)]
			set;
		}

		[DispId(50)]
		public virtual extern int FileNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(50)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(50)]
			set;
		}

		[DispId(51)]
		public virtual extern string FileNumberNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(51)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(51)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(52)]
		public virtual extern string FileNumberIODevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(52)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(52)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(53)]
		public virtual extern string FileNumberDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(53)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(53)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 54, a byte and the counterpart of FileNumberAppoint (49) five ids earlier.
		/// </summary>
		[DispId(54)]
		public virtual extern byte SamplingNumberAppoint
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(54)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(54)]
			set;
		}

		/// <summary>
		/// Dispatch id 55. It is a byte rather than an int like FileNumber, so the 0–255 limit
		/// applies.
		/// </summary>
		[DispId(55)]
		public virtual extern byte SamplingNumber
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(55)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(55)]
			set;
		}

		[DispId(56)]
		public virtual extern string SamplingNumberNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(56)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(56)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(57)]
		public virtual extern string SamplingNumberIODevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(57)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(57)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(58)]
		public virtual extern string SamplingNumberDevice
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(58)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(58)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Dispatch id 59, a standalone bool marshalled as VARIANT_BOOL.
		/// </summary>
		[DispId(59)]
		public virtual extern bool MergeWhenUpLoad
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(59)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(59)]
			set;
		}

		/// <summary>
		/// Ids 60 to 70 share the SPFunc prefix and mix types: byte (60), four strings (61–64),
		/// float (65), byte (66), int (67), bytes (68, 69) and bool (70). Each is its own COM call,
		/// so setting the whole group costs eleven separate calls.
		/// </summary>
		[DispId(60)]
		public virtual extern byte SPFuncKind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(60)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(60)]
			set;
		}

		[DispId(61)]
		public virtual extern string SPFuncNode
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(61)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(61)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(62)]
		public virtual extern string SPFuncDataAxisRange
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(62)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(62)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// Ids 63 and 64 are two separate strings. Each setter passes only its own value, so the
		/// control sees them change one at a time.
		/// </summary>
		[DispId(63)]
		public virtual extern string SPFuncFirstDataCell
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(63)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(63)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		[DispId(64)]
		public virtual extern string SPFuncEndDataCell
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(64)]
			[param: MarshalAs(UnmanagedType.BStr), In]
			set;
		}

		/// <summary>
		/// The only float member, a 4-byte single. A double must be cast explicitly and loses
		/// precision; for example, 0.1 is sent as 0.100000001490116.
		/// </summary>
		[DispId(65)]
		public virtual extern float SPFuncArrowWidth
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(65)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(65)]
			set;
		}

		[DispId(66)]
		public virtual extern byte SPFuncArrowLineKind
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(66)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(66)]
			set;
		}

		/// <summary>
		/// Dispatch id 67, a signed 32-bit int. An unsigned value such as 0xFFFFFFFF has to be cast
		/// with unchecked and arrives as -1.
		/// </summary>
		[DispId(67)]
		public virtual extern int SPFuncArrowLineColor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(67)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(67)]
			set;
		}

		[DispId(68)]
		public virtual extern byte SPFuncArrowLineStyle
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(68)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(68)]
			set;
		}

		[DispId(69)]
		public virtual extern byte SPFuncPaveDirection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(69)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(69)]
			set;
		}

		/// <summary>
		/// Dispatch id 70, the last SPFunc member and the only bool in that group.
		/// </summary>
		[DispId(70)]
		public virtual extern bool SPFuncArrowErace
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(70)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(70)]
			set;
		}

		/// <summary>
		/// Dispatch id 71, the highest property id. It is also the last member of IFormRangeInfo,
		/// so its accessors take the final vtable slots there.
		/// </summary>
		[DispId(71)]
		public virtual extern bool CellClear
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(71)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(71)]
			set;
		}

		/// <summary>
		/// The four events are extern too. Adding or removing a handler on them is routed to the
		/// event provider named on _IFormRangeInfoEvents_Event, which creates one connected sink
		/// per added handler.
		/// </summary>
		public virtual extern event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler GotObjectHoldEvent;

		/// <summary>
		/// GotUpdateDataMessage, GotObjectDeleteEvent and GotObjectOKEvent carry no arguments. Only
		/// GotObjectHoldEvent passes a value, an int.
		/// </summary>
		public virtual extern event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler GotUpdateDataMessage;

		public virtual extern event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler GotObjectDeleteEvent;

		public virtual extern event _IFormRangeInfoEvents_GotObjectOKEventEventHandler GotObjectOKEvent;

		/// <summary>
		/// Method dispatch ids start at 1000, well apart from the property ids 1–71. This method
		/// takes no argument and returns a BSTR, which the marshaler converts to a managed string
		/// and frees.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Get_SettingDescription ();

		/// <summary>
		/// Dispatch id 1001. The int argument is passed by value and nothing comes back, so any
		/// effect can be seen only through the control itself.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1001)]
		public virtual extern void ShowPropertyPage (int iShowFuncKind);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1002)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Get_SettingConfiguration ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1003)]
		public virtual extern void ReDrawOcx ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1004)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Get_PvdDescription ();

		/// <summary>
		/// Dispatch id 1005. The description goes in as a BSTR and the result comes back as
		/// VARIANT_BOOL, where any nonzero value reads as true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		public virtual extern bool PvdDescriptionEnguiry ([MarshalAs(UnmanagedType.BStr), In] string Description);

		/// <summary>
		/// Ids 1100 to 1114 are the RunOrderList calls. Their arguments are file names, button
		/// names and id lists sent as BSTRs, control references of type FormRangeInfo, and one int;
		/// GetOCXDisplayNames also returns a string through an out parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1100)]
		public virtual extern void LoadRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string FileName);

		/// <summary>
		/// MarshalAs Interface hands the control a COM interface pointer for lpOcx. Passing a
		/// FormRangeInfoClass instance gives the control that wrapper's underlying COM object, and
		/// null arrives as a null pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1101)]
		public virtual extern void UpDateOCXToRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1102)]
		public virtual extern void AddButtonToRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string ButtonName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1103)]
		public virtual extern void DeleteOCXOfRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1104)]
		public virtual extern void SaveRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string FileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1105)]
		public virtual extern void AddOCXToRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);

		/// <summary>
		/// Ids 1106 and 1107 take no arguments and return nothing. A caller learns their outcome
		/// only through later reads, or through a COMException when the control returns a failure
		/// HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1106)]
		public virtual extern void CommitOCXToRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1107)]
		public virtual extern void CommitButtonToRunOrderList ();

		/// <summary>
		/// The new control reference comes first and the previous id second. PrevID is a plain int
		/// with no managed-side check.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1108)]
		public virtual extern void UpdateUniqueID ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpNewOcx, [In] int PrevID);

		/// <summary>
		/// Ids 1109 and 1110 are an argument-free pair. The wrapper enforces no order between them,
		/// and each is a single COM call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1109)]
		public virtual extern void InitializeOCXForRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1110)]
		public virtual extern void DisposeOCXForRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1111)]
		public virtual extern void ClearOCXOfRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1112)]
		public virtual extern void ClearButtonOfRunOrderList ();

		/// <summary>
		/// Both names go in as BSTRs in the order old, then new. Because both have the same type,
		/// swapping them still compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1113)]
		public virtual extern void UpdateButtonName ([MarshalAs(UnmanagedType.BStr), In] string OldButtonName, [MarshalAs(UnmanagedType.BStr), In] string NewButtonName);

		/// <summary>
		/// The first argument goes in as a BSTR. The second is an out BSTR, so any value it holds
		/// before the call is ignored; the control supplies the string, and the marshaler converts
		/// and frees it when the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1114)]
		public virtual extern void GetOCXDisplayNames ([MarshalAs(UnmanagedType.BStr), In] string OCXIds, [MarshalAs(UnmanagedType.BStr)] out string OCXDisplayNames);

		/// <summary>
		/// Dispatch id 1200, the only method outside the 1000 and 1100 ranges. It takes nothing and
		/// returns nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1200)]
		public virtual extern void GetStatusOfCtrlC ();
	}
	#endregion
	#region FormRangeInfo の公開メタタイプの宣言および定義
	/// <summary>
	/// FormRangeInfo has the same interface id as IFormRangeInfo and adds no members, so a
	/// reference of this type reaches everything on IFormRangeInfo through inheritance. The
	/// RunOrderList methods take their control arguments as this type, and FormRangeInfoClass
	/// implements both interfaces, so a wrapper instance can be passed straight in.
	/// </summary>
	[ComImport]
	[Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface FormRangeInfo : IFormRangeInfo {}
	#endregion
	#region IFormRangeInfo の公開インターフェイスの宣言および定義
	/// <summary>
	/// No InterfaceType attribute is given, so the runtime treats this interface as dual.
	/// Early-bound calls use vtable slots in declaration order, after the seven IUnknown and
	/// IDispatch slots, while late-bound calls use the dispatch ids. Moving, inserting or removing
	/// a member shifts every later slot, even when the ids stay the same.
	/// </summary>
	[ComImport]
	[Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IFormRangeInfo
	{
		#region メタタイプの宣言
			/// <summary>
			/// Counting from 0, slot 7 holds this method. The 22 methods fill slots 7 to 28 in the
			/// order written, ahead of every property.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1000)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string Get_SettingDescription ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1001)]
			void ShowPropertyPage (int iShowFuncKind);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1002)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string Get_SettingConfiguration ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1003)]
			void ReDrawOcx ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1004)]
			[return: MarshalAs(UnmanagedType.BStr)]
			string Get_PvdDescription ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1005)]
			bool PvdDescriptionEnguiry ([MarshalAs(UnmanagedType.BStr), In] string Description);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1100)]
			void LoadRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string FileName);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1101)]
			void UpDateOCXToRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1102)]
			void AddButtonToRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string ButtonName);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1103)]
			void DeleteOCXOfRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1104)]
			void SaveRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string FileName);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1105)]
			void AddOCXToRunOrderList ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpOcx);

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1106)]
			void CommitOCXToRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1107)]
			void CommitButtonToRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1108)]
			void UpdateUniqueID ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpNewOcx, [In] int PrevID);

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1109)]
			void InitializeOCXForRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1110)]
			void DisposeOCXForRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1111)]
			void ClearOCXOfRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1112)]
			void ClearButtonOfRunOrderList ();

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1113)]
			void UpdateButtonName ([MarshalAs(UnmanagedType.BStr), In] string OldButtonName, [MarshalAs(UnmanagedType.BStr), In] string NewButtonName);

			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1114)]
			void GetOCXDisplayNames ([MarshalAs(UnmanagedType.BStr), In] string OCXIds, [MarshalAs(UnmanagedType.BStr)] out string OCXDisplayNames);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1200)]
			void GetStatusOfCtrlC ();

			/// <summary>
			/// Properties follow the methods, and each takes a get slot and then a set slot.
			/// FuncKind's getter is slot 29 and its setter slot 30, so the property with id n has
			/// its getter at 29 + 2 × (n − 1).
			/// </summary>
			[DispId(1)]
			int FuncKind
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(1)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(1)]
				set;
			}

			[DispId(2)]
			int UniqueID
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(2)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(2)]
				set;
			}

			[DispId(3)]
			string NodeName
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(3)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(3)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(4)]
			string IODeviceName
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(4)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(4)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(5)]
			string DeviceName
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(5)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(5)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(6)]
			byte DeviceType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(6)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(6)]
				set;
			}

			[DispId(7)]
			int DeviceNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(7)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(7)]
				set;
			}

			[DispId(8)]
			byte PaveDirection
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(8)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(8)]
				set;
			}

			[DispId(9)]
			byte GRSymLayout
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(9)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(9)]
				set;
			}

			[DispId(10)]
			bool AddDeviceAddress
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(10)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(10)]
				set;
			}

			[DispId(11)]
			int RawSpace
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(11)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(11)]
				set;
			}

			[DispId(12)]
			int ColumnSpace
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(12)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(12)]
				set;
			}

			[DispId(13)]
			int PaveLength
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(13)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(13)]
				set;
			}

			[DispId(14)]
			bool HeaderTimeStamp
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(14)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(14)]
				set;
			}

			[DispId(15)]
			bool EndTimeStamp
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(15)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(15)]
				set;
			}

			[DispId(16)]
			bool AddNodeName
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(16)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(16)]
				set;
			}

			[DispId(17)]
			byte TimeLocation
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(17)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(17)]
				set;
			}

			[DispId(18)]
			string AreaCellRange
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(18)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(18)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(19)]
			bool AliasUse
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(19)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(19)]
				set;
			}

			[DispId(20)]
			string ReplaceRefBook
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(20)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(20)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(21)]
			string ReplaceRefCell
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(21)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(21)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(22)]
			byte CellClsBehavior
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(22)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(22)]
				set;
			}

			[DispId(23)]
			string ReadTriggerCond
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(23)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(23)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(24)]
			bool ReadTriggerIsActive
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(24)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(24)]
				set;
			}

			[DispId(25)]
			string WriteTriggerCond
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(25)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(25)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(26)]
			bool WriteTriggerIsActive
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(26)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(26)]
				set;
			}

			[DispId(27)]
			string CellClsTriggerCond
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(27)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(27)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(28)]
			bool CellClsTriggerIsActive
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(28)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(28)]
				set;
			}

			[DispId(29)]
			bool CellClsUse
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(29)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(29)]
				set;
			}

			[DispId(30)]
			byte WriteRecIndication
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(30)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(30)]
				set;
			}

			[DispId(31)]
			string WriteRecNode
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(31)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(31)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(32)]
			string WriteRecIODevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(32)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(32)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(33)]
			string WriteRecDevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(33)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(33)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(34)]
			byte WriteRecDataType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(34)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(34)]
				set;
			}

			[DispId(35)]
			string WriteRecCellRange
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(35)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(35)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(36)]
			int WriteRecStringNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(36)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(36)]
				set;
			}

			[DispId(37)]
			byte ReadRecIndication
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(37)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(37)]
				set;
			}

			[DispId(38)]
			string ReadRecNode
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(38)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(38)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(39)]
			string ReadRecIODevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(39)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(39)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(40)]
			string ReadRecDevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(40)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(40)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(41)]
			byte ReadRecDataType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(41)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(41)]
				set;
			}

			[DispId(42)]
			string ReadRecCellRange
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(42)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(42)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(43)]
			int ReadRecStringNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(43)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(43)]
				set;
			}

			[DispId(44)]
			byte GPLogDataType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(44)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(44)]
				set;
			}

			[DispId(45)]
			byte JpegNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(45)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(45)]
				set;
			}

			[DispId(46)]
			bool ItemNameUse
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(46)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(46)]
				set;
			}

			[DispId(47)]
			byte AlarmType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(47)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(47)]
				set;
			}

			[DispId(48)]
			byte NodeType
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(48)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(48)]
				set;
			}

			[DispId(49)]
			byte FileNumberAppoint
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(49)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(49)]
				set;
			}

			[DispId(50)]
			int FileNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(50)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(50)]
				set;
			}

			[DispId(51)]
			string FileNumberNode
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(51)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(51)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(52)]
			string FileNumberIODevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(52)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(52)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(53)]
			string FileNumberDevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(53)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(53)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(54)]
			byte SamplingNumberAppoint
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(54)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(54)]
				set;
			}

			[DispId(55)]
			byte SamplingNumber
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(55)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(55)]
				set;
			}

			[DispId(56)]
			string SamplingNumberNode
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(56)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(56)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(57)]
			string SamplingNumberIODevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(57)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(57)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(58)]
			string SamplingNumberDevice
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(58)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(58)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(59)]
			bool MergeWhenUpLoad
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(59)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(59)]
				set;
			}

			[DispId(60)]
			byte SPFuncKind
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(60)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(60)]
				set;
			}

			[DispId(61)]
			string SPFuncNode
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(61)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(61)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(62)]
			string SPFuncDataAxisRange
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(62)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(62)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(63)]
			string SPFuncFirstDataCell
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(63)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(63)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			[DispId(64)]
			string SPFuncEndDataCell
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(64)]
				[return: MarshalAs(UnmanagedType.BStr)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(64)]
				[param: MarshalAs(UnmanagedType.BStr), In]
				set;
			}

			/// <summary>
			/// For the float property at id 65, the getter slot is 29 + 2 × 64 = 157 and the setter
			/// slot is 158.
			/// </summary>
			[DispId(65)]
			float SPFuncArrowWidth
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(65)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(65)]
				set;
			}

			[DispId(66)]
			byte SPFuncArrowLineKind
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(66)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(66)]
				set;
			}

			[DispId(67)]
			int SPFuncArrowLineColor
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(67)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(67)]
				set;
			}

			[DispId(68)]
			byte SPFuncArrowLineStyle
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(68)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(68)]
				set;
			}

			[DispId(69)]
			byte SPFuncPaveDirection
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(69)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(69)]
				set;
			}

			[DispId(70)]
			bool SPFuncArrowErace
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(70)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(70)]
				set;
			}

			/// <summary>
			/// With n = 71 the formula gives getter slot 169 and setter slot 170, the last two
			/// slots of the interface.
			/// </summary>
			[DispId(71)]
			bool CellClear
			{
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(71)]
				get;
				[MethodImpl(MethodImplOptions.InternalCall)]
				[DispId(71)]
				set;
			}
		#endregion
	}
	#endregion
	#region _IFormRangeInfoEvents の公開インターフェイスの宣言および定義
	/// <summary>
	/// This event interface is dispatch-only, so the control raises events through IDispatch Invoke
	/// with ids 2000 to 2003. The runtime matches those ids to the sink helper's methods, and
	/// member order here has no effect on binding.
	/// </summary>
	[ComImport]
	[Guid("172A6BBA-68DE-4C78-AE68-68A289E4374A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IFormRangeInfoEvents
	{
		#region メタタイプの宣言
			/// <summary>
			/// The single argument arrives as a 32-bit int and is handed unchanged through the sink
			/// helper to the subscribed handler.
			/// </summary>
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2000)]
			void GotObjectHoldEvent (int lUniqueID);
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2001)]
			void GotUpdateDataMessage ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2002)]
			void GotObjectDeleteEvent ();
	
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2003)]
			void GotObjectOKEvent ();
		#endregion
	}

	/// <summary>
	/// The four delegate types match the four event methods one for one, including the single int
	/// of the hold event, so a sink helper can forward each call unchanged. ComVisible false keeps
	/// them out of anything exported to COM.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IFormRangeInfoEvents_GotObjectHoldEventEventHandler (int lUniqueID);
	
	[ComVisible(false)]
	public delegate void _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler ();
	
	[ComVisible(false)]
	public delegate void _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler ();
	
	[ComVisible(false)]
	public delegate void _IFormRangeInfoEvents_GotObjectOKEventEventHandler ();

	/// <summary>
	/// The managed face of the control's events: subscribing goes through the event provider,
	/// which advises a sink helper on the control's connection point.
	/// </summary>
	[ComEventInterface(typeof(_IFormRangeInfoEvents), typeof(_IFormRangeInfoEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ComVisible(false)]
	public interface _IFormRangeInfoEvents_Event
	{
		/// <summary>
		/// The event provider implements this interface, so each event here is served by the
		/// provider's add_ and remove_ method with the same name.
		/// </summary>
		event _IFormRangeInfoEvents_GotObjectHoldEventEventHandler GotObjectHoldEvent;

		event _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler GotUpdateDataMessage;

		event _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler GotObjectDeleteEvent;

		event _IFormRangeInfoEvents_GotObjectOKEventEventHandler GotObjectOKEvent;
	}
	#endregion
}
