using System.Drawing;
using System.Windows.Forms;
using APSTEnv;

namespace APSTCommon.Controls
{
	/// <summary>
	/// A step button of the step bar: its Tag is its step, and it shows whether it is the active
	/// step by its colour.
	/// </summary>
	public class RadioButtonExt : RadioButton
	{
		private Color m_ActiveColor = SystemColors.ControlLightLight;
		private Color m_DeAvtiveBackColor = SystemColors.Control;

		/// <summary>
		/// The back colour while the step is active.
		/// </summary>
		public Color ActiveColor
		{
			get { return m_ActiveColor; }
			set { m_ActiveColor = value; }
		}

		/// <summary>
		/// The back colour while another step is active.
		/// </summary>
		public Color DeAvtiveBackColor
		{
			get { return m_DeAvtiveBackColor; }
			set { m_DeAvtiveBackColor = value; }
		}

		/// <summary>
		/// A click with AutoCheck off leaves Checked to the step bar. Mono's RadioButton turns Checked
		/// over on such a click (the .NET one does not), so there it is turned over once before.
		/// </summary>
		protected override void OnClick(System.EventArgs e)
		{
			if (!AutoCheck && System.Type.GetType("Mono.Runtime") != null)
			{
				Checked = !Checked;
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Checks the button when it is the current step and clears it otherwise.
		/// </summary>
		public void Refresh(ADVANCENUMBER current)
		{
			Checked = (Tag is ADVANCENUMBER) && (ADVANCENUMBER)Tag == current;
			BackColor = Checked ? m_ActiveColor : m_DeAvtiveBackColor;
		}
	}
}
