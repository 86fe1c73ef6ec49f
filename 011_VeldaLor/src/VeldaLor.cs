using ProExcelFormOcxLib;
using APSTCommon;

namespace VeldaLor 
{
	/// <summary>
	/// Dual interface, so COM clients can bind both through IDispatch and through the vtable.
	/// Changing the member order breaks early-bound clients.
	/// </summary>
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
	public interface IRemoteFormDialogForExcel 
	{
		//アドオン側に公開するファンクション

		void SetParameter(FormRangeInfoClass form_range_info);
		void AddParameterString(string property_name, string property_value);
		string GetParameterString(string property_name);
		int PShowDialog();
		void SetExcelApplication(object eapli);
	}

	public enum DIALOG_RTN
	{
		/// <summary>
		/// Counting starts at 1, so the later members take 2 through 7 in the order they are
		/// listed. Inserting a member shifts every value after it.
		/// </summary>
		RTN_OK		= 1 ,
		RTN_CANCEL			    ,
		RTN_RANGE			    ,
		RTN_ERROR			    ,
		RTN_INIT			    ,
		RTN_RECIPE_NUMBERING    ,
		RTN_ADD_TRIGGERBTN		,
		/// <summary>
		/// A dialog shown modeless (013 TriggerSetupCtrl sets the run-order list directly then).
		/// The stub shows every dialog modal, so no response carries it.
		/// </summary>
		Modaless,
	}

	public enum eDEVICETYPE {
		TYPE_DEVCCEDIRECT	= 0,		
		TYPE_GROUPESYMBOL	= 1			
	}
}
