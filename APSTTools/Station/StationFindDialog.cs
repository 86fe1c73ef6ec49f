/*
 * Fills a device list while the dialog is built by asking NodeInfoFunctions.FindNodes for the
 * answering devices, one row each with its address and model name, the model number kept in the
 * row's Tag. Add passes the chosen row's address and model to StationMain.AddNode, which adds the
 * node as one undoable edit, then raises NodeAdded and closes the dialog with OK; Close cancels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using APSTCommon.Class;
using APSTCommon.Class.UnManageWrapper;
using APSTEnv;

namespace APSTTools.Station
{
	/// <summary>
	/// Lists the devices that answer on the network (address and model); Add adds the chosen one to
	/// the open project as a node (StationMain.AddNode) and raises NodeAdded.
	/// </summary>
	public class StationFindDialog : Form
	{
		private ListView lvDevice;
		private Button btnAdd;
		private Button btnClose;

		public event EventHandler NodeAdded;

		public StationFindDialog()
		{
			lvDevice = new ListView();
			lvDevice.Name = "lvDevice";
			lvDevice.View = View.Details;
			lvDevice.FullRowSelect = true;
			// At most one row can be chosen, so btnAdd_Click reads only SelectedItems[0].
			lvDevice.MultiSelect = false;
			lvDevice.HideSelection = false;
			lvDevice.Columns.Add(StringManager.GetString(SMK.APSTTools_Station_StationFindDialog_Address), 160);
			lvDevice.Columns.Add(StringManager.GetString(SMK.APSTTools_Station_StationFindDialog_Model), 160);
			lvDevice.SetBounds(8, 8, 344, 200);
			btnAdd = new Button();
			btnAdd.Name = "btnAdd";
			btnAdd.Text = StringManager.GetString(SMK.APSTTools_Station_StationFindDialog_btnAdd_Text);
			btnAdd.SetBounds(196, 216, 75, 23);
			btnAdd.Click += new EventHandler(btnAdd_Click);
			btnClose = new Button();
			btnClose.Name = "btnClose";
			btnClose.Text = StringManager.GetString(SMK.btnCancel_Text);
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.SetBounds(277, 216, 75, 23);
			Controls.AddRange(new Control[] { lvDevice, btnAdd, btnClose });
			CancelButton = btnClose;
			Text = StringManager.GetString(SMK.APSTTools_Station_StationFindDialog_Text);
			ClientSize = new Size(360, 247);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			SGetNodePropertyEXW[] node_infos;
			// The search runs in the constructor, so it finishes before the dialog is shown; the
			// loop reads addresses[i] and node_infos[i] as the same device.
			string[] addresses = NodeInfoFunctions.FindNodes(IntPtr.Zero, out node_infos);
			for (int i = 0; i < addresses.Length; i++)
			{
				ListViewItem item = new ListViewItem(new string[] { addresses[i], ((NodeTypeNumberEx)node_infos[i].m_bNodeTypeEx).ToString() });
				// Kept as the raw byte so Add can hand it to AddNode unchanged; the column shows
				// the NodeTypeNumberEx name of the same value.
				item.Tag = node_infos[i].m_bNodeTypeEx;
				lvDevice.Items.Add(item);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (lvDevice.SelectedItems.Count == 0)
			{
				// With no row chosen, Add does nothing and the dialog stays open.
				return;
			}
			ListViewItem item = lvDevice.SelectedItems[0];
			StationMain.AddNode(item.Text, (byte)item.Tag);
			if (NodeAdded != null)
			{
				NodeAdded(this, EventArgs.Empty);
			}
			// Set last, after NodeAdded's handlers have run, so the modal dialog closes with OK
			// only once the node is in the project.
			DialogResult = DialogResult.OK;
		}
	}
}
