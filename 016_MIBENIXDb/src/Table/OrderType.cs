namespace MIBENIXDb.Table
{
	/// <summary>
	/// How an OrderList row refers to its action (OrderList.OrderType).
	/// </summary>
	public enum OrderType : byte
	{
		/// <summary>By the action's name (OrderList.OrderName = ActionList.ActionName).</summary>
		Name,
	}
}
