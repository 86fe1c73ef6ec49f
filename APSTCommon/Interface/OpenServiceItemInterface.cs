namespace APSTCommon.Interface
{
	/// <summary>
	/// A part of the studio told before and after a project is opened (OpenService).
	/// </summary>
	public interface OpenServiceItemInterface
	{
		/// <summary>
		/// Before the open; false when the part cannot let the project go now.
		/// </summary>
		bool PrePareOpen();

		/// <summary>
		/// After the open: the part takes up the new project.
		/// </summary>
		void Opened();
	}
}
