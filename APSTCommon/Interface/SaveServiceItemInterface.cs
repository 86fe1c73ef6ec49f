namespace APSTCommon.Interface
{
	/// <summary>
	/// A part of the studio told before and after the project is saved (SaveService).
	/// </summary>
	public interface SaveServiceItemInterface
	{
		/// <summary>
		/// Before the save; false when the part's data cannot be saved now.
		/// </summary>
		bool PrePareSave();

		/// <summary>
		/// After the save.
		/// </summary>
		void Saved();
	}
}
