/*
 * Serves as the base dialog that exchanges data with its caller through two parameter tables.
 * SetParameter stores the caller's hashtable as the received table. Every way of closing (OK,
 * Cancel, the close box, a cell-range pick, a new-item button) then fills the response table with
 * the dialog class entry, a DIALOG_RTN code and, except for cancel, the data written by
 * SaveDataToParameterTable; the caller reads the results with GetResponseParameter and
 * GetDialogReturn. A private flag records whether a return code was set, so the Closing handler
 * fills in a cancel only when no other path did.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.UtilStr;
using VeldaLor.Util;
using VeldaLor.CommonIF;
using VeldaLor.Interface;

using System.Runtime.InteropServices;

namespace VeldaLor {

	/// <summary>
	/// Summary description for RBasicForm.
	/// </summary>
	public class RBasicForm : System.Windows.Forms.Form, ICellRangeCtrl, IDialogState, IVeldaLorDialogDataExchange
	{
		private const int  MAXFLASHCOUNT = 65535;
		/// <summary>
		/// Becomes true at the first SetDialogRetrun and is never reset; RBasicForm_Closing checks
		/// it.
		/// </summary>
		private bool m_bIsSetReturnParam = false;
		protected int	ActivePageIndex;
		protected ParameterTable	paramter_table = new ParameterTable();
		protected ParameterTable response_table = new ParameterTable();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		protected System.Windows.Forms.Button	button_OK;
		protected System.Windows.Forms.Button	button_Cancel;
		protected string ActivePageCtrlName;

		public RBasicForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These run after InitializeComponent, so they replace the button texts loaded from
			// resources.
			button_OK.Text = RemoteStringManager.GetString("VeldaLor.Dialog.OK");
			button_Cancel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");
			this.Closing += new CancelEventHandler(this.RBasicForm_Closing);

		}

		/// <summary>
		/// Copies the dialog class entry from the received table into the response; every close
		/// path calls this first.
		/// </summary>
		protected void ReturnParameterSetUp()
		{
			System.Object	o = paramter_table.data_table[ICBProxyStub.DialogClassName];

			//returned ParameterTable SetUp if there is no change
			//here assume that this method is always called
			response_table.AddParameter(ICBProxyStub.DialogClassName, o);
		}

		protected void SetDialogRetrun(int dialong_rtn)
		{
			response_table.AddParameter(ICBProxyStub.DialogRtn,dialong_rtn);
			m_bIsSetReturnParam = true;
		}

		public DIALOG_RTN GetDialogReturn()
		{
			return (DIALOG_RTN)response_table.GetSystemInt32(ICBProxyStub.DialogRtn);
		}


		#region "EXCEL state revert"
		//前のステート(Excelの出力データ削除とかオプションの変更とか)
		protected virtual int RevertPreviousState()
		{
			return VeldaLorErrMgr.VeldaLorOK;
		}
		#endregion
		#region "parameter IF"
		public virtual void SetParameter(System.Collections.Hashtable recv_parameter_table)
		{
			if(recv_parameter_table == null)
				VeldaLorErrMgr.ErrShowThrow("VeldaLor.CriticalError",VeldaLorErrMgr.VeldaLorNG ,RemoteStringManager.GetString("VeldaLor.InvalidOCXTable"));

			//
			//Anyway there is no change we replace the table 
			//This can be easy error reason, we must carefully developed when we need to change the table
			//
			
			paramter_table.data_table = recv_parameter_table;
		}

		public System.Collections.Hashtable GetResponseParameter()
		{
			return response_table.data_table;
		}
		#endregion

		#region "Event handler"
		/// <summary>
		/// Records OK, then lets the subclass save into the response; OnOK and Close are reached
		/// only if saving does not throw.
		/// </summary>
		void button_OK_Click(object sender, System.EventArgs e)
		{
			ReturnParameterSetUp();
			SetDialogRetrun((int)DIALOG_RTN.RTN_OK);

			try
			{
				// The base version returns NG without throwing, and the return value is ignored.
				// Only an VeldaLorException from an override keeps the dialog open.
				SaveDataToParameterTable(response_table);
			}

			catch (VeldaLorException dlg_err)
			{
				MessageBox.Show(dlg_err.Message);
				this.DialogResult = DialogResult.None;
				// The flag stays true, so if the user later closes through the close box, the
				// Closing handler keeps RTN_ERROR instead of writing a cancel.
				SetDialogRetrun((int)DIALOG_RTN.RTN_ERROR);
				return;
			}
			OnOK();
			this.Close();
		}
		void button_Cancel_Click(object sender, System.EventArgs e)
		{
			ReturnParameterSetUp();
			// Reassigning the response to a Clone of the received table drops anything written to
			// it earlier, including the entry added just above.
			response_table = (ParameterTable)paramter_table.Clone();
			SetDialogRetrun((int)DIALOG_RTN.RTN_CANCEL);
			OnCancel();
			this.Close();
		}

		private void RBasicForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Reached only when no path set a return code, as with the close box; it then does
			// what Cancel does, minus the Close call.
			if(m_bIsSetReturnParam == false)
			{
				ReturnParameterSetUp();
				response_table = (ParameterTable)paramter_table.Clone();
				SetDialogRetrun((int)DIALOG_RTN.RTN_CANCEL);
				OnCancel();
			}
		}

		private void RBasicForm_Load(object sender, System.EventArgs e)
		{
			//タスクバーフラッシュ
			W32Adapter.FLASHWINFO	f_info;

			f_info = new W32Adapter.FLASHWINFO();
			// Win32 requires cbSize to hold the structure size; FLASHW_ALL with FLASHW_TIMERNOFG
			// flashes the caption and the taskbar button until the window comes to the foreground.
			f_info.cbSize = (uint)Marshal.SizeOf(f_info);
			f_info.hwnd = this.Handle;
			//Flash the window
			f_info.uCount = MAXFLASHCOUNT;
			f_info.dwFlags = W32Adapter.FLASHW_ALL|W32Adapter.FLASHW_TIMERNOFG;
			W32Adapter.FlashWindowEx(ref f_info); 

		}
		#endregion

		#region "virtual Event method"
		//nothing to do on this class
		virtual protected void OnOK()
		{

		}

		virtual protected void OnCancel()
		{

		}

		//when push new create button
		virtual protected void CloseDialogForCreateNewBtn(string btnName)
		{
			// Follows the same order as the cell-range path: class entry, return code, current
			// page name and index (as a string), saved data, then the button name; a throw from
			// the save skips Close.
			ReturnParameterSetUp();

			SetDialogRetrun((int)DIALOG_RTN.RTN_ADD_TRIGGERBTN);

			response_table.AddParameter(ICBProxyStub.DialogCurrentPage, ActivePageName);

			response_table.AddParameter(ICBProxyStub.DialogCurrentPageIndex, ActicePageNumber.ToString());

			SaveDataToParameterTable(response_table);
			response_table.AddParameter(ICBProxyStub.NewButtonName, btnName);
			this.Close();
		}

		#endregion

		#region "ICellRangeCtrl interface"
		/// <summary>
		/// Writes to the response table, while GetCellRangeParameter reads the received one, so the
		/// getter keeps returning the value the caller sent.
		/// </summary>
		public void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			response_table.AddParameter(iCellRangeSelectCtrl.DataKey, CellRange);
		}

		public string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			return paramter_table.GetString(iCellRangeSelectCtrl.DataKey);
		}
		#endregion
		#region " IDialogState"

		public string ActiveControlName
		{
			get
			{
				return "";
			}
		}

		public int ActicePageNumber
		{
			get
			{
				return ActivePageIndex;
			}
		}

		public string ActivePageName
		{
			get
			{
				return ActivePageCtrlName;
			}
		}
	
		public DIALOG_RTN DialogState
		{
			get
			{
				return GetDialogReturn();
			}
		}

		public void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			ReturnParameterSetUp();
			SetDialogRetrun((int)DIALOG_RTN.RTN_RANGE);

			response_table.AddParameter(ICBProxyStub.DialogCurrentPage, ActivePageName);

			response_table.AddParameter(ICBProxyStub.DialogCurrentPageIndex, ActicePageNumber.ToString());

			SaveDataToParameterTable(response_table);
			// The shared cell range entry holds the DataKey of the given selector control.
			response_table.AddParameter(IOCXBasic.SharedCellRange, iCellRangeSelectCtrl.DataKey);

			this.Close();
		}
		#endregion
		#region "IVeldaLorDialogDataExchange"
		/// <summary>
		/// Base versions do nothing and return NG.
		/// </summary>
		public virtual int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			return VeldaLorErrMgr.VeldaLorNG;
		}

		public virtual int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			return VeldaLorErrMgr.VeldaLorNG;
		}
		#endregion


		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RBasicForm));
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = ((string)(resources.GetObject("button_OK.AccessibleDescription")));
			this.button_OK.AccessibleName = ((string)(resources.GetObject("button_OK.AccessibleName")));
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_OK.Anchor")));
			this.button_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_OK.BackgroundImage")));
			this.button_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_OK.Dock")));
			this.button_OK.Enabled = ((bool)(resources.GetObject("button_OK.Enabled")));
			this.button_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_OK.FlatStyle")));
			this.button_OK.Font = ((System.Drawing.Font)(resources.GetObject("button_OK.Font")));
			this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
			this.button_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.ImageAlign")));
			this.button_OK.ImageIndex = ((int)(resources.GetObject("button_OK.ImageIndex")));
			this.button_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_OK.ImeMode")));
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_OK.RightToLeft")));
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			this.button_OK.TabIndex = ((int)(resources.GetObject("button_OK.TabIndex")));
			this.button_OK.Text = resources.GetString("button_OK.Text");
			this.button_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.TextAlign")));
			this.button_OK.Visible = ((bool)(resources.GetObject("button_OK.Visible")));
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = ((string)(resources.GetObject("button_Cancel.AccessibleDescription")));
			this.button_Cancel.AccessibleName = ((string)(resources.GetObject("button_Cancel.AccessibleName")));
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_Cancel.Anchor")));
			this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_Cancel.Dock")));
			this.button_Cancel.Enabled = ((bool)(resources.GetObject("button_Cancel.Enabled")));
			this.button_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_Cancel.FlatStyle")));
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((int)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((int)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((bool)(resources.GetObject("button_Cancel.Visible")));
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// RBasicForm
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "RBasicForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.RBasicForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
