/*
 * A modal dialog that lets the user name an .xls, .xlsx or .xlsm workbook and a sheet-qualified
 * cell range, and hands them back to the caller through FileName and SheetAndCell. The sheet and
 * cell boxes are enabled only while the file name box holds text; each change to that text re-runs
 * the enabling logic. The reference button starts Excel through COM, opens the workbook, and lets
 * the user pick a range with Excel's input box. The address Excel returns is stripped down to
 * "Sheet!Range" form before it is stored. OK validates only the file extension before closing with
 * DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using VeldaLor.Interface;
using VeldaLor.UtilStr;
using VeldaLor.Util;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	///	Selectxlscell の概要の説明です。
	///	プリミティブコンポーネントです。
	///	  SetDialogStateByFileName              xlsﾌｧｲﾙ名が入った事に伴いｺﾝﾎﾟｰﾈﾝﾄ状態を変更
	///   CheckExcelFileName                     Excelﾌｧｲﾙが存在するか判定
	///	  button_OK_Click					     OKﾎﾞﾀﾝが押された時
	///	  xlsFileRefBtn_Click					 ﾌｧｲﾙ選択が押された時
	///   xlsFileNameTextBox_TextChanged         ﾌｧｲﾙ名に文字が入った時
	///	</summary>
	public class Selectxlscell : System.Windows.Forms.Form ,IVeldaLorDialogInit
	{
		private System.Windows.Forms.Label xlsFileNameLabel;
		private System.Windows.Forms.TextBox xlsFileNameTextBox;
		private System.Windows.Forms.Button xlsFileRefBtn;
		/// <summary>
		/// Opened by xlsFileRefBtn_Click; its Filter from resources is replaced in
		/// InitializeString.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog SelectxlsFileDlg;
		private System.Windows.Forms.Label SheetNameLabel;
		private System.Windows.Forms.Button SheetRefBtn;
		private System.Windows.Forms.TextBox SheetNameTextBox;
		private System.Windows.Forms.TextBox CellRangeTextBox;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Label ReplaceStringAttentionLabel1;
		private System.Windows.Forms.Label ReplaceStringAttentionLabel2;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		

		//外部からこのダイアログを開き，値を受け渡し可能にするための
		//ﾌﾟﾛﾊﾟﾃｨ群．
		//xlsファイル名
		public string FileName
		{
			set
			{
				// Assigning Text raises TextChanged, so setting FileName from outside also
				// re-enables or disables the sheet and cell controls.
				this.xlsFileNameTextBox.Text = value;
			}
			get
			{
				return this.xlsFileNameTextBox.Text;
			}
		}

		
		//シート名+セル結合文字
		public string SheetAndCell
		{
			set
			{
			
				// Splits at the last '!', so for "Sheet1!$A$1:$B$2" the sheet box gets "Sheet1"
				// and the cell box gets "$A$1:$B$2"; a value without '!' leaves both boxes
				// unchanged.
				string sheetAndCell = value;	//argを退避

				//セル領域文字列中の'!'を探す
				//(LastIndexOfは見つからなかったら-1を返す)
				int splitPosition = sheetAndCell.LastIndexOf('!');

				//'!'が見つからなかったら,、中断
				if (splitPosition == -1)
				{
					return;
				}

				//シート名，セル欄を分割し，必要項目へｾｯﾄ
				try
				{
					this.SheetNameTextBox.Text = sheetAndCell.Substring(0, splitPosition);
					this.CellRangeTextBox.Text = sheetAndCell.Substring(splitPosition+1);
				}
				catch (ArgumentOutOfRangeException excp)
				{
					MessageBox.Show(excp.ToString());
				}


			}
			get
			{
				// The '!' is always inserted, so two empty boxes yield "!".
				return this.SheetNameTextBox.Text + "!" + this.CellRangeTextBox.Text;

			}
		}




		//辞書用文言
		private static string EXTENTION_COMMA = ".";
		/// <summary>
		/// Lowercase extensions accepted by CheckExcelFileName; prefixing the period constant gives
		/// the bare names ".xls", ".xlsx" and ".xlsm" that it rejects.
		/// </summary>
		private static string EXTENTION_XLS = "xls";
		private static string EXTENTION_XLSX = "xlsx";
		private static string EXTENTION_XLSM = "xlsm";


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Selectxlscell()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// InitializeString must follow InitializeComponent because it overwrites the
			// resource-loaded captions on controls created there. InitializeControls then sets the
			// enabled state for whatever file name text exists at that point.
			InitializeString();
			InitializeControls();  //コントロールの状態を初期化する
		
		}

		
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls are released by
			// base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}



		#region Windows Form Designer で生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Selectxlscell));
			this.xlsFileNameLabel = new System.Windows.Forms.Label();
			this.xlsFileNameTextBox = new System.Windows.Forms.TextBox();
			this.xlsFileRefBtn = new System.Windows.Forms.Button();
			this.SelectxlsFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.SheetNameLabel = new System.Windows.Forms.Label();
			this.SheetRefBtn = new System.Windows.Forms.Button();
			this.SheetNameTextBox = new System.Windows.Forms.TextBox();
			this.CellRangeTextBox = new System.Windows.Forms.TextBox();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.ReplaceStringAttentionLabel1 = new System.Windows.Forms.Label();
			this.ReplaceStringAttentionLabel2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// xlsFileNameLabel
			// 
			this.xlsFileNameLabel.AccessibleDescription = resources.GetString("xlsFileNameLabel.AccessibleDescription");
			this.xlsFileNameLabel.AccessibleName = resources.GetString("xlsFileNameLabel.AccessibleName");
			this.xlsFileNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileNameLabel.Anchor")));
			this.xlsFileNameLabel.AutoSize = ((bool)(resources.GetObject("xlsFileNameLabel.AutoSize")));
			this.xlsFileNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileNameLabel.Dock")));
			this.xlsFileNameLabel.Enabled = ((bool)(resources.GetObject("xlsFileNameLabel.Enabled")));
			this.xlsFileNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileNameLabel.Font")));
			this.xlsFileNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("xlsFileNameLabel.Image")));
			this.xlsFileNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileNameLabel.ImageAlign")));
			this.xlsFileNameLabel.ImageIndex = ((int)(resources.GetObject("xlsFileNameLabel.ImageIndex")));
			this.xlsFileNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileNameLabel.ImeMode")));
			this.xlsFileNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileNameLabel.Location")));
			this.xlsFileNameLabel.Name = "xlsFileNameLabel";
			this.xlsFileNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileNameLabel.RightToLeft")));
			this.xlsFileNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileNameLabel.Size")));
			this.xlsFileNameLabel.TabIndex = ((int)(resources.GetObject("xlsFileNameLabel.TabIndex")));
			this.xlsFileNameLabel.Text = resources.GetString("xlsFileNameLabel.Text");
			this.xlsFileNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileNameLabel.TextAlign")));
			this.xlsFileNameLabel.Visible = ((bool)(resources.GetObject("xlsFileNameLabel.Visible")));
			// 
			// xlsFileNameTextBox
			// 
			this.xlsFileNameTextBox.AccessibleDescription = resources.GetString("xlsFileNameTextBox.AccessibleDescription");
			this.xlsFileNameTextBox.AccessibleName = resources.GetString("xlsFileNameTextBox.AccessibleName");
			this.xlsFileNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileNameTextBox.Anchor")));
			this.xlsFileNameTextBox.AutoSize = ((bool)(resources.GetObject("xlsFileNameTextBox.AutoSize")));
			this.xlsFileNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xlsFileNameTextBox.BackgroundImage")));
			this.xlsFileNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileNameTextBox.Dock")));
			this.xlsFileNameTextBox.Enabled = ((bool)(resources.GetObject("xlsFileNameTextBox.Enabled")));
			this.xlsFileNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileNameTextBox.Font")));
			this.xlsFileNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileNameTextBox.ImeMode")));
			this.xlsFileNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileNameTextBox.Location")));
			this.xlsFileNameTextBox.MaxLength = ((int)(resources.GetObject("xlsFileNameTextBox.MaxLength")));
			this.xlsFileNameTextBox.Multiline = ((bool)(resources.GetObject("xlsFileNameTextBox.Multiline")));
			this.xlsFileNameTextBox.Name = "xlsFileNameTextBox";
			this.xlsFileNameTextBox.PasswordChar = ((char)(resources.GetObject("xlsFileNameTextBox.PasswordChar")));
			this.xlsFileNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileNameTextBox.RightToLeft")));
			this.xlsFileNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("xlsFileNameTextBox.ScrollBars")));
			this.xlsFileNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileNameTextBox.Size")));
			this.xlsFileNameTextBox.TabIndex = ((int)(resources.GetObject("xlsFileNameTextBox.TabIndex")));
			this.xlsFileNameTextBox.Text = resources.GetString("xlsFileNameTextBox.Text");
			this.xlsFileNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("xlsFileNameTextBox.TextAlign")));
			this.xlsFileNameTextBox.Visible = ((bool)(resources.GetObject("xlsFileNameTextBox.Visible")));
			this.xlsFileNameTextBox.WordWrap = ((bool)(resources.GetObject("xlsFileNameTextBox.WordWrap")));
			this.xlsFileNameTextBox.TextChanged += new System.EventHandler(this.xlsFileNameTextBox_TextChanged);
			// 
			// xlsFileRefBtn
			// 
			this.xlsFileRefBtn.AccessibleDescription = resources.GetString("xlsFileRefBtn.AccessibleDescription");
			this.xlsFileRefBtn.AccessibleName = resources.GetString("xlsFileRefBtn.AccessibleName");
			this.xlsFileRefBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("xlsFileRefBtn.Anchor")));
			this.xlsFileRefBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("xlsFileRefBtn.BackgroundImage")));
			this.xlsFileRefBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("xlsFileRefBtn.Dock")));
			this.xlsFileRefBtn.Enabled = ((bool)(resources.GetObject("xlsFileRefBtn.Enabled")));
			this.xlsFileRefBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("xlsFileRefBtn.FlatStyle")));
			this.xlsFileRefBtn.Font = ((System.Drawing.Font)(resources.GetObject("xlsFileRefBtn.Font")));
			this.xlsFileRefBtn.Image = ((System.Drawing.Image)(resources.GetObject("xlsFileRefBtn.Image")));
			this.xlsFileRefBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileRefBtn.ImageAlign")));
			this.xlsFileRefBtn.ImageIndex = ((int)(resources.GetObject("xlsFileRefBtn.ImageIndex")));
			this.xlsFileRefBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("xlsFileRefBtn.ImeMode")));
			this.xlsFileRefBtn.Location = ((System.Drawing.Point)(resources.GetObject("xlsFileRefBtn.Location")));
			this.xlsFileRefBtn.Name = "xlsFileRefBtn";
			this.xlsFileRefBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("xlsFileRefBtn.RightToLeft")));
			this.xlsFileRefBtn.Size = ((System.Drawing.Size)(resources.GetObject("xlsFileRefBtn.Size")));
			this.xlsFileRefBtn.TabIndex = ((int)(resources.GetObject("xlsFileRefBtn.TabIndex")));
			this.xlsFileRefBtn.Text = resources.GetString("xlsFileRefBtn.Text");
			this.xlsFileRefBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("xlsFileRefBtn.TextAlign")));
			this.xlsFileRefBtn.Visible = ((bool)(resources.GetObject("xlsFileRefBtn.Visible")));
			this.xlsFileRefBtn.Click += new System.EventHandler(this.xlsFileRefBtn_Click);
			// 
			// SelectxlsFileDlg
			// 
			this.SelectxlsFileDlg.DefaultExt = "xls";
			this.SelectxlsFileDlg.Filter = resources.GetString("SelectxlsFileDlg.Filter");
			this.SelectxlsFileDlg.ShowReadOnly = true;
			this.SelectxlsFileDlg.Title = resources.GetString("SelectxlsFileDlg.Title");
			// 
			// SheetNameLabel
			// 
			this.SheetNameLabel.AccessibleDescription = resources.GetString("SheetNameLabel.AccessibleDescription");
			this.SheetNameLabel.AccessibleName = resources.GetString("SheetNameLabel.AccessibleName");
			this.SheetNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetNameLabel.Anchor")));
			this.SheetNameLabel.AutoSize = ((bool)(resources.GetObject("SheetNameLabel.AutoSize")));
			this.SheetNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetNameLabel.Dock")));
			this.SheetNameLabel.Enabled = ((bool)(resources.GetObject("SheetNameLabel.Enabled")));
			this.SheetNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("SheetNameLabel.Font")));
			this.SheetNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("SheetNameLabel.Image")));
			this.SheetNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetNameLabel.ImageAlign")));
			this.SheetNameLabel.ImageIndex = ((int)(resources.GetObject("SheetNameLabel.ImageIndex")));
			this.SheetNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetNameLabel.ImeMode")));
			this.SheetNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("SheetNameLabel.Location")));
			this.SheetNameLabel.Name = "SheetNameLabel";
			this.SheetNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetNameLabel.RightToLeft")));
			this.SheetNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("SheetNameLabel.Size")));
			this.SheetNameLabel.TabIndex = ((int)(resources.GetObject("SheetNameLabel.TabIndex")));
			this.SheetNameLabel.Text = resources.GetString("SheetNameLabel.Text");
			this.SheetNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetNameLabel.TextAlign")));
			this.SheetNameLabel.Visible = ((bool)(resources.GetObject("SheetNameLabel.Visible")));
			// 
			// SheetRefBtn
			// 
			this.SheetRefBtn.AccessibleDescription = resources.GetString("SheetRefBtn.AccessibleDescription");
			this.SheetRefBtn.AccessibleName = resources.GetString("SheetRefBtn.AccessibleName");
			this.SheetRefBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetRefBtn.Anchor")));
			this.SheetRefBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SheetRefBtn.BackgroundImage")));
			this.SheetRefBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetRefBtn.Dock")));
			this.SheetRefBtn.Enabled = ((bool)(resources.GetObject("SheetRefBtn.Enabled")));
			this.SheetRefBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SheetRefBtn.FlatStyle")));
			this.SheetRefBtn.Font = ((System.Drawing.Font)(resources.GetObject("SheetRefBtn.Font")));
			this.SheetRefBtn.Image = ((System.Drawing.Image)(resources.GetObject("SheetRefBtn.Image")));
			this.SheetRefBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetRefBtn.ImageAlign")));
			this.SheetRefBtn.ImageIndex = ((int)(resources.GetObject("SheetRefBtn.ImageIndex")));
			this.SheetRefBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetRefBtn.ImeMode")));
			this.SheetRefBtn.Location = ((System.Drawing.Point)(resources.GetObject("SheetRefBtn.Location")));
			this.SheetRefBtn.Name = "SheetRefBtn";
			this.SheetRefBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetRefBtn.RightToLeft")));
			this.SheetRefBtn.Size = ((System.Drawing.Size)(resources.GetObject("SheetRefBtn.Size")));
			this.SheetRefBtn.TabIndex = ((int)(resources.GetObject("SheetRefBtn.TabIndex")));
			this.SheetRefBtn.Text = resources.GetString("SheetRefBtn.Text");
			this.SheetRefBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SheetRefBtn.TextAlign")));
			this.SheetRefBtn.Visible = ((bool)(resources.GetObject("SheetRefBtn.Visible")));
			this.SheetRefBtn.Click += new System.EventHandler(this.SheetRefBtn_Click);
			// 
			// SheetNameTextBox
			// 
			this.SheetNameTextBox.AccessibleDescription = resources.GetString("SheetNameTextBox.AccessibleDescription");
			this.SheetNameTextBox.AccessibleName = resources.GetString("SheetNameTextBox.AccessibleName");
			this.SheetNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SheetNameTextBox.Anchor")));
			this.SheetNameTextBox.AutoSize = ((bool)(resources.GetObject("SheetNameTextBox.AutoSize")));
			this.SheetNameTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SheetNameTextBox.BackgroundImage")));
			this.SheetNameTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SheetNameTextBox.Dock")));
			this.SheetNameTextBox.Enabled = ((bool)(resources.GetObject("SheetNameTextBox.Enabled")));
			this.SheetNameTextBox.Font = ((System.Drawing.Font)(resources.GetObject("SheetNameTextBox.Font")));
			this.SheetNameTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SheetNameTextBox.ImeMode")));
			this.SheetNameTextBox.Location = ((System.Drawing.Point)(resources.GetObject("SheetNameTextBox.Location")));
			this.SheetNameTextBox.MaxLength = ((int)(resources.GetObject("SheetNameTextBox.MaxLength")));
			this.SheetNameTextBox.Multiline = ((bool)(resources.GetObject("SheetNameTextBox.Multiline")));
			this.SheetNameTextBox.Name = "SheetNameTextBox";
			this.SheetNameTextBox.PasswordChar = ((char)(resources.GetObject("SheetNameTextBox.PasswordChar")));
			this.SheetNameTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SheetNameTextBox.RightToLeft")));
			this.SheetNameTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("SheetNameTextBox.ScrollBars")));
			this.SheetNameTextBox.Size = ((System.Drawing.Size)(resources.GetObject("SheetNameTextBox.Size")));
			this.SheetNameTextBox.TabIndex = ((int)(resources.GetObject("SheetNameTextBox.TabIndex")));
			this.SheetNameTextBox.Text = resources.GetString("SheetNameTextBox.Text");
			this.SheetNameTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("SheetNameTextBox.TextAlign")));
			this.SheetNameTextBox.Visible = ((bool)(resources.GetObject("SheetNameTextBox.Visible")));
			this.SheetNameTextBox.WordWrap = ((bool)(resources.GetObject("SheetNameTextBox.WordWrap")));
			// 
			// CellRangeTextBox
			// 
			this.CellRangeTextBox.AccessibleDescription = resources.GetString("CellRangeTextBox.AccessibleDescription");
			this.CellRangeTextBox.AccessibleName = resources.GetString("CellRangeTextBox.AccessibleName");
			this.CellRangeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeTextBox.Anchor")));
			this.CellRangeTextBox.AutoSize = ((bool)(resources.GetObject("CellRangeTextBox.AutoSize")));
			this.CellRangeTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeTextBox.BackgroundImage")));
			this.CellRangeTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeTextBox.Dock")));
			this.CellRangeTextBox.Enabled = ((bool)(resources.GetObject("CellRangeTextBox.Enabled")));
			this.CellRangeTextBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeTextBox.Font")));
			this.CellRangeTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeTextBox.ImeMode")));
			this.CellRangeTextBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeTextBox.Location")));
			this.CellRangeTextBox.MaxLength = ((int)(resources.GetObject("CellRangeTextBox.MaxLength")));
			this.CellRangeTextBox.Multiline = ((bool)(resources.GetObject("CellRangeTextBox.Multiline")));
			this.CellRangeTextBox.Name = "CellRangeTextBox";
			this.CellRangeTextBox.PasswordChar = ((char)(resources.GetObject("CellRangeTextBox.PasswordChar")));
			this.CellRangeTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeTextBox.RightToLeft")));
			this.CellRangeTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("CellRangeTextBox.ScrollBars")));
			this.CellRangeTextBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeTextBox.Size")));
			this.CellRangeTextBox.TabIndex = ((int)(resources.GetObject("CellRangeTextBox.TabIndex")));
			this.CellRangeTextBox.Text = resources.GetString("CellRangeTextBox.Text");
			this.CellRangeTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("CellRangeTextBox.TextAlign")));
			this.CellRangeTextBox.Visible = ((bool)(resources.GetObject("CellRangeTextBox.Visible")));
			this.CellRangeTextBox.WordWrap = ((bool)(resources.GetObject("CellRangeTextBox.WordWrap")));
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = resources.GetString("button_OK.AccessibleDescription");
			this.button_OK.AccessibleName = resources.GetString("button_OK.AccessibleName");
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
			this.button_Cancel.AccessibleDescription = resources.GetString("button_Cancel.AccessibleDescription");
			this.button_Cancel.AccessibleName = resources.GetString("button_Cancel.AccessibleName");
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
			// ReplaceStringAttentionLabel1
			// 
			this.ReplaceStringAttentionLabel1.AccessibleDescription = resources.GetString("ReplaceStringAttentionLabel1.AccessibleDescription");
			this.ReplaceStringAttentionLabel1.AccessibleName = resources.GetString("ReplaceStringAttentionLabel1.AccessibleName");
			this.ReplaceStringAttentionLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReplaceStringAttentionLabel1.Anchor")));
			this.ReplaceStringAttentionLabel1.AutoSize = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.AutoSize")));
			this.ReplaceStringAttentionLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReplaceStringAttentionLabel1.Dock")));
			this.ReplaceStringAttentionLabel1.Enabled = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.Enabled")));
			this.ReplaceStringAttentionLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ReplaceStringAttentionLabel1.Font")));
			this.ReplaceStringAttentionLabel1.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceStringAttentionLabel1.Image")));
			this.ReplaceStringAttentionLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel1.ImageAlign")));
			this.ReplaceStringAttentionLabel1.ImageIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel1.ImageIndex")));
			this.ReplaceStringAttentionLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReplaceStringAttentionLabel1.ImeMode")));
			this.ReplaceStringAttentionLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ReplaceStringAttentionLabel1.Location")));
			this.ReplaceStringAttentionLabel1.Name = "ReplaceStringAttentionLabel1";
			this.ReplaceStringAttentionLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReplaceStringAttentionLabel1.RightToLeft")));
			this.ReplaceStringAttentionLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ReplaceStringAttentionLabel1.Size")));
			this.ReplaceStringAttentionLabel1.TabIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel1.TabIndex")));
			this.ReplaceStringAttentionLabel1.Text = resources.GetString("ReplaceStringAttentionLabel1.Text");
			this.ReplaceStringAttentionLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel1.TextAlign")));
			this.ReplaceStringAttentionLabel1.Visible = ((bool)(resources.GetObject("ReplaceStringAttentionLabel1.Visible")));
			// 
			// ReplaceStringAttentionLabel2
			// 
			this.ReplaceStringAttentionLabel2.AccessibleDescription = resources.GetString("ReplaceStringAttentionLabel2.AccessibleDescription");
			this.ReplaceStringAttentionLabel2.AccessibleName = resources.GetString("ReplaceStringAttentionLabel2.AccessibleName");
			this.ReplaceStringAttentionLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ReplaceStringAttentionLabel2.Anchor")));
			this.ReplaceStringAttentionLabel2.AutoSize = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.AutoSize")));
			this.ReplaceStringAttentionLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ReplaceStringAttentionLabel2.Dock")));
			this.ReplaceStringAttentionLabel2.Enabled = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.Enabled")));
			this.ReplaceStringAttentionLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ReplaceStringAttentionLabel2.Font")));
			this.ReplaceStringAttentionLabel2.Image = ((System.Drawing.Image)(resources.GetObject("ReplaceStringAttentionLabel2.Image")));
			this.ReplaceStringAttentionLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel2.ImageAlign")));
			this.ReplaceStringAttentionLabel2.ImageIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel2.ImageIndex")));
			this.ReplaceStringAttentionLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ReplaceStringAttentionLabel2.ImeMode")));
			this.ReplaceStringAttentionLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ReplaceStringAttentionLabel2.Location")));
			this.ReplaceStringAttentionLabel2.Name = "ReplaceStringAttentionLabel2";
			this.ReplaceStringAttentionLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ReplaceStringAttentionLabel2.RightToLeft")));
			this.ReplaceStringAttentionLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ReplaceStringAttentionLabel2.Size")));
			this.ReplaceStringAttentionLabel2.TabIndex = ((int)(resources.GetObject("ReplaceStringAttentionLabel2.TabIndex")));
			this.ReplaceStringAttentionLabel2.Text = resources.GetString("ReplaceStringAttentionLabel2.Text");
			this.ReplaceStringAttentionLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ReplaceStringAttentionLabel2.TextAlign")));
			this.ReplaceStringAttentionLabel2.Visible = ((bool)(resources.GetObject("ReplaceStringAttentionLabel2.Visible")));
			// 
			// Selectxlscell
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.ReplaceStringAttentionLabel1);
			this.Controls.Add(this.ReplaceStringAttentionLabel2);
			this.Controls.Add(this.xlsFileRefBtn);
			this.Controls.Add(this.xlsFileNameTextBox);
			this.Controls.Add(this.SheetNameTextBox);
			this.Controls.Add(this.CellRangeTextBox);
			this.Controls.Add(this.xlsFileNameLabel);
			this.Controls.Add(this.SheetNameLabel);
			this.Controls.Add(this.SheetRefBtn);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Selectxlscell";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		//国際化で使う文字列の初期化
		public void InitializeString()
		{
			// Every caption set here replaces the value loaded from the form's resources. Both
			// reference buttons read the same key, so they always show the same label.
			this.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Control.ReplaceStringSetupTitle");
			this.xlsFileNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsFileName");
			this.SheetNameLabel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Sheet");
			this.ReplaceStringAttentionLabel1.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ReplaceStringSetupAttention1");
			this.ReplaceStringAttentionLabel2.Text = RemoteStringManager.GetString("VeldaLor.Dialog.ReplaceStringSetupAttention2");
			this.xlsFileRefBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsRefButton");
			this.SheetRefBtn.Text = RemoteStringManager.GetString("VeldaLor.Dialog.xlsRefButton");
			this.SelectxlsFileDlg.Filter = RemoteStringManager.GetString("VeldaLor.Dialog.xlsFileFilter");
			this.button_OK.Text = RemoteStringManager.GetString("VeldaLor.Dialog.OK");
			this.button_Cancel.Text = RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");
			
		}

		//ｺﾝﾎﾟｰﾈﾝﾄ状態を初期化
		public void InitializeControls()
		{
			//xlsﾌｧｲﾙ名が空かどうか判定し，それに見合うｺﾝﾎﾟｰﾈﾝﾄ状態にする
			SetDialogStateByFileName();
		}





		//データバインドの初期化
		public void InitializeDataBindings()
		{}


		//OKボタンが押された時のイベントハンドラ
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			//エクセルファイルのﾁｪｯｸ/検証
			if( CheckExcelFileName(this.xlsFileNameTextBox.Text, false) )
			{
				// Reached only when the extension check passes; existence is not checked here
				// (false), so a path that does not exist still closes the dialog with OK. On
				// failure CheckExcelFileName has already shown the warning and the dialog stays
				// open.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		//Cancelボタンが押された時のイベントハンドラ
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// button_Cancel has DialogResult.Cancel set in the designer, so closing here returns
			// Cancel to the caller.
			this.Close();

		}


		//refﾎﾞﾀﾝが押された時のイベントハンドラ
		private void xlsFileRefBtn_Click(object sender, System.EventArgs e)
		{
			//ﾀﾞｲｱﾛｸﾞ表示
			this.SelectxlsFileDlg.ShowDialog(this);

			//ﾀﾞｲｱﾛｸﾞから取り出した文字列を表示
			this.xlsFileNameTextBox.Text = this.SelectxlsFileDlg.FileName;
		}


		//ファイル名に文字が入力されたら起動するイベント
		private void xlsFileNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			//xlsﾌｧｲﾙ名が空かどうか判定し，それに見合うｺﾝﾎﾟｰﾈﾝﾄ状態にする
			SetDialogStateByFileName();
		}
		
		
		//xls名に文字が入っているいないによって使用不可にする文字列
		private void SetDialogStateByFileName()
		{
			// Any non-empty text, even spaces, enables the sheet label, sheet box, sheet reference
			// button and cell range box; empty text disables all four.
			bool stateSwitcher = false;

			if(this.xlsFileNameTextBox.Text.Length != 0)
			{
				stateSwitcher = true;
			}

			this.SheetNameLabel.Enabled = stateSwitcher;
			this.SheetNameTextBox.Enabled = stateSwitcher;
			this.SheetRefBtn.Enabled = stateSwitcher;
			this.CellRangeTextBox.Enabled = stateSwitcher;

		}

		//エクセルファイル名が存在するか,拡張子の有無,正しいかを判定/検証する
		private bool CheckExcelFileName(string strExcelFileName)
		{
			// The one-argument overload also requires the file to exist; SheetRefBtn_Click uses it
			// because Excel must open the file.
			return CheckExcelFileName(strExcelFileName, true);
		}

		private bool CheckExcelFileName(string strExcelFileName, bool isExistingChek)
		{
			// Stays true unless a check fails. A missing file and a bad extension produce the same
			// single warning, shown before returning.
			bool blCheckflag = true;	//エクセルファイルかどうかのフラグ

			//エクセルファイルが存在するか判定
			if (isExistingChek)
			{
				if ( !System.IO.File.Exists(strExcelFileName) )
				{
					blCheckflag = false;
				}
			}

			//拡張子が正しくなければfalse
			string extentionStr = StrConverterUtils.ToLowerCase(MySubStringUtils.MySubString(strExcelFileName, EXTENTION_COMMA, -1));
			// Takes the text after the last backslash, or the whole string when there is none (-1
			// + 1 = 0). It is used to reject a name such as "C:\dir\.xls", which has a valid
			// extension but no base name.
			string simpleFileName = StrConverterUtils.ToLowerCase(strExcelFileName.Substring(strExcelFileName.LastIndexOf(@"\")+ 1));

			// The extension comparison is case-insensitive because both sides are lowercase, so
			// "Book.XLSX" passes.
			if (extentionStr != EXTENTION_XLS && extentionStr != EXTENTION_XLSX && extentionStr != EXTENTION_XLSM)
			{
				blCheckflag = false;
			}
			else if (simpleFileName == EXTENTION_COMMA+EXTENTION_XLS || simpleFileName == EXTENTION_COMMA+EXTENTION_XLSX || simpleFileName == EXTENTION_COMMA+EXTENTION_XLSM)
			{
				blCheckflag= false;
			}


			//ファイルが存在しない場合や,拡張子が違った場合は，警告を表示する
			if (!blCheckflag)
			{
				MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotExcelFile"),
								RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"),
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return blCheckflag;
		}


		//シート名,コピーするString取得ボタンのイベントハンドラ
		private void SheetRefBtn_Click(object sender, System.EventArgs e)
		{
			string strFilePath = this.xlsFileNameTextBox.Text;

			// Fails with a warning, and without starting Excel, when the file is missing or has
			// the wrong extension.
			if (CheckExcelFileName(strFilePath))
			{
			
				// The dialog is disabled and minimized while Excel is in use. Both states are
				// restored after the finally block, and also in the catch block before its message
				// box.
				this.Enabled = false;
				this.WindowState = System.Windows.Forms.FormWindowState.Minimized;

				XL2000.ApplicationClass objApplication = null;
				XL2000.Workbooks objBooks = null;
				XL2000.Workbook objBook = null;
				XL2000.Range objSelectedRange = null;

				object selectedObj = null;

				try
				{
					//Excelｱﾌﾟﾘｹｰｼｮﾝのｲﾝｽﾀﾝｽを生成
					objApplication = new XL2000.ApplicationClass();
					// Excel must be visible so the user can interact with its input box.
					objApplication.Visible = true;

					//Bookｵﾌﾞｼﾞｪｸﾄを取得
					objBooks = objApplication.Workbooks;

					//Bookを開く（読み取る）	
					objBook = objBooks.Open(strFilePath,	//ファイル名
						System.Type.Missing,	//更新の表記
						System.Type.Missing,	//rw保護
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing,
						System.Type.Missing);


					//Excelでセル範囲を選択させる
					selectedObj = objApplication.InputBox(RemoteStringManager.GetString("VeldaLor.ProxyWithSelectRegionDialog.IndicateCellPrompt"),
						RemoteStringManager.GetString("VeldaLor.ProxyWithSelectRegionDialog.IndicateCellTitle"),
						System.Type.Missing, System.Type.Missing, System.Type.Missing, 
						System.Type.Missing, System.Type.Missing, 
						8);	//Type=8 (Range)


					//取り出した情報の処理
					if (selectedObj is XL2000.Range)
					{
						// Type 8 makes InputBox return a Range; when the user cancels it returns a
						// non-Range value, which takes the else branch.
						objSelectedRange = (XL2000.Range)selectedObj;
						// The external form qualifies the address with workbook and sheet, for
						// example "[Book1.xls]Sheet1!$A$1:$B$2", and the lines below reduce it.
						string rangeString = objSelectedRange.get_Address(true, true,
							XL2000.XlReferenceStyle.xlA1,
							true,
							false);

						//正しい領域指定データかどうかを検証
						if (ValidateRangeString(rangeString))
						{
							// When validation fails, nothing is copied into the sheet and cell
							// boxes.
							string sheetNameAndCell = rangeString;

							//[abc.xls]のうち, [abc.xls]ファイル名を抜き取る。見つからない場合は抜き取らない
							int exclBlacketHeadPosition = rangeString.IndexOf("[");
							int exclBlacketEndPosition = rangeString.IndexOf("]");
							if (exclBlacketHeadPosition != -1 && exclBlacketEndPosition != -1)
							{							
								// Removes the bracketed workbook part including both brackets:
								// "'[Book1.xls]My Sheet'!$A$1" becomes "'My Sheet'!$A$1".
								sheetNameAndCell = rangeString.Remove(exclBlacketHeadPosition, exclBlacketEndPosition-exclBlacketHeadPosition+1);
							}
						
							//"'"で囲まれていたら、外す
							int sheetEndKeyPosition = sheetNameAndCell.LastIndexOf("!");	 
							// Quoted sheet names lose the opening quote and the quote just before
							// the last '!': "'My Sheet'!$A$1" becomes "My Sheet!$A$1". The later
							// Remove runs first so the earlier index stays valid.
							if (sheetNameAndCell.Substring(0, 1) == "'" && sheetNameAndCell.Substring(sheetEndKeyPosition-1, 1) == "'")
							{
								sheetNameAndCell = sheetNameAndCell.Remove(sheetEndKeyPosition-1, 1).Remove(0, 1);
							}

							// An apostrophe inside a sheet name appears doubled in the address, so
							// "Bob''s!$A$1" becomes "Bob's!$A$1".
							sheetNameAndCell = sheetNameAndCell.Replace("''", "'");	//''を'にしてGetRangeできるようにする


							//データをｾｯﾄ
							SheetAndCell = sheetNameAndCell;
						}

					}
					else
					{
						selectedObj = null;
					}




				}
				catch (System.Exception)
				{
					//Excel操作部分の失敗の場合
					if (objApplication != null)
					{
						objApplication.Visible = false;
					}
					this.WindowState = System.Windows.Forms.FormWindowState.Normal;
					this.Enabled = true;
					MessageBox.Show(RemoteStringManager.GetString("VeldaLor.CannotExcelFile"), RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				finally
				{
					// selectedObj and objSelectedRange refer to the same Range, so it is released
					// once and both are cleared; this keeps the next block from releasing it
					// again.
					if (selectedObj is XL2000.Range)
					{
						if (selectedObj != null)
						{
							Marshal.ReleaseComObject(selectedObj);
							selectedObj = null;
							objSelectedRange = null;
						}
					}
					if (objSelectedRange != null)
					{
						Marshal.ReleaseComObject(objSelectedRange);
						objSelectedRange = null;
					}

					// Objects are released in reverse order of acquisition. Close(false) discards
					// any changes to the workbook.
					if (objBook != null)
					{
						//Excelのfileを保存せずに閉じる	
						try
						{
							// Wrapping Close and Quit in try/finally means ReleaseComObject still
							// runs if the COM call throws.
							objBook.Close(false, 
								System.Type.Missing,	//fileName
								System.Type.Missing);	//Local
						}
						finally
						{
							Marshal.ReleaseComObject(objBook);
							objBook = null;
						}

					}


					if (objBooks != null)
					{
						Marshal.ReleaseComObject(objBooks);
						objBooks = null;
					}


					if (objApplication != null)
					{
						//Excelの動作を終了する
						try
						{
							objApplication.Quit();

						}
						finally
						{
							Marshal.ReleaseComObject(objApplication);
							objApplication = null;	
						}

					}

				}
	

				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.Enabled = true;
			}

		}
		
		private bool ValidateRangeString(string range)
		{
			// Matches when any run of 1 to 31 characters, none of which is : \ / ? * [ or ], is
			// followed by '!' and at least one '$', digit or lowercase letter. The match is
			// unanchored, so a '$' directly after '!' is enough.
			string rangeRegularExpression = @"[^:\\\/\?\*\[\]]{1,31}![$0-9a-z]+";
			return (Regex.IsMatch(range, rangeRegularExpression));

		}



	}
}
