using System.ComponentModel;
using APSTEnv;

namespace APSTCommon.Controls
{
	public delegate void BeforeChangeEventHandler(object sender, BeforeChangeEventArgs e);

	/// <summary>
	/// A step change about to happen (from the current step to the one chosen); a listener sets
	/// Cancel to keep the current step.
	/// </summary>
	public class BeforeChangeEventArgs : CancelEventArgs
	{
		public BeforeChangeEventArgs(bool cancel, ADVANCENUMBER current, object next) : base(cancel)
		{
		}
	}
}
