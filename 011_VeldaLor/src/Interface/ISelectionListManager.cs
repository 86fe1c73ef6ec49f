namespace VeldaLor.Interface
{
	/// <summary>
	/// Manages the run-order list of triggers, buttons and OCXs, and reads and writes it to an
	/// Excel file.
	/// </summary>
	public interface ISelectionListManager
	{	
		#region LoadState、SaveStateMethod
		
		/// <summary>
		/// ExcelSheet read
		/// </summary>
		/// <param name="strExcelFilePath">ExcelFile Path</param>
		void ExcelRead(string strExcelFilePath);

		/// <summary>
		/// 実行順通りにコントロール情報をExcelSheetに書き込む。
		/// </summary>
		/// <param name="strExcelFilePath">ExcelFile Path</param>
		void ExcelWrite(string strExcelFilePath);

		/// <summary>
		/// Triggerを追加。
		/// </summary>
		/// <param name="strTriggerName">TriggerName</param>
		void AddTrigger(string strTriggerName);
		#endregion LoadState、SaveStateMethod
	
		#region FormButtonEventMethod
		/// <summary>
		/// ButtonをButtonListBoxのList順の最後に追加する
		/// </summary>
		/// <param name="strButtonName">ButtonName</param>
		void AddButton(string strButtonName);

		/// <summary>
		/// OCXを追加する
		/// </summary>
		/// <param name="strID">UniqueID</param>
		/// <param name="strRange">OCX Range</param>
		/// <param name="strFunc1">Function</param>
		void AddOCX(string strID, string strRange, string strFunc1);

		/// <summary>
		/// Clear all entries in the listBox1 Trigger.
		/// </summary>
		void ClearTrigger();

		/// <summary>
		/// Clear all Button entries in the ListBox.
		/// </summary>
		void ClearButton();

		/// <summary>
		///Change eyes in the ButtonName and ListBoxe　Name　
		/// </summary>
		/// <param name="strOldName">changingButton Name</param>
		/// <param name="strNewName">new　Button　Name</param>
		void ChangeButtonName(string strOldName, string strNewName);
			
		/// <summary>
		/// Clears all items in the list box of the OCX Group Button.
		/// </summary>
		void ClearOCX();

		/// <summary>
		/// Delete OCX
		/// </summary>
		/// <param name="strID">UniqueID</param>
		void DeleteOCX(string strID);
		#endregion FormButtonEventMethod

		#region ProessingOCX

		/// <summary>
		/// OCX With the same Change eyes UniqueID of　ListBoxe　When updating
		/// OCX With the same Change eyes UniqueID of　OCXList　When updating
		/// </summary>
		/// <param name="strOldID">changingOCX UniqueID</param>
		/// <param name="strNewID">new　OCX　UniqueID</param>
		void ChangeOCXID(string strOldID, string strNewID);

		/// <summary>
		/// OCX The same　Change　OCXRange of UniqueID 
		/// </summary>
		/// <param name="strID">UnuqueID</param>
		/// <param name="strNewRange">new　OCX　Range</param>
		void ChangeOCXRange(string strID, string strNewRange);

		/// <summary>
		/// OCX And Button is initialized.
		/// </summary>
		void InitRunOrderList();
		#endregion ProessingOCX

		#region SystemMethod

		/// <summary>
		/// LoadState of Trigger
		/// </summary>
		void LoadTriggerList();

		#endregion SystemMethod	

		#region OCXList

		/// <summary>
		/// Called when the forms of the Form close or to clear the OCXList
		/// Call when deleting a Form or ListBox to clear the list of OCX
		/// </summary>
		void DeleteOCXInOCXList(string strID);

		/// <summary>
		/// 指定したOCX（UniqueID指定）のDisplayNameを取得する
		/// </summary>
		/// <param name="strID">OCXのUniuqueID</param>
		/// <returns></returns>
		string GetOCXDisplayName(string strID);

		#endregion //OCXList
	}
}
