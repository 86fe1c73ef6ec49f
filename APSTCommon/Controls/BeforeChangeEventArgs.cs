using System.ComponentModel;
using APSTEnv;

namespace APSTCommon.Controls
{
	public delegate void BeforeChangeEventHandler(object sender, BeforeChangeEventArgs e);

	/// <summary>
	/// A step change about to happen; a listener sets Cancel to keep the current step.
	/// </summary>
	public class BeforeChangeEventArgs : CancelEventArgs
	{
		private ADVANCENUMBER m_Current;
		private object m_Next;

		public BeforeChangeEventArgs(bool cancel, ADVANCENUMBER current, object next) : base(cancel)
		{
			m_Current = current;
			m_Next = next;
		}

		public ADVANCENUMBER Current
		{
			get { return m_Current; }
		}

		/// <summary>
		/// The step chosen (an ADVANCENUMBER).
		/// </summary>
		public object Next
		{
			get { return m_Next; }
		}
	}
}
