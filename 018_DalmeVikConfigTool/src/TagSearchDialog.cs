/*
 * Shows a dialog that asks for a tag search pattern and a location node, and keeps a
 * most-recently-used list of patterns in an XML file next to the executable. On load, the dialog
 * localizes its captions, fills the tag combo from the saved list and selects the first entry. OK
 * is enabled only while the pattern is non-empty and the selected location is an ItemNode.
 * Pressing OK moves the pattern to the top of the list, keeps at most MAX_ITEMS entries and saves
 * the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DalmeVik.Config.Items;
using DalmeVik.Config.IO;
using DalmeVik.Config.Xml;
using DalmeVik.Config.NetApi;

namespace DalmeVik.Config.Tool
{
	public class TagSearchDialog : Form
	{
		#region Constants
		private static readonly string FILE_TAGSEARCHLIST = Application.StartupPath + @"\TagSearchList.xml";
		/// <summary>
		/// Limits both the tag drop-down height and the number of patterns that are remembered.
		/// </summary>
		private static readonly int MAX_ITEMS = 20;
		#endregion

		#region Controls
		private IContainer components;
		private Button btnOK;
		private Button btnCancel;
		private ComboBox cmbTag;
		private Label lblTag;
		private Label lblLocation;
		private TreeComboBox cmbLocation;
		private Label lblLine;
		#endregion

		public TagSearchDialog()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.cmbTag = new ComboBox();
			this.lblTag = new Label();
			this.lblLocation = new Label();
			this.lblLine = new Label();
			this.cmbLocation = new TreeComboBox();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(106, 132);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(88, 21);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(209, 132);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(88, 21);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// cmbTag
			// 
			this.cmbTag.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmbTag.FormattingEnabled = true;
			this.cmbTag.Location = new Point(12, 24);
			this.cmbTag.Name = "cmbTag";
			this.cmbTag.Size = new Size(285, 20);
			this.cmbTag.TabIndex = 1;
			this.cmbTag.TextChanged += new EventHandler(this.cmbTag_TextChanged);
			// 
			// lblTag
			// 
			this.lblTag.AutoSize = true;
			this.lblTag.Location = new Point(10, 9);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new Size(52, 12);
			this.lblTag.TabIndex = 0;
			this.lblTag.Text = "Find Tag:";
			// 
			// lblLocation
			// 
			this.lblLocation.AutoSize = true;
			this.lblLocation.Location = new Point(10, 56);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new Size(50, 12);
			this.lblLocation.TabIndex = 2;
			this.lblLocation.Text = "Location:";
			// 
			// lblLine
			// 
			this.lblLine.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lblLine.BorderStyle = BorderStyle.Fixed3D;
			this.lblLine.Location = new Point(12, 110);
			this.lblLine.Name = "lblLine";
			this.lblLine.Size = new Size(284, 2);
			this.lblLine.TabIndex = 6;
			// 
			// cmbLocation
			// 
			this.cmbLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.cmbLocation.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbLocation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbLocation.FormattingEnabled = true;
			this.cmbLocation.ItemHeight = 16;
			this.cmbLocation.Location = new Point(12, 72);
			this.cmbLocation.MaxDropDownItems = 16;
			this.cmbLocation.Name = "cmbLocation";
			this.cmbLocation.Size = new Size(285, 22);
			this.cmbLocation.StationExplorer = null;
			this.cmbLocation.TabIndex = 3;
			this.cmbLocation.SelectedIndexChanged += new EventHandler(this.cmbLocate_SelectedIndexChanged);
			// 
			// TagSearchDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(309, 165);
			this.Controls.Add(this.lblLine);
			this.Controls.Add(this.cmbLocation);
			this.Controls.Add(this.lblLocation);
			this.Controls.Add(this.lblTag);
			this.Controls.Add(this.cmbTag);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TagSearchDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "TagSearch";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Properties
		public ItemNode SelectedNode
		{
			get { return cmbLocation.SelectedItem as ItemNode; }
		}

		public string Pattern
		{
			get { return cmbTag.Text; }
		}
		#endregion

		#region Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			Initialize();
			base.OnLoad(e);
		}
		#endregion

		#region Private Methods
		private void Initialize()
		{
			try
			{
				Text = GetStringResource("Title");
				lblTag.Text = GetStringResource("Tag");
				lblLocation.Text = GetStringResource("Location");
				btnOK.Text = GetStringResource("OK");
				btnCancel.Text = GetStringResource("Cancel");

				cmbTag.MaxDropDownItems = TagSearchDialog.MAX_ITEMS;
				// This runs before the list is loaded, so it is normally false at first; selecting
				// an entry afterwards changes the combo text, and the TextChanged handler
				// recomputes it.
				btnOK.Enabled = IsOKButtonEnabled();

				LoadTagSearchList();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Text);
			}
		}

		private void LoadTagSearchList()
		{
			StringList recentTags = StringList.Load(FILE_TAGSEARCHLIST);
			
			for (int i = 0; i < recentTags.Count; i++)
			{
				cmbTag.Items.Add(recentTags[i]);
			}

			if (cmbTag.Items.Count > 0)
			{
				cmbTag.SelectedIndex = 0;
			}
		}

		private void SaveTagSearchList()
		{
			StringList recentTags = new StringList();

			foreach (string s in cmbTag.Items)
			{
				recentTags.Add(s);
			}

			recentTags.Save(FILE_TAGSEARCHLIST);
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(GetType(), name);
		}
		#endregion

		#region Public Methods
		public DialogResult ShowDialog(IWin32Window owner, StationExplorer stationExplorer)
		{
			// The explorer is assigned before the form is shown, so the location combo has it
			// before OnLoad runs.
			cmbLocation.StationExplorer = stationExplorer;
			return ShowDialog(owner);
		}
		#endregion

		#region Private Methods
		private bool IsOKButtonEnabled()
		{
			if (string.IsNullOrEmpty(cmbTag.Text))
			{
				return false;
			}

			if (!(cmbLocation.SelectedItem is ItemNode))
			{
				return false;
			}

			return true;
		}
		#endregion

		#region Event Handlers
		private void cmbLocate_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = IsOKButtonEnabled();
		}

		private void cmbTag_TextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = IsOKButtonEnabled();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				string pattern = cmbTag.Text;
				int index = cmbTag.Items.IndexOf(pattern);

				// Index 0 means the pattern already heads the list, so nothing is reordered or
				// written. The button's DialogResult still closes the dialog.
				if (index == 0)
				{
					return;
				}

				// An existing entry moves to the front, and the count is unchanged. For a new
				// pattern when the list is full at 20 entries, the entry at index 19 is dropped
				// before the insert, so the count stays 20.
				if (index > 0)
				{
					cmbTag.Items.RemoveAt(index);
				}
				else if (cmbTag.Items.Count >= TagSearchDialog.MAX_ITEMS)
				{
					cmbTag.Items.RemoveAt(TagSearchDialog.MAX_ITEMS - 1);
				}

				cmbTag.Items.Insert(0, pattern);
				cmbTag.SelectedIndex = 0;
				SaveTagSearchList();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Text);
			}
		}
		#endregion

		#region StringList

		public class StringList : List<string>
		{
			public static StringList Load(string fileName)
			{
				StringList recentTags = null;

				try
				{
					// A missing file is tolerated. Both that case and a result that is not a
					// StringList fall through to an empty list.
					recentTags = ConfigSerializer.Deserialize(typeof(StringList), fileName) as StringList;
				}
				catch (DalmeVikFileNotFoundException)
				{
				}

				if (recentTags == null)
				{
					recentTags = new StringList();
				}

				return recentTags;
			}

			public void Save(string fileName)
			{
				ConfigSerializer.Serialize(this, fileName);
			}
		}

		#endregion
	}
}
