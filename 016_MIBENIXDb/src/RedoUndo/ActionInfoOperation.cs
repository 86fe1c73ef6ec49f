namespace MIBENIXDb.RedoUndo
{
	/// <summary>
	/// What a recorded edit (ActionInfo) did: a pack start or end, or a row added, changed or deleted.
	/// </summary>
	public enum ActionInfoOperation
	{
		None,
		PackStart,
		PackEnd,
		Add,
		Change,
		Delete,
	}
}
