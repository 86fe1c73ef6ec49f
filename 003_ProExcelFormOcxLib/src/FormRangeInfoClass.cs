using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace ProExcelFormOcxLib
{
	#region FormRangeInfoClass の公開件インターフェイスの宣言および定義
	/// <summary>
	/// There are no managed bodies here. Each extern InternalCall member is forwarded by the
	/// runtime to the COM object created for this class id.
	/// </summary>
	[ComImport]
	[Guid("E6BAF47F-749A-4E98-B571-67A0C23F8FFC")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("ProExcelFormOcxLib._IFormRangeInfoEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class FormRangeInfoClass : IFormRangeInfo, FormRangeInfo, _IFormRangeInfoEvents_Event
	{
		/// <summary>
		/// These DispIds must match IFormRangeInfo and the control's type library. A changed id
		/// reaches a different member, or none, on late-bound calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1000)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Get_SettingDescription ();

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1005)]
		public virtual extern bool PvdDescriptionEnguiry ([MarshalAs(UnmanagedType.BStr), In] string Description);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1100)]
		public virtual extern void LoadRunOrderList ([MarshalAs(UnmanagedType.BStr), In] string FileName);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1106)]
		public virtual extern void CommitOCXToRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1107)]
		public virtual extern void CommitButtonToRunOrderList ();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1108)]
		public virtual extern void UpdateUniqueID ([MarshalAs(UnmanagedType.Interface), In] FormRangeInfo lpNewOcx, [In] int PrevID);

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

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1113)]
		public virtual extern void UpdateButtonName ([MarshalAs(UnmanagedType.BStr), In] string OldButtonName, [MarshalAs(UnmanagedType.BStr), In] string NewButtonName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1114)]
		public virtual extern void GetOCXDisplayNames ([MarshalAs(UnmanagedType.BStr), In] string OCXIds, [MarshalAs(UnmanagedType.BStr)] out string OCXDisplayNames);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1200)]
		public virtual extern void GetStatusOfCtrlC ();
	}
	#endregion
	#region FormRangeInfo の公開メタタイプの宣言および定義
	/// <summary>
	/// Same IID as IFormRangeInfo with no members of its own. It only names the default interface,
	/// so casts to either type reach the same COM interface.
	/// </summary>
	[ComImport]
	[Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface FormRangeInfo : IFormRangeInfo {}
	#endregion
	#region IFormRangeInfo の公開インターフェイスの宣言および定義
	/// <summary>
	/// Declared without InterfaceType, so it is treated as dual. Declaration order fixes the vtable
	/// slots, and members must not be reordered, inserted or removed.
	/// </summary>
	[ComImport]
	[Guid("C54AF6F1-22A7-44FA-9757-DF382BDEB5FB")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IFormRangeInfo
	{
		#region メタタイプの宣言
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
		#endregion
	}
	#endregion
	#region _IFormRangeInfoEvents の公開インターフェイスの宣言および定義
	/// <summary>
	/// Dispatch-only: the control raises events through IDispatch by DispId. So the ids, not the
	/// declaration order, must match the control's source interface.
	/// </summary>
	[ComImport]
	[Guid("172A6BBA-68DE-4C78-AE68-68A289E4374A")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface _IFormRangeInfoEvents
	{
		#region メタタイプの宣言
			/// <summary>
			/// The sink helper forwards lUniqueID unchanged to the hold handler.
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
	/// Handler types for managed subscribers only; they are kept out of the exported type library.
	/// </summary>
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public delegate void _IFormRangeInfoEvents_GotObjectHoldEventEventHandler (int lUniqueID);
	
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public delegate void _IFormRangeInfoEvents_GotUpdateDataMessageEventHandler ();
	
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public delegate void _IFormRangeInfoEvents_GotObjectDeleteEventEventHandler ();
	
	[ComVisible(false)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public delegate void _IFormRangeInfoEvents_GotObjectOKEventEventHandler ();
	#endregion
}
