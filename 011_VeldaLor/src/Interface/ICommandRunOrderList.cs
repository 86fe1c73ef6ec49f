namespace VeldaLor.Interface
{
	/// <summary>
	/// Commands sent to the run-order dialog. The Add methods only queue their data, and the
	/// matching Commit methods send it.
	/// </summary>
	public interface ICommandRunOrderList
	{
		#region RunOrderList
		/// <summary>
		/// Call the LoadRunOrderList (Send to Dialog)
		/// </summary>
		/// <param name="fileName"></param>
		void LoadRunOrderList(string fileName);


		/// <summary>
		/// The implementation sends the method name itself as the command text, so renaming any
		/// member changes the protocol.
		/// </summary>
		void UpDateOCXToRunOrderList(string updattingOCX);
	
		/// <summary>
		/// Add Button Command
		/// </summary>
		/// <param name="buttonName">Button Name</param>
		void AddButtonToRunOrderList(string buttonName);

		void DeleteOCXOfRunOrderList(string uniqueID);

		void SaveRunOrderList(string fileName);

		#endregion //RunOrderList

		#region Main Form CallMethodinDialog

		void AddOCXToRunOrderList(string ocx_info);

		void CommitOCXToRunOrderList();

		void CommitButtonToRunOrderList();

		void UpdateUniqueID(string updateOcx_Info);

		#endregion //Main Form CallMethodinDialog

		#region 開放予定

		void ClearOcxOfRunOrderList();

		void ClearButtonOfRunOrderList();
		#endregion // 開放予定


		#region DisplayName

		/// <summary>
		/// OCX Display Name of All Requests.
		/// </summary>
		/// <param name="OCXIds"></param>
		void GetOCXDisplayNames(string OCXIds);


		#endregion //DisplayName
	}
}
