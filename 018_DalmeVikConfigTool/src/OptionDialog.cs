/*
 * Dialog for editing the default tag parameters of each data type. A tree lists every data type
 * known to both ProServerDataType and DefaultParameter, and each node holds its own clone of that
 * type's default. Selecting a node shows that clone in a DetailsParamGrid. Before the selection
 * moves, the grid's edited copy is verified and stored back into the node. OK copies every node's
 * parameters into DefaultParameter and saves, while Cancel simply drops the clones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
	public class OptionDialog: Form
	{
		#region VisualBasic Code
		private System.ComponentModel.IContainer components;
		#endregion

		public OptionDialog()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// Setup runs before base.OnLoad, so Load handlers see the tree already built.
			Initialize();
			base.OnLoad(e);
		}

		private void Initialize()
		{
			SetResources();
			SetOptionItems();
		}

		private void SetResources()
		{
			Text = GetStringResource("Title");
			btnOK.Text = GetStringResource("OK");
			btnCancel.Text = GetStringResource("Cancel");
		}

		private string GetStringResource(string name)
		{
			return ConfigResourceManager.GetString(this.GetType(), name);
		}

		private void SetOptionItems()
		{
			tvOptionItems.Nodes.Clear();
			TreeNode protocolNode = new TreeNode(GetStringResource("DefaultItem"));
			foreach (DataType dataType in Enum.GetValues(typeof(DataType))) {
				if (ProServerDataType.Contains(dataType) && DefaultParameter.Contains(dataType)) {
					DataTypeInfo info = ProServerDataType.GetDataType(dataType);
					TagParameter param = DefaultParameter.GetDefaultParameter(dataType);
					// Each node gets its own clone, so edits stay local until OK copies them back.
					TagParameter copyed = (TagParameter)param.Clone();
					TreeNode node = new TreeNode(info.ToString());
					node.Tag = copyed;
					protocolNode.Nodes.Add(node);
				}
			}

			tvOptionItems.Nodes.Add(protocolNode);
			protocolNode.Expand();
			// Selecting the first child shows its parameters at once. No node is selected if no
			// data type qualified.
			tvOptionItems.SelectedNode = (protocolNode.Nodes.Count > 0 ? protocolNode.Nodes[0] : null);
		}

		/// <summary>
		/// Saves the grid's working copy into the node that is still selected. It must run before
		/// the selection changes, because the grid then reloads another node.
		/// </summary>
		private void UpdateSelectedParameter()
		{
			TagParameter param = grdParams.TagParameter;
			if (param == null) {
				return;
			}

			// If Verify throws, nothing is stored and the caller cancels the action.
			param.Verify();
			TreeNode node = tvOptionItems.SelectedNode;
			if (node == null) {
				return;
			}
			node.Tag = param;
		}

		private void tvOptionItems_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try {		
				TagParameter param = null;
				if (e.Node != null) {
					param = e.Node.Tag as TagParameter;
				}

				grdParams.ShowDetailsParameter(param);
			}
			catch (Exception ex) {
				ExceptionMessage.Show(ex, Text);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			try {
				UpdateSelectedParameter();
				TreeNode protocolNode = tvOptionItems.Nodes[0];
				foreach (TreeNode node in protocolNode.Nodes) {
					TagParameter src = (node.Tag as TagParameter);
					if (src != null) {
						DataType dataType = src.DataType;
						if (DefaultParameter.Contains(dataType)) {
							TagParameter dest = DefaultParameter.GetDefaultParameter(dataType);
							// Values are copied into the existing default objects rather than
							// replacing them, and then everything is saved in one call.
							src.CopyTo(dest);
						}
					}
				}

				DefaultParameter.Save();
			}
			catch (Exception ex) {
				ExceptionMessage.Show(ex, Text);
				// Setting None keeps the dialog open after a failure, overriding the OK button's
				// DialogResult.
				DialogResult = DialogResult.None;
			}
		}

		private void tvOptionItems_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			try {
				UpdateSelectedParameter();
			}
			catch (Exception ex) {
				ExceptionMessage.Show(ex, Text);
				// An invalid edit blocks moving to another node, so the user cannot leave the
				// current data type with a value that fails verification.
				e.Cancel = true;
			}
		}

		#region VisualBasicCode
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.tvOptionItems = new System.Windows.Forms.TreeView();
			this.grdParams = new DetailsParamGrid();
			this.SuspendLayout();
			//
			//btnCancel
			//
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(422, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 21);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnOK
			//
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(328, 246);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(88, 21);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			//
			//tvOptionItems
			//
			this.tvOptionItems.HideSelection = false;
			this.tvOptionItems.Location = new System.Drawing.Point(8, 8);
			this.tvOptionItems.Name = "tvOptionItems";
			this.tvOptionItems.Size = new System.Drawing.Size(191, 217);
			this.tvOptionItems.TabIndex = 0;
			this.tvOptionItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvOptionItems_AfterSelect);
			this.tvOptionItems.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvOptionItems_BeforeSelect);
			//
			//grdParams
			//
			this.grdParams.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
			this.grdParams.Location = new System.Drawing.Point(224, 8);
			this.grdParams.Name = "grdParams";
			this.grdParams.Size = new System.Drawing.Size(288, 217);
			this.grdParams.TabIndex = 1;
			//
			//OptionDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(522, 279);
			this.Controls.Add(this.grdParams);
			this.Controls.Add(this.tvOptionItems);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Option";
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.TreeView tvOptionItems;
		private DetailsParamGrid grdParams;
		#endregion

	}

}
