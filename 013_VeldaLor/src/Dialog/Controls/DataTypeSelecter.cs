/*
 * A user control that shows a data type name in a text box the user cannot type into, so a value
 * changes only through the selector dialog opened by the button or through the DeviceType setter.
 * Each way of changing the text fires DataTypeTextEdited with the name's index in SymbolManager's
 * name list. The button path also fires OnChangeDeviceType. GroupDataTypeSet and
 * GroupDataTypeRemove swap in a "Group" text box in the same place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.OCXDefine;

namespace VeldaLor.Dialog.Controls
{
	public class DataTypeSelecter : System.Windows.Forms.UserControl, IVeldaLorDialogInit
	{
		private System.Windows.Forms.TextBox DataTypetextBox;
		private System.Windows.Forms.Button DataTypeSelecterShowbtn;
		private System.Windows.Forms.TextBox GroupTextBox;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DataTypeSelecter()
		{
			// この呼び出しはデザイナ用です。
			InitializeComponent();

			// Runs after InitializeComponent so the looked-up caption overwrites the button text
			// loaded from resources.
			InitializeString();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成のコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataTypeSelecter));
			this.DataTypetextBox = new System.Windows.Forms.TextBox();
			this.DataTypeSelecterShowbtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// DataTypetextBox
			// 
			this.DataTypetextBox.AccessibleDescription = ((string)(resources.GetObject("DataTypetextBox.AccessibleDescription")));
			this.DataTypetextBox.AccessibleName = ((string)(resources.GetObject("DataTypetextBox.AccessibleName")));
			this.DataTypetextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypetextBox.Anchor")));
			this.DataTypetextBox.AutoSize = ((bool)(resources.GetObject("DataTypetextBox.AutoSize")));
			this.DataTypetextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataTypetextBox.BackgroundImage")));
			this.DataTypetextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypetextBox.Dock")));
			this.DataTypetextBox.Enabled = ((bool)(resources.GetObject("DataTypetextBox.Enabled")));
			this.DataTypetextBox.Font = ((System.Drawing.Font)(resources.GetObject("DataTypetextBox.Font")));
			this.DataTypetextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypetextBox.ImeMode")));
			this.DataTypetextBox.Location = ((System.Drawing.Point)(resources.GetObject("DataTypetextBox.Location")));
			this.DataTypetextBox.MaxLength = ((int)(resources.GetObject("DataTypetextBox.MaxLength")));
			this.DataTypetextBox.Multiline = ((bool)(resources.GetObject("DataTypetextBox.Multiline")));
			this.DataTypetextBox.Name = "DataTypetextBox";
			this.DataTypetextBox.PasswordChar = ((char)(resources.GetObject("DataTypetextBox.PasswordChar")));
			this.DataTypetextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypetextBox.RightToLeft")));
			this.DataTypetextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("DataTypetextBox.ScrollBars")));
			this.DataTypetextBox.Size = ((System.Drawing.Size)(resources.GetObject("DataTypetextBox.Size")));
			this.DataTypetextBox.TabIndex = ((int)(resources.GetObject("DataTypetextBox.TabIndex")));
			this.DataTypetextBox.Text = resources.GetString("DataTypetextBox.Text");
			this.DataTypetextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DataTypetextBox.TextAlign")));
			this.DataTypetextBox.Visible = ((bool)(resources.GetObject("DataTypetextBox.Visible")));
			this.DataTypetextBox.WordWrap = ((bool)(resources.GetObject("DataTypetextBox.WordWrap")));
			this.DataTypetextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataTypetextBox_KeyDown);
			this.DataTypetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataTypetextBox_KeyPress);
			this.DataTypetextBox.TextChanged += new System.EventHandler(this.DataTypetextBox_TextChanged);
			// 
			// DataTypeSelecterShowbtn
			// 
			this.DataTypeSelecterShowbtn.AccessibleDescription = ((string)(resources.GetObject("DataTypeSelecterShowbtn.AccessibleDescription")));
			this.DataTypeSelecterShowbtn.AccessibleName = ((string)(resources.GetObject("DataTypeSelecterShowbtn.AccessibleName")));
			this.DataTypeSelecterShowbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypeSelecterShowbtn.Anchor")));
			this.DataTypeSelecterShowbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataTypeSelecterShowbtn.BackgroundImage")));
			this.DataTypeSelecterShowbtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypeSelecterShowbtn.Dock")));
			this.DataTypeSelecterShowbtn.Enabled = ((bool)(resources.GetObject("DataTypeSelecterShowbtn.Enabled")));
			this.DataTypeSelecterShowbtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DataTypeSelecterShowbtn.FlatStyle")));
			this.DataTypeSelecterShowbtn.Font = ((System.Drawing.Font)(resources.GetObject("DataTypeSelecterShowbtn.Font")));
			this.DataTypeSelecterShowbtn.Image = ((System.Drawing.Image)(resources.GetObject("DataTypeSelecterShowbtn.Image")));
			this.DataTypeSelecterShowbtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeSelecterShowbtn.ImageAlign")));
			this.DataTypeSelecterShowbtn.ImageIndex = ((int)(resources.GetObject("DataTypeSelecterShowbtn.ImageIndex")));
			this.DataTypeSelecterShowbtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypeSelecterShowbtn.ImeMode")));
			this.DataTypeSelecterShowbtn.Location = ((System.Drawing.Point)(resources.GetObject("DataTypeSelecterShowbtn.Location")));
			this.DataTypeSelecterShowbtn.Name = "DataTypeSelecterShowbtn";
			this.DataTypeSelecterShowbtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypeSelecterShowbtn.RightToLeft")));
			this.DataTypeSelecterShowbtn.Size = ((System.Drawing.Size)(resources.GetObject("DataTypeSelecterShowbtn.Size")));
			this.DataTypeSelecterShowbtn.TabIndex = ((int)(resources.GetObject("DataTypeSelecterShowbtn.TabIndex")));
			this.DataTypeSelecterShowbtn.Text = resources.GetString("DataTypeSelecterShowbtn.Text");
			this.DataTypeSelecterShowbtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeSelecterShowbtn.TextAlign")));
			this.DataTypeSelecterShowbtn.Visible = ((bool)(resources.GetObject("DataTypeSelecterShowbtn.Visible")));
			this.DataTypeSelecterShowbtn.Click += new System.EventHandler(this.DataTypeSelecterShowbtn_Click);
			// 
			// DataTypeSelecter
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.DataTypeSelecterShowbtn);
			this.Controls.Add(this.DataTypetextBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DataTypeSelecter";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		public void InitializeString()
		{
			DataTypeSelecterShowbtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ShowDataType");
		
		}
		public void InitializeControls()
		{
		}
		public void InitializeDataBindings()
		{
		}

		private void DataTypeSelecterShowbtn_Click(object sender, System.EventArgs e)
		{
			APSTTools.Symbol.Controls.DataTypeSelector dateTypeSelect = new APSTTools.Symbol.Controls.DataTypeSelector();
			dateTypeSelect.CanNullSet = false;

			//名前あて
			dateTypeSelect.SetText(APSTTools.Symbol.SymbolManager.GetDataTypeNameList());

			//位置決定
			dateTypeSelect.Location =  this.PointToScreen(new Point(this.Right, this.Top));

			dateTypeSelect.ShowDialog(this);
			if(dateTypeSelect.DialogResult != DialogResult.Cancel)
			{
				// The selected DataType serves as an index into the dialog's entries, the same
				// index the DeviceType setter uses into the name list.
				DataTypetextBox.Text = dateTypeSelect[(int)dateTypeSelect.DataType].Text;

				if(this.OnChangeDeviceType != null)
				{
					OnChangeDeviceType(this, (tagDeviceTypeEnum)dateTypeSelect.DataType);
				}
			}

			// Disposed only after the result and the selected entry have been read.
			dateTypeSelect.Dispose();
		}

		private void DataTypetextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			System.Windows.Forms.Keys key = e.KeyCode;
			// Tab stays unhandled so focus can still leave the box; every other key is marked
			// handled, and KeyPress cancels any character input.
			if (key == Keys.Tab)
			{
				e.Handled = false;
				return;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void DataTypetextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;				//KeyPressを取り消し
		}

		private void DataTypetextBox_TextChanged(object sender, System.EventArgs e)
		{
			string[] dataTypeNames = APSTTools.Symbol.SymbolManager.GetDataTypeNameList();
			// The search starts at index 1, so the name at index 0 never raises the event; a name
			// listed twice raises it once per match.
			for(int i = 1;i <= dataTypeNames.GetUpperBound(0); i++ )
			{
				if(DataTypetextBox.Text == dataTypeNames[i])
				{
					if(this.DataTypeTextEdited != null)
					{
						DataTypeTextEdited(sender, new SendValueEventArgs(i));
					}
				}
			}
		}
	
		private void SetGroupTextBox()
		{
			// Created on the first GroupDataTypeSet, hidden, with the data type box's location and
			// size so it can stand in for it.
			GroupTextBox = new TextBox();
			GroupTextBox.Text = "Group";
			GroupTextBox.Location = this.DataTypetextBox.Location;
			GroupTextBox.Size = this.DataTypetextBox.Size;
			GroupTextBox.Visible = false;
			this.Controls.Add(GroupTextBox);
		}

		public void GroupDataTypeSet()
		{
			if(GroupTextBox == null)
				SetGroupTextBox();

			if(GroupTextBox.Visible == false)
			{
				this.DataTypetextBox.Visible = false;
				this.GroupTextBox.Visible = true;
			}
		}

		public void GroupDataTypeRemove()
		{
			if(GroupTextBox != null)
			{
				if(GroupTextBox.Visible)
				{
					this.DataTypetextBox.Visible = true;
					this.GroupTextBox.Visible = false;
				}
			}
		}

		public tagDeviceTypeEnum DeviceType
		{
			set
			{
				string[] strDTypeName = APSTTools.Symbol.SymbolManager.GetDataTypeNameList();
				// A value beyond the name list's upper bound throws when indexing the array.
				DataTypetextBox.Text = strDTypeName[(int)value];
			}
			get
			{
				string[] dataTypeNames = APSTTools.Symbol.SymbolManager.GetDataTypeNameList();
				for(int i = 1;i <= dataTypeNames.GetUpperBound(0); i++ )
				{
					if(DataTypetextBox.Text == dataTypeNames[i])
					{
						return (tagDeviceTypeEnum)i;
					}
				}
				// Returned when the text matches no name from index 1 up, for example when it is
				// empty.
				return (tagDeviceTypeEnum)2;
			}
		}
		public event ChangeDeviceType OnChangeDeviceType;
		public event SendValueEventHandler DataTypeTextEdited;
	}
}
