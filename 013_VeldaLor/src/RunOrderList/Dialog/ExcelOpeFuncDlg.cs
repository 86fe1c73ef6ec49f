/*
 * Implements a modal WinForms dialog where the user picks one Excel operation and edits its
 * inputs. The choice is encoded as a single string. btn_OK_Click builds that string from the
 * checked radio button and the text boxes, runs the matching character checks, and returns OK only
 * when they pass. Setting ForcusString with a previously saved string goes the other way:
 * InitSetting splits it on RunOrderListCommon.ROL_VALUE_SEPARATOR and restores the radios and
 * boxes. The CheckedChanged handlers enable only the inputs the chosen operation uses, and
 * FileName_Changed keeps the export file extension in step with the CSV/HTML choice.
 */
namespace VeldaLor.RunOrderList.Dialog
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	using UtilStr  = VeldaLor.UtilStr.RemoteStringManager;
	using UtilUtil = VeldaLor.Util.MySubStringUtils;
	using StrUtil  = VeldaLor.Util.StrConverterUtils;
	using VeldaLor.Interface;

	/// <summary>
	/// Excel操作機能設定ダイアログ
	/// </summary>
	public class ExcelOpeFuncDlg : Form ,IVeldaLorDialogInit
	{
    private System.Windows.Forms.Button btn_OK;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.TextBox txt_SheetName;
    private System.Windows.Forms.Label lbl_SheetName;
    private System.Windows.Forms.RadioButton rdo_KaiSheet;
    private System.Windows.Forms.RadioButton rdo_SheetPrint;
    private System.Windows.Forms.RadioButton rdo_NewBook;
    private System.Windows.Forms.RadioButton rdo_BookDisp;
    private System.Windows.Forms.RadioButton rdo_BookNoDisp;
    private System.Windows.Forms.RadioButton rdo_BookPrint;
    private System.Windows.Forms.RadioButton rdo_Export;
    private System.Windows.Forms.RadioButton rdo_Macro;
    private System.Windows.Forms.RadioButton rdo_ExcelClose;
    private System.Windows.Forms.RadioButton rdo_Csv;
    private System.Windows.Forms.RadioButton rdo_Html;
    private System.Windows.Forms.Button btn_Init;
    private System.Windows.Forms.Button btn_Folder;
    private System.Windows.Forms.TextBox txt_Macro;
    private System.Windows.Forms.Label lbl_FileName;
    private System.Windows.Forms.Label lbl_ExportFolder;
    private System.Windows.Forms.Label lbl_ExportType;
    private System.Windows.Forms.Label lbl_Action;
    private System.Windows.Forms.TextBox txt_FileName;
    private System.Windows.Forms.TextBox txt_ExportFolder;
    private System.Windows.Forms.Panel pnl_Export;

		/// <summary>
		/// Column type passed to the constructor; it is read only by InitializeControls, where the
		/// value 4 disables two of the book-level operations.
		/// </summary>
		private int			m_intColumnType;
 
		// 改行のCSVファイル名拡張子初期値
		private static string COMMA = ".";
		private static string EXT_CSV = "csv"; 
		/// <summary>
		/// Static initializers run in textual order, so COMMA must stay declared above this line;
		/// otherwise it would still be null here and the value would be "csv" instead of ".csv".
		/// </summary>
		private static string EXT_CSV_WITH_COMMA = COMMA + EXT_CSV; 
 
		// 改行のHtmlファイル名拡張子初期値
		private static string EXT_HTM = "htm"; 
		private static string EXT_HTM_WITH_COMMA = COMMA + EXT_HTM; 

		// シート名フィールド初期値
		private static string INIT_SHEET = "sheet1"; 

		// フォルダ名フィールド初期値
		private static string INIT_FOLDERBTN = "...";
		/// <summary>
		/// Default export name used by the reset button and by InitializeString; the ".csv" or
		/// ".htm" extension is appended at those call sites, not stored here.
		/// </summary>
		private static string INIT_FILENAME = "Report_%Y%M%D%n"; 

		// ファイル名フィールドに存在してはいけない文字リスト
		private static ArrayList ALIST_NOSAVE_FILE = 
			new ArrayList(new string[] {"'",	// 先頭文字にある場合NGだが、今回は先頭文字も加える(でないと式をそのまま記入するため)
										"=",	// 同上
										"+",	// 同上
										"-",	// 同上
										"/",	//  先頭文字と２つ目以降の文字ででも使用不可
										"\\",	// 同上
										"|"});	// 先頭文字にある場合NGだが、今回は先頭文字も加える(ダブルクォートのような空白があるため)

		// フォルダ名フィールドに存在してはいけない文字リスト
		private static ArrayList ALIST_NOSAVE_FOLDER = 
			new ArrayList(new string[] {"'",	// 先頭文字にある場合NGだが、今回は先頭文字も加える(でないと式をそのまま記入するため)
										"=",	// 同上
										"+",	// 同上
										"-",	// 同上
										".",	//  先頭文字と２つ目以降の文字ででも使用不可
										"/",	//  先頭文字と２つ目以降の文字ででも使用不可
										"|"});	// 先頭文字にある場合NGだが、今回は先頭文字も加える(ダブルクォートのような空白があるため)

		// シート名フィールドに存在してはいけない文字リスト
		private static ArrayList ALIST_NOSAVE_SHEET = 
			new ArrayList(new string[] {"'",	// 先頭文字にある場合NGだが、今回は先頭文字も加える(でないと式をそのまま記入するため)
										"=",	// 同上
										"+",	// 同上
										"-",	// 同上
										".",	//  先頭文字と２つ目以降の文字ででも使用不可
										"/",	//  先頭文字と２つ目以降の文字ででも使用不可
										"\\",	//  先頭文字と２つ目以降の文字ででも使用不可
										"|"});	// 先頭文字にある場合NGだが、今回は先頭文字も加える(ダブルクォートのような空白があるため)

		// マクロファイル名フィールドに存在してはいけない文字リスト
		private static ArrayList MACRO_NOSAVE_SHEET = 
			new ArrayList(new string[] {"'",	// 先頭文字にある場合NGだが、今回は先頭文字も加える(でないと式をそのまま記入するため)
										"=",	// 同上
										"+",	// 同上
										"-",	// 同上
										".",	// 同上(拡張子を付けたくない)
										"/",	//  先頭文字と２つ目以降の文字ででも使用不可
										"\\",	//  先頭文字と２つ目以降の文字ででも使用不可(拡張子を付けたくない)
										"|"});	// 先頭文字にある場合NGだが、今回は先頭文字も加える(ダブルクォートのような空白があるため)

		// Excel操作機能項目選択値
		private string m_strExcelSelect = "";


    /// <summary>
    /// Stays null because no designer component is added to it, so the null check in Dispose skips
    /// it.
    /// </summary>
    private System.ComponentModel.Container components = null;

		public ExcelOpeFuncDlg(int intColumnType)
		{
			//
			// Required for Windows Form Designer support
			//
  	    InitializeComponent();

			// Must be assigned before InitializeControls runs, because that method reads it.
			m_intColumnType = intColumnType;

			// Runs after InitializeComponent so the localized texts and defaults replace the text
			// values loaded from the form resources.
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
		}

		/// <summary>
		/// Clean up any resources being used.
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
			// Runs whether or not disposing is true, so the base Form releases its own handles in
			// both paths.
			base.Dispose( disposing );
		}

		#region プロパティ

		/// <summary>
		/// Excel操作機能項目選択値取得設定メソッド
		/// </summary>
		public string ForcusString 
		{ 
			// Holds the encoded operation string; after a successful OK it has the form "#Name",
			// optionally followed by separator-joined fields.
			get{ return m_strExcelSelect; }
			set{ 
				m_strExcelSelect = value;
				// The value "excel" is stored without being parsed, so the dialog keeps its
				// default selection; any other value is parsed by InitSetting. A null value would
				// throw here, so callers must pass a string.
				if(!m_strExcelSelect.Equals("excel"))
				{
					InitSetting();
				}
			}
		}

		#endregion

		#region Dialog Generate code

		/// <summary>
		/// Loads layout and properties from the form's resource file and wires the events. Sheet
		/// radios go to rdo_Sheet_CheckedChanged; NewBook, BookDisp, BookNoDisp, BookPrint and
		/// ExcelClose go to rdo_Book_CheckedChanged. The CSV/HTML radios and the file-name box's
		/// Leave event all go to FileName_Changed.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExcelOpeFuncDlg));
      this.btn_OK = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.rdo_KaiSheet = new System.Windows.Forms.RadioButton();
      this.rdo_SheetPrint = new System.Windows.Forms.RadioButton();
      this.rdo_NewBook = new System.Windows.Forms.RadioButton();
      this.rdo_BookDisp = new System.Windows.Forms.RadioButton();
      this.rdo_BookNoDisp = new System.Windows.Forms.RadioButton();
      this.rdo_BookPrint = new System.Windows.Forms.RadioButton();
      this.rdo_Export = new System.Windows.Forms.RadioButton();
      this.rdo_Macro = new System.Windows.Forms.RadioButton();
      this.rdo_ExcelClose = new System.Windows.Forms.RadioButton();
      this.txt_SheetName = new System.Windows.Forms.TextBox();
      this.lbl_SheetName = new System.Windows.Forms.Label();
      this.txt_Macro = new System.Windows.Forms.TextBox();
      this.lbl_FileName = new System.Windows.Forms.Label();
      this.lbl_ExportFolder = new System.Windows.Forms.Label();
      this.lbl_ExportType = new System.Windows.Forms.Label();
      this.pnl_Export = new System.Windows.Forms.Panel();
      this.lbl_Action = new System.Windows.Forms.Label();
      this.rdo_Html = new System.Windows.Forms.RadioButton();
      this.rdo_Csv = new System.Windows.Forms.RadioButton();
      this.txt_FileName = new System.Windows.Forms.TextBox();
      this.txt_ExportFolder = new System.Windows.Forms.TextBox();
      this.btn_Init = new System.Windows.Forms.Button();
      this.btn_Folder = new System.Windows.Forms.Button();
      this.pnl_Export.SuspendLayout();
      this.SuspendLayout();
      // 
      // btn_OK
      // 
      this.btn_OK.AccessibleDescription = resources.GetString("btn_OK.AccessibleDescription");
      this.btn_OK.AccessibleName = resources.GetString("btn_OK.AccessibleName");
      this.btn_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_OK.Anchor")));
      this.btn_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_OK.BackgroundImage")));
      this.btn_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_OK.Dock")));
      this.btn_OK.Enabled = ((bool)(resources.GetObject("btn_OK.Enabled")));
      this.btn_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_OK.FlatStyle")));
      this.btn_OK.Font = ((System.Drawing.Font)(resources.GetObject("btn_OK.Font")));
      this.btn_OK.Image = ((System.Drawing.Image)(resources.GetObject("btn_OK.Image")));
      this.btn_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.ImageAlign")));
      this.btn_OK.ImageIndex = ((int)(resources.GetObject("btn_OK.ImageIndex")));
      this.btn_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_OK.ImeMode")));
      this.btn_OK.Location = ((System.Drawing.Point)(resources.GetObject("btn_OK.Location")));
      this.btn_OK.Name = "btn_OK";
      this.btn_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_OK.RightToLeft")));
      this.btn_OK.Size = ((System.Drawing.Size)(resources.GetObject("btn_OK.Size")));
      this.btn_OK.TabIndex = ((int)(resources.GetObject("btn_OK.TabIndex")));
      this.btn_OK.Text = resources.GetString("btn_OK.Text");
      this.btn_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_OK.TextAlign")));
      this.btn_OK.Visible = ((bool)(resources.GetObject("btn_OK.Visible")));
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.AccessibleDescription = resources.GetString("btn_Cancel.AccessibleDescription");
      this.btn_Cancel.AccessibleName = resources.GetString("btn_Cancel.AccessibleName");
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Cancel.Anchor")));
      this.btn_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.BackgroundImage")));
      this.btn_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Cancel.Dock")));
      this.btn_Cancel.Enabled = ((bool)(resources.GetObject("btn_Cancel.Enabled")));
      this.btn_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Cancel.FlatStyle")));
      this.btn_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("btn_Cancel.Font")));
      this.btn_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("btn_Cancel.Image")));
      this.btn_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.ImageAlign")));
      this.btn_Cancel.ImageIndex = ((int)(resources.GetObject("btn_Cancel.ImageIndex")));
      this.btn_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Cancel.ImeMode")));
      this.btn_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("btn_Cancel.Location")));
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Cancel.RightToLeft")));
      this.btn_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("btn_Cancel.Size")));
      this.btn_Cancel.TabIndex = ((int)(resources.GetObject("btn_Cancel.TabIndex")));
      this.btn_Cancel.Text = resources.GetString("btn_Cancel.Text");
      this.btn_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Cancel.TextAlign")));
      this.btn_Cancel.Visible = ((bool)(resources.GetObject("btn_Cancel.Visible")));
      this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
      // 
      // rdo_KaiSheet
      // 
      this.rdo_KaiSheet.AccessibleDescription = resources.GetString("rdo_KaiSheet.AccessibleDescription");
      this.rdo_KaiSheet.AccessibleName = resources.GetString("rdo_KaiSheet.AccessibleName");
      this.rdo_KaiSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_KaiSheet.Anchor")));
      this.rdo_KaiSheet.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_KaiSheet.Appearance")));
      this.rdo_KaiSheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_KaiSheet.BackgroundImage")));
      this.rdo_KaiSheet.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_KaiSheet.CheckAlign")));
      this.rdo_KaiSheet.Checked = true;
      this.rdo_KaiSheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_KaiSheet.Dock")));
      this.rdo_KaiSheet.Enabled = ((bool)(resources.GetObject("rdo_KaiSheet.Enabled")));
      this.rdo_KaiSheet.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_KaiSheet.FlatStyle")));
      this.rdo_KaiSheet.Font = ((System.Drawing.Font)(resources.GetObject("rdo_KaiSheet.Font")));
      this.rdo_KaiSheet.Image = ((System.Drawing.Image)(resources.GetObject("rdo_KaiSheet.Image")));
      this.rdo_KaiSheet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_KaiSheet.ImageAlign")));
      this.rdo_KaiSheet.ImageIndex = ((int)(resources.GetObject("rdo_KaiSheet.ImageIndex")));
      this.rdo_KaiSheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_KaiSheet.ImeMode")));
      this.rdo_KaiSheet.Location = ((System.Drawing.Point)(resources.GetObject("rdo_KaiSheet.Location")));
      this.rdo_KaiSheet.Name = "rdo_KaiSheet";
      this.rdo_KaiSheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_KaiSheet.RightToLeft")));
      this.rdo_KaiSheet.Size = ((System.Drawing.Size)(resources.GetObject("rdo_KaiSheet.Size")));
      this.rdo_KaiSheet.TabIndex = ((int)(resources.GetObject("rdo_KaiSheet.TabIndex")));
      this.rdo_KaiSheet.TabStop = true;
      this.rdo_KaiSheet.Text = resources.GetString("rdo_KaiSheet.Text");
      this.rdo_KaiSheet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_KaiSheet.TextAlign")));
      this.rdo_KaiSheet.Visible = ((bool)(resources.GetObject("rdo_KaiSheet.Visible")));
      this.rdo_KaiSheet.CheckedChanged += new System.EventHandler(this.rdo_Sheet_CheckedChanged);
      // 
      // rdo_SheetPrint
      // 
      this.rdo_SheetPrint.AccessibleDescription = resources.GetString("rdo_SheetPrint.AccessibleDescription");
      this.rdo_SheetPrint.AccessibleName = resources.GetString("rdo_SheetPrint.AccessibleName");
      this.rdo_SheetPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_SheetPrint.Anchor")));
      this.rdo_SheetPrint.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_SheetPrint.Appearance")));
      this.rdo_SheetPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_SheetPrint.BackgroundImage")));
      this.rdo_SheetPrint.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_SheetPrint.CheckAlign")));
      this.rdo_SheetPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_SheetPrint.Dock")));
      this.rdo_SheetPrint.Enabled = ((bool)(resources.GetObject("rdo_SheetPrint.Enabled")));
      this.rdo_SheetPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_SheetPrint.FlatStyle")));
      this.rdo_SheetPrint.Font = ((System.Drawing.Font)(resources.GetObject("rdo_SheetPrint.Font")));
      this.rdo_SheetPrint.Image = ((System.Drawing.Image)(resources.GetObject("rdo_SheetPrint.Image")));
      this.rdo_SheetPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_SheetPrint.ImageAlign")));
      this.rdo_SheetPrint.ImageIndex = ((int)(resources.GetObject("rdo_SheetPrint.ImageIndex")));
      this.rdo_SheetPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_SheetPrint.ImeMode")));
      this.rdo_SheetPrint.Location = ((System.Drawing.Point)(resources.GetObject("rdo_SheetPrint.Location")));
      this.rdo_SheetPrint.Name = "rdo_SheetPrint";
      this.rdo_SheetPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_SheetPrint.RightToLeft")));
      this.rdo_SheetPrint.Size = ((System.Drawing.Size)(resources.GetObject("rdo_SheetPrint.Size")));
      this.rdo_SheetPrint.TabIndex = ((int)(resources.GetObject("rdo_SheetPrint.TabIndex")));
      this.rdo_SheetPrint.Text = resources.GetString("rdo_SheetPrint.Text");
      this.rdo_SheetPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_SheetPrint.TextAlign")));
      this.rdo_SheetPrint.Visible = ((bool)(resources.GetObject("rdo_SheetPrint.Visible")));
      this.rdo_SheetPrint.CheckedChanged += new System.EventHandler(this.rdo_Sheet_CheckedChanged);
      // 
      // rdo_NewBook
      // 
      this.rdo_NewBook.AccessibleDescription = resources.GetString("rdo_NewBook.AccessibleDescription");
      this.rdo_NewBook.AccessibleName = resources.GetString("rdo_NewBook.AccessibleName");
      this.rdo_NewBook.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_NewBook.Anchor")));
      this.rdo_NewBook.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_NewBook.Appearance")));
      this.rdo_NewBook.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_NewBook.BackgroundImage")));
      this.rdo_NewBook.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_NewBook.CheckAlign")));
      this.rdo_NewBook.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_NewBook.Dock")));
      this.rdo_NewBook.Enabled = ((bool)(resources.GetObject("rdo_NewBook.Enabled")));
      this.rdo_NewBook.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_NewBook.FlatStyle")));
      this.rdo_NewBook.Font = ((System.Drawing.Font)(resources.GetObject("rdo_NewBook.Font")));
      this.rdo_NewBook.Image = ((System.Drawing.Image)(resources.GetObject("rdo_NewBook.Image")));
      this.rdo_NewBook.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_NewBook.ImageAlign")));
      this.rdo_NewBook.ImageIndex = ((int)(resources.GetObject("rdo_NewBook.ImageIndex")));
      this.rdo_NewBook.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_NewBook.ImeMode")));
      this.rdo_NewBook.Location = ((System.Drawing.Point)(resources.GetObject("rdo_NewBook.Location")));
      this.rdo_NewBook.Name = "rdo_NewBook";
      this.rdo_NewBook.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_NewBook.RightToLeft")));
      this.rdo_NewBook.Size = ((System.Drawing.Size)(resources.GetObject("rdo_NewBook.Size")));
      this.rdo_NewBook.TabIndex = ((int)(resources.GetObject("rdo_NewBook.TabIndex")));
      this.rdo_NewBook.Text = resources.GetString("rdo_NewBook.Text");
      this.rdo_NewBook.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_NewBook.TextAlign")));
      this.rdo_NewBook.Visible = ((bool)(resources.GetObject("rdo_NewBook.Visible")));
      this.rdo_NewBook.CheckedChanged += new System.EventHandler(this.rdo_Book_CheckedChanged);
      // 
      // rdo_BookDisp
      // 
      this.rdo_BookDisp.AccessibleDescription = resources.GetString("rdo_BookDisp.AccessibleDescription");
      this.rdo_BookDisp.AccessibleName = resources.GetString("rdo_BookDisp.AccessibleName");
      this.rdo_BookDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_BookDisp.Anchor")));
      this.rdo_BookDisp.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_BookDisp.Appearance")));
      this.rdo_BookDisp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_BookDisp.BackgroundImage")));
      this.rdo_BookDisp.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookDisp.CheckAlign")));
      this.rdo_BookDisp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_BookDisp.Dock")));
      this.rdo_BookDisp.Enabled = ((bool)(resources.GetObject("rdo_BookDisp.Enabled")));
      this.rdo_BookDisp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_BookDisp.FlatStyle")));
      this.rdo_BookDisp.Font = ((System.Drawing.Font)(resources.GetObject("rdo_BookDisp.Font")));
      this.rdo_BookDisp.Image = ((System.Drawing.Image)(resources.GetObject("rdo_BookDisp.Image")));
      this.rdo_BookDisp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookDisp.ImageAlign")));
      this.rdo_BookDisp.ImageIndex = ((int)(resources.GetObject("rdo_BookDisp.ImageIndex")));
      this.rdo_BookDisp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_BookDisp.ImeMode")));
      this.rdo_BookDisp.Location = ((System.Drawing.Point)(resources.GetObject("rdo_BookDisp.Location")));
      this.rdo_BookDisp.Name = "rdo_BookDisp";
      this.rdo_BookDisp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_BookDisp.RightToLeft")));
      this.rdo_BookDisp.Size = ((System.Drawing.Size)(resources.GetObject("rdo_BookDisp.Size")));
      this.rdo_BookDisp.TabIndex = ((int)(resources.GetObject("rdo_BookDisp.TabIndex")));
      this.rdo_BookDisp.Text = resources.GetString("rdo_BookDisp.Text");
      this.rdo_BookDisp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookDisp.TextAlign")));
      this.rdo_BookDisp.Visible = ((bool)(resources.GetObject("rdo_BookDisp.Visible")));
      this.rdo_BookDisp.CheckedChanged += new System.EventHandler(this.rdo_Book_CheckedChanged);
      // 
      // rdo_BookNoDisp
      // 
      this.rdo_BookNoDisp.AccessibleDescription = resources.GetString("rdo_BookNoDisp.AccessibleDescription");
      this.rdo_BookNoDisp.AccessibleName = resources.GetString("rdo_BookNoDisp.AccessibleName");
      this.rdo_BookNoDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_BookNoDisp.Anchor")));
      this.rdo_BookNoDisp.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_BookNoDisp.Appearance")));
      this.rdo_BookNoDisp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_BookNoDisp.BackgroundImage")));
      this.rdo_BookNoDisp.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookNoDisp.CheckAlign")));
      this.rdo_BookNoDisp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_BookNoDisp.Dock")));
      this.rdo_BookNoDisp.Enabled = ((bool)(resources.GetObject("rdo_BookNoDisp.Enabled")));
      this.rdo_BookNoDisp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_BookNoDisp.FlatStyle")));
      this.rdo_BookNoDisp.Font = ((System.Drawing.Font)(resources.GetObject("rdo_BookNoDisp.Font")));
      this.rdo_BookNoDisp.Image = ((System.Drawing.Image)(resources.GetObject("rdo_BookNoDisp.Image")));
      this.rdo_BookNoDisp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookNoDisp.ImageAlign")));
      this.rdo_BookNoDisp.ImageIndex = ((int)(resources.GetObject("rdo_BookNoDisp.ImageIndex")));
      this.rdo_BookNoDisp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_BookNoDisp.ImeMode")));
      this.rdo_BookNoDisp.Location = ((System.Drawing.Point)(resources.GetObject("rdo_BookNoDisp.Location")));
      this.rdo_BookNoDisp.Name = "rdo_BookNoDisp";
      this.rdo_BookNoDisp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_BookNoDisp.RightToLeft")));
      this.rdo_BookNoDisp.Size = ((System.Drawing.Size)(resources.GetObject("rdo_BookNoDisp.Size")));
      this.rdo_BookNoDisp.TabIndex = ((int)(resources.GetObject("rdo_BookNoDisp.TabIndex")));
      this.rdo_BookNoDisp.Text = resources.GetString("rdo_BookNoDisp.Text");
      this.rdo_BookNoDisp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookNoDisp.TextAlign")));
      this.rdo_BookNoDisp.Visible = ((bool)(resources.GetObject("rdo_BookNoDisp.Visible")));
      this.rdo_BookNoDisp.CheckedChanged += new System.EventHandler(this.rdo_Book_CheckedChanged);
      // 
      // rdo_BookPrint
      // 
      this.rdo_BookPrint.AccessibleDescription = resources.GetString("rdo_BookPrint.AccessibleDescription");
      this.rdo_BookPrint.AccessibleName = resources.GetString("rdo_BookPrint.AccessibleName");
      this.rdo_BookPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_BookPrint.Anchor")));
      this.rdo_BookPrint.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_BookPrint.Appearance")));
      this.rdo_BookPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_BookPrint.BackgroundImage")));
      this.rdo_BookPrint.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookPrint.CheckAlign")));
      this.rdo_BookPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_BookPrint.Dock")));
      this.rdo_BookPrint.Enabled = ((bool)(resources.GetObject("rdo_BookPrint.Enabled")));
      this.rdo_BookPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_BookPrint.FlatStyle")));
      this.rdo_BookPrint.Font = ((System.Drawing.Font)(resources.GetObject("rdo_BookPrint.Font")));
      this.rdo_BookPrint.Image = ((System.Drawing.Image)(resources.GetObject("rdo_BookPrint.Image")));
      this.rdo_BookPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookPrint.ImageAlign")));
      this.rdo_BookPrint.ImageIndex = ((int)(resources.GetObject("rdo_BookPrint.ImageIndex")));
      this.rdo_BookPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_BookPrint.ImeMode")));
      this.rdo_BookPrint.Location = ((System.Drawing.Point)(resources.GetObject("rdo_BookPrint.Location")));
      this.rdo_BookPrint.Name = "rdo_BookPrint";
      this.rdo_BookPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_BookPrint.RightToLeft")));
      this.rdo_BookPrint.Size = ((System.Drawing.Size)(resources.GetObject("rdo_BookPrint.Size")));
      this.rdo_BookPrint.TabIndex = ((int)(resources.GetObject("rdo_BookPrint.TabIndex")));
      this.rdo_BookPrint.Text = resources.GetString("rdo_BookPrint.Text");
      this.rdo_BookPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_BookPrint.TextAlign")));
      this.rdo_BookPrint.Visible = ((bool)(resources.GetObject("rdo_BookPrint.Visible")));
      this.rdo_BookPrint.CheckedChanged += new System.EventHandler(this.rdo_Book_CheckedChanged);
      // 
      // rdo_Export
      // 
      this.rdo_Export.AccessibleDescription = resources.GetString("rdo_Export.AccessibleDescription");
      this.rdo_Export.AccessibleName = resources.GetString("rdo_Export.AccessibleName");
      this.rdo_Export.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Export.Anchor")));
      this.rdo_Export.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Export.Appearance")));
      this.rdo_Export.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Export.BackgroundImage")));
      this.rdo_Export.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Export.CheckAlign")));
      this.rdo_Export.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Export.Dock")));
      this.rdo_Export.Enabled = ((bool)(resources.GetObject("rdo_Export.Enabled")));
      this.rdo_Export.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Export.FlatStyle")));
      this.rdo_Export.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Export.Font")));
      this.rdo_Export.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Export.Image")));
      this.rdo_Export.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Export.ImageAlign")));
      this.rdo_Export.ImageIndex = ((int)(resources.GetObject("rdo_Export.ImageIndex")));
      this.rdo_Export.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Export.ImeMode")));
      this.rdo_Export.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Export.Location")));
      this.rdo_Export.Name = "rdo_Export";
      this.rdo_Export.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Export.RightToLeft")));
      this.rdo_Export.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Export.Size")));
      this.rdo_Export.TabIndex = ((int)(resources.GetObject("rdo_Export.TabIndex")));
      this.rdo_Export.Text = resources.GetString("rdo_Export.Text");
      this.rdo_Export.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Export.TextAlign")));
      this.rdo_Export.Visible = ((bool)(resources.GetObject("rdo_Export.Visible")));
      this.rdo_Export.CheckedChanged += new System.EventHandler(this.rdo_Export_CheckedChanged);
      // 
      // rdo_Macro
      // 
      this.rdo_Macro.AccessibleDescription = resources.GetString("rdo_Macro.AccessibleDescription");
      this.rdo_Macro.AccessibleName = resources.GetString("rdo_Macro.AccessibleName");
      this.rdo_Macro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Macro.Anchor")));
      this.rdo_Macro.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Macro.Appearance")));
      this.rdo_Macro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Macro.BackgroundImage")));
      this.rdo_Macro.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Macro.CheckAlign")));
      this.rdo_Macro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Macro.Dock")));
      this.rdo_Macro.Enabled = ((bool)(resources.GetObject("rdo_Macro.Enabled")));
      this.rdo_Macro.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Macro.FlatStyle")));
      this.rdo_Macro.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Macro.Font")));
      this.rdo_Macro.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Macro.Image")));
      this.rdo_Macro.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Macro.ImageAlign")));
      this.rdo_Macro.ImageIndex = ((int)(resources.GetObject("rdo_Macro.ImageIndex")));
      this.rdo_Macro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Macro.ImeMode")));
      this.rdo_Macro.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Macro.Location")));
      this.rdo_Macro.Name = "rdo_Macro";
      this.rdo_Macro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Macro.RightToLeft")));
      this.rdo_Macro.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Macro.Size")));
      this.rdo_Macro.TabIndex = ((int)(resources.GetObject("rdo_Macro.TabIndex")));
      this.rdo_Macro.Text = resources.GetString("rdo_Macro.Text");
      this.rdo_Macro.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Macro.TextAlign")));
      this.rdo_Macro.Visible = ((bool)(resources.GetObject("rdo_Macro.Visible")));
      this.rdo_Macro.CheckedChanged += new System.EventHandler(this.rdo_Macro_CheckedChanged);
      // 
      // rdo_ExcelClose
      // 
      this.rdo_ExcelClose.AccessibleDescription = resources.GetString("rdo_ExcelClose.AccessibleDescription");
      this.rdo_ExcelClose.AccessibleName = resources.GetString("rdo_ExcelClose.AccessibleName");
      this.rdo_ExcelClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_ExcelClose.Anchor")));
      this.rdo_ExcelClose.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_ExcelClose.Appearance")));
      this.rdo_ExcelClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_ExcelClose.BackgroundImage")));
      this.rdo_ExcelClose.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_ExcelClose.CheckAlign")));
      this.rdo_ExcelClose.Cursor = System.Windows.Forms.Cursors.Default;
      this.rdo_ExcelClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_ExcelClose.Dock")));
      this.rdo_ExcelClose.Enabled = ((bool)(resources.GetObject("rdo_ExcelClose.Enabled")));
      this.rdo_ExcelClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_ExcelClose.FlatStyle")));
      this.rdo_ExcelClose.Font = ((System.Drawing.Font)(resources.GetObject("rdo_ExcelClose.Font")));
      this.rdo_ExcelClose.Image = ((System.Drawing.Image)(resources.GetObject("rdo_ExcelClose.Image")));
      this.rdo_ExcelClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_ExcelClose.ImageAlign")));
      this.rdo_ExcelClose.ImageIndex = ((int)(resources.GetObject("rdo_ExcelClose.ImageIndex")));
      this.rdo_ExcelClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_ExcelClose.ImeMode")));
      this.rdo_ExcelClose.Location = ((System.Drawing.Point)(resources.GetObject("rdo_ExcelClose.Location")));
      this.rdo_ExcelClose.Name = "rdo_ExcelClose";
      this.rdo_ExcelClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_ExcelClose.RightToLeft")));
      this.rdo_ExcelClose.Size = ((System.Drawing.Size)(resources.GetObject("rdo_ExcelClose.Size")));
      this.rdo_ExcelClose.TabIndex = ((int)(resources.GetObject("rdo_ExcelClose.TabIndex")));
      this.rdo_ExcelClose.Text = resources.GetString("rdo_ExcelClose.Text");
      this.rdo_ExcelClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_ExcelClose.TextAlign")));
      this.rdo_ExcelClose.Visible = ((bool)(resources.GetObject("rdo_ExcelClose.Visible")));
      this.rdo_ExcelClose.CheckedChanged += new System.EventHandler(this.rdo_Book_CheckedChanged);
      // 
      // txt_SheetName
      // 
      this.txt_SheetName.AccessibleDescription = resources.GetString("txt_SheetName.AccessibleDescription");
      this.txt_SheetName.AccessibleName = resources.GetString("txt_SheetName.AccessibleName");
      this.txt_SheetName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_SheetName.Anchor")));
      this.txt_SheetName.AutoSize = ((bool)(resources.GetObject("txt_SheetName.AutoSize")));
      this.txt_SheetName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_SheetName.BackgroundImage")));
      this.txt_SheetName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_SheetName.Dock")));
      this.txt_SheetName.Enabled = ((bool)(resources.GetObject("txt_SheetName.Enabled")));
      this.txt_SheetName.Font = ((System.Drawing.Font)(resources.GetObject("txt_SheetName.Font")));
      this.txt_SheetName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_SheetName.ImeMode")));
      this.txt_SheetName.Location = ((System.Drawing.Point)(resources.GetObject("txt_SheetName.Location")));
      this.txt_SheetName.MaxLength = ((int)(resources.GetObject("txt_SheetName.MaxLength")));
      this.txt_SheetName.Multiline = ((bool)(resources.GetObject("txt_SheetName.Multiline")));
      this.txt_SheetName.Name = "txt_SheetName";
      this.txt_SheetName.PasswordChar = ((char)(resources.GetObject("txt_SheetName.PasswordChar")));
      this.txt_SheetName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_SheetName.RightToLeft")));
      this.txt_SheetName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_SheetName.ScrollBars")));
      this.txt_SheetName.Size = ((System.Drawing.Size)(resources.GetObject("txt_SheetName.Size")));
      this.txt_SheetName.TabIndex = ((int)(resources.GetObject("txt_SheetName.TabIndex")));
      this.txt_SheetName.Text = resources.GetString("txt_SheetName.Text");
      this.txt_SheetName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_SheetName.TextAlign")));
      this.txt_SheetName.Visible = ((bool)(resources.GetObject("txt_SheetName.Visible")));
      this.txt_SheetName.WordWrap = ((bool)(resources.GetObject("txt_SheetName.WordWrap")));
      // 
      // lbl_SheetName
      // 
      this.lbl_SheetName.AccessibleDescription = resources.GetString("lbl_SheetName.AccessibleDescription");
      this.lbl_SheetName.AccessibleName = resources.GetString("lbl_SheetName.AccessibleName");
      this.lbl_SheetName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_SheetName.Anchor")));
      this.lbl_SheetName.AutoSize = ((bool)(resources.GetObject("lbl_SheetName.AutoSize")));
      this.lbl_SheetName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_SheetName.Dock")));
      this.lbl_SheetName.Enabled = ((bool)(resources.GetObject("lbl_SheetName.Enabled")));
      this.lbl_SheetName.Font = ((System.Drawing.Font)(resources.GetObject("lbl_SheetName.Font")));
      this.lbl_SheetName.Image = ((System.Drawing.Image)(resources.GetObject("lbl_SheetName.Image")));
      this.lbl_SheetName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_SheetName.ImageAlign")));
      this.lbl_SheetName.ImageIndex = ((int)(resources.GetObject("lbl_SheetName.ImageIndex")));
      this.lbl_SheetName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_SheetName.ImeMode")));
      this.lbl_SheetName.Location = ((System.Drawing.Point)(resources.GetObject("lbl_SheetName.Location")));
      this.lbl_SheetName.Name = "lbl_SheetName";
      this.lbl_SheetName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_SheetName.RightToLeft")));
      this.lbl_SheetName.Size = ((System.Drawing.Size)(resources.GetObject("lbl_SheetName.Size")));
      this.lbl_SheetName.TabIndex = ((int)(resources.GetObject("lbl_SheetName.TabIndex")));
      this.lbl_SheetName.Text = resources.GetString("lbl_SheetName.Text");
      this.lbl_SheetName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_SheetName.TextAlign")));
      this.lbl_SheetName.Visible = ((bool)(resources.GetObject("lbl_SheetName.Visible")));
      // 
      // txt_Macro
      // 
      this.txt_Macro.AccessibleDescription = resources.GetString("txt_Macro.AccessibleDescription");
      this.txt_Macro.AccessibleName = resources.GetString("txt_Macro.AccessibleName");
      this.txt_Macro.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_Macro.Anchor")));
      this.txt_Macro.AutoSize = ((bool)(resources.GetObject("txt_Macro.AutoSize")));
      this.txt_Macro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_Macro.BackgroundImage")));
      this.txt_Macro.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_Macro.Dock")));
      this.txt_Macro.Enabled = ((bool)(resources.GetObject("txt_Macro.Enabled")));
      this.txt_Macro.Font = ((System.Drawing.Font)(resources.GetObject("txt_Macro.Font")));
      this.txt_Macro.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_Macro.ImeMode")));
      this.txt_Macro.Location = ((System.Drawing.Point)(resources.GetObject("txt_Macro.Location")));
      this.txt_Macro.MaxLength = ((int)(resources.GetObject("txt_Macro.MaxLength")));
      this.txt_Macro.Multiline = ((bool)(resources.GetObject("txt_Macro.Multiline")));
      this.txt_Macro.Name = "txt_Macro";
      this.txt_Macro.PasswordChar = ((char)(resources.GetObject("txt_Macro.PasswordChar")));
      this.txt_Macro.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_Macro.RightToLeft")));
      this.txt_Macro.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_Macro.ScrollBars")));
      this.txt_Macro.Size = ((System.Drawing.Size)(resources.GetObject("txt_Macro.Size")));
      this.txt_Macro.TabIndex = ((int)(resources.GetObject("txt_Macro.TabIndex")));
      this.txt_Macro.Text = resources.GetString("txt_Macro.Text");
      this.txt_Macro.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_Macro.TextAlign")));
      this.txt_Macro.Visible = ((bool)(resources.GetObject("txt_Macro.Visible")));
      this.txt_Macro.WordWrap = ((bool)(resources.GetObject("txt_Macro.WordWrap")));
      // 
      // lbl_FileName
      // 
      this.lbl_FileName.AccessibleDescription = resources.GetString("lbl_FileName.AccessibleDescription");
      this.lbl_FileName.AccessibleName = resources.GetString("lbl_FileName.AccessibleName");
      this.lbl_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_FileName.Anchor")));
      this.lbl_FileName.AutoSize = ((bool)(resources.GetObject("lbl_FileName.AutoSize")));
      this.lbl_FileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_FileName.Dock")));
      this.lbl_FileName.Enabled = ((bool)(resources.GetObject("lbl_FileName.Enabled")));
      this.lbl_FileName.Font = ((System.Drawing.Font)(resources.GetObject("lbl_FileName.Font")));
      this.lbl_FileName.Image = ((System.Drawing.Image)(resources.GetObject("lbl_FileName.Image")));
      this.lbl_FileName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_FileName.ImageAlign")));
      this.lbl_FileName.ImageIndex = ((int)(resources.GetObject("lbl_FileName.ImageIndex")));
      this.lbl_FileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_FileName.ImeMode")));
      this.lbl_FileName.Location = ((System.Drawing.Point)(resources.GetObject("lbl_FileName.Location")));
      this.lbl_FileName.Name = "lbl_FileName";
      this.lbl_FileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_FileName.RightToLeft")));
      this.lbl_FileName.Size = ((System.Drawing.Size)(resources.GetObject("lbl_FileName.Size")));
      this.lbl_FileName.TabIndex = ((int)(resources.GetObject("lbl_FileName.TabIndex")));
      this.lbl_FileName.Text = resources.GetString("lbl_FileName.Text");
      this.lbl_FileName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_FileName.TextAlign")));
      this.lbl_FileName.Visible = ((bool)(resources.GetObject("lbl_FileName.Visible")));
      // 
      // lbl_ExportFolder
      // 
      this.lbl_ExportFolder.AccessibleDescription = resources.GetString("lbl_ExportFolder.AccessibleDescription");
      this.lbl_ExportFolder.AccessibleName = resources.GetString("lbl_ExportFolder.AccessibleName");
      this.lbl_ExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ExportFolder.Anchor")));
      this.lbl_ExportFolder.AutoSize = ((bool)(resources.GetObject("lbl_ExportFolder.AutoSize")));
      this.lbl_ExportFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ExportFolder.Dock")));
      this.lbl_ExportFolder.Enabled = ((bool)(resources.GetObject("lbl_ExportFolder.Enabled")));
      this.lbl_ExportFolder.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ExportFolder.Font")));
      this.lbl_ExportFolder.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ExportFolder.Image")));
      this.lbl_ExportFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ExportFolder.ImageAlign")));
      this.lbl_ExportFolder.ImageIndex = ((int)(resources.GetObject("lbl_ExportFolder.ImageIndex")));
      this.lbl_ExportFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ExportFolder.ImeMode")));
      this.lbl_ExportFolder.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ExportFolder.Location")));
      this.lbl_ExportFolder.Name = "lbl_ExportFolder";
      this.lbl_ExportFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ExportFolder.RightToLeft")));
      this.lbl_ExportFolder.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ExportFolder.Size")));
      this.lbl_ExportFolder.TabIndex = ((int)(resources.GetObject("lbl_ExportFolder.TabIndex")));
      this.lbl_ExportFolder.Text = resources.GetString("lbl_ExportFolder.Text");
      this.lbl_ExportFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ExportFolder.TextAlign")));
      this.lbl_ExportFolder.Visible = ((bool)(resources.GetObject("lbl_ExportFolder.Visible")));
      // 
      // lbl_ExportType
      // 
      this.lbl_ExportType.AccessibleDescription = resources.GetString("lbl_ExportType.AccessibleDescription");
      this.lbl_ExportType.AccessibleName = resources.GetString("lbl_ExportType.AccessibleName");
      this.lbl_ExportType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_ExportType.Anchor")));
      this.lbl_ExportType.AutoSize = ((bool)(resources.GetObject("lbl_ExportType.AutoSize")));
      this.lbl_ExportType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_ExportType.Dock")));
      this.lbl_ExportType.Enabled = ((bool)(resources.GetObject("lbl_ExportType.Enabled")));
      this.lbl_ExportType.Font = ((System.Drawing.Font)(resources.GetObject("lbl_ExportType.Font")));
      this.lbl_ExportType.Image = ((System.Drawing.Image)(resources.GetObject("lbl_ExportType.Image")));
      this.lbl_ExportType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ExportType.ImageAlign")));
      this.lbl_ExportType.ImageIndex = ((int)(resources.GetObject("lbl_ExportType.ImageIndex")));
      this.lbl_ExportType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_ExportType.ImeMode")));
      this.lbl_ExportType.Location = ((System.Drawing.Point)(resources.GetObject("lbl_ExportType.Location")));
      this.lbl_ExportType.Name = "lbl_ExportType";
      this.lbl_ExportType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_ExportType.RightToLeft")));
      this.lbl_ExportType.Size = ((System.Drawing.Size)(resources.GetObject("lbl_ExportType.Size")));
      this.lbl_ExportType.TabIndex = ((int)(resources.GetObject("lbl_ExportType.TabIndex")));
      this.lbl_ExportType.Text = resources.GetString("lbl_ExportType.Text");
      this.lbl_ExportType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_ExportType.TextAlign")));
      this.lbl_ExportType.Visible = ((bool)(resources.GetObject("lbl_ExportType.Visible")));
      // 
      // pnl_Export
      // 
      this.pnl_Export.AccessibleDescription = resources.GetString("pnl_Export.AccessibleDescription");
      this.pnl_Export.AccessibleName = resources.GetString("pnl_Export.AccessibleName");
      this.pnl_Export.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnl_Export.Anchor")));
      this.pnl_Export.AutoScroll = ((bool)(resources.GetObject("pnl_Export.AutoScroll")));
      this.pnl_Export.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnl_Export.AutoScrollMargin")));
      this.pnl_Export.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnl_Export.AutoScrollMinSize")));
      this.pnl_Export.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnl_Export.BackgroundImage")));
      this.pnl_Export.Controls.Add(this.lbl_Action);
      this.pnl_Export.Controls.Add(this.rdo_Html);
      this.pnl_Export.Controls.Add(this.rdo_Csv);
      this.pnl_Export.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnl_Export.Dock")));
      this.pnl_Export.Enabled = ((bool)(resources.GetObject("pnl_Export.Enabled")));
      this.pnl_Export.Font = ((System.Drawing.Font)(resources.GetObject("pnl_Export.Font")));
      this.pnl_Export.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnl_Export.ImeMode")));
      this.pnl_Export.Location = ((System.Drawing.Point)(resources.GetObject("pnl_Export.Location")));
      this.pnl_Export.Name = "pnl_Export";
      this.pnl_Export.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnl_Export.RightToLeft")));
      this.pnl_Export.Size = ((System.Drawing.Size)(resources.GetObject("pnl_Export.Size")));
      this.pnl_Export.TabIndex = ((int)(resources.GetObject("pnl_Export.TabIndex")));
      this.pnl_Export.Text = resources.GetString("pnl_Export.Text");
      this.pnl_Export.Visible = ((bool)(resources.GetObject("pnl_Export.Visible")));
      // 
      // lbl_Action
      // 
      this.lbl_Action.AccessibleDescription = resources.GetString("lbl_Action.AccessibleDescription");
      this.lbl_Action.AccessibleName = resources.GetString("lbl_Action.AccessibleName");
      this.lbl_Action.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_Action.Anchor")));
      this.lbl_Action.AutoSize = ((bool)(resources.GetObject("lbl_Action.AutoSize")));
      this.lbl_Action.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_Action.Dock")));
      this.lbl_Action.Enabled = ((bool)(resources.GetObject("lbl_Action.Enabled")));
      this.lbl_Action.Font = ((System.Drawing.Font)(resources.GetObject("lbl_Action.Font")));
      this.lbl_Action.Image = ((System.Drawing.Image)(resources.GetObject("lbl_Action.Image")));
      this.lbl_Action.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_Action.ImageAlign")));
      this.lbl_Action.ImageIndex = ((int)(resources.GetObject("lbl_Action.ImageIndex")));
      this.lbl_Action.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_Action.ImeMode")));
      this.lbl_Action.Location = ((System.Drawing.Point)(resources.GetObject("lbl_Action.Location")));
      this.lbl_Action.Name = "lbl_Action";
      this.lbl_Action.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_Action.RightToLeft")));
      this.lbl_Action.Size = ((System.Drawing.Size)(resources.GetObject("lbl_Action.Size")));
      this.lbl_Action.TabIndex = ((int)(resources.GetObject("lbl_Action.TabIndex")));
      this.lbl_Action.Text = resources.GetString("lbl_Action.Text");
      this.lbl_Action.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_Action.TextAlign")));
      this.lbl_Action.Visible = ((bool)(resources.GetObject("lbl_Action.Visible")));
      // 
      // rdo_Html
      // 
      this.rdo_Html.AccessibleDescription = resources.GetString("rdo_Html.AccessibleDescription");
      this.rdo_Html.AccessibleName = resources.GetString("rdo_Html.AccessibleName");
      this.rdo_Html.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Html.Anchor")));
      this.rdo_Html.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Html.Appearance")));
      this.rdo_Html.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Html.BackgroundImage")));
      this.rdo_Html.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Html.CheckAlign")));
      this.rdo_Html.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Html.Dock")));
      this.rdo_Html.Enabled = ((bool)(resources.GetObject("rdo_Html.Enabled")));
      this.rdo_Html.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Html.FlatStyle")));
      this.rdo_Html.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Html.Font")));
      this.rdo_Html.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Html.Image")));
      this.rdo_Html.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Html.ImageAlign")));
      this.rdo_Html.ImageIndex = ((int)(resources.GetObject("rdo_Html.ImageIndex")));
      this.rdo_Html.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Html.ImeMode")));
      this.rdo_Html.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Html.Location")));
      this.rdo_Html.Name = "rdo_Html";
      this.rdo_Html.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Html.RightToLeft")));
      this.rdo_Html.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Html.Size")));
      this.rdo_Html.TabIndex = ((int)(resources.GetObject("rdo_Html.TabIndex")));
      this.rdo_Html.Text = resources.GetString("rdo_Html.Text");
      this.rdo_Html.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Html.TextAlign")));
      this.rdo_Html.Visible = ((bool)(resources.GetObject("rdo_Html.Visible")));
      this.rdo_Html.CheckedChanged += new System.EventHandler(this.FileName_Changed);
      // 
      // rdo_Csv
      // 
      this.rdo_Csv.AccessibleDescription = resources.GetString("rdo_Csv.AccessibleDescription");
      this.rdo_Csv.AccessibleName = resources.GetString("rdo_Csv.AccessibleName");
      this.rdo_Csv.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdo_Csv.Anchor")));
      this.rdo_Csv.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdo_Csv.Appearance")));
      this.rdo_Csv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdo_Csv.BackgroundImage")));
      this.rdo_Csv.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Csv.CheckAlign")));
      this.rdo_Csv.Checked = true;
      this.rdo_Csv.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdo_Csv.Dock")));
      this.rdo_Csv.Enabled = ((bool)(resources.GetObject("rdo_Csv.Enabled")));
      this.rdo_Csv.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdo_Csv.FlatStyle")));
      this.rdo_Csv.Font = ((System.Drawing.Font)(resources.GetObject("rdo_Csv.Font")));
      this.rdo_Csv.Image = ((System.Drawing.Image)(resources.GetObject("rdo_Csv.Image")));
      this.rdo_Csv.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Csv.ImageAlign")));
      this.rdo_Csv.ImageIndex = ((int)(resources.GetObject("rdo_Csv.ImageIndex")));
      this.rdo_Csv.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdo_Csv.ImeMode")));
      this.rdo_Csv.Location = ((System.Drawing.Point)(resources.GetObject("rdo_Csv.Location")));
      this.rdo_Csv.Name = "rdo_Csv";
      this.rdo_Csv.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdo_Csv.RightToLeft")));
      this.rdo_Csv.Size = ((System.Drawing.Size)(resources.GetObject("rdo_Csv.Size")));
      this.rdo_Csv.TabIndex = ((int)(resources.GetObject("rdo_Csv.TabIndex")));
      this.rdo_Csv.TabStop = true;
      this.rdo_Csv.Text = resources.GetString("rdo_Csv.Text");
      this.rdo_Csv.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdo_Csv.TextAlign")));
      this.rdo_Csv.Visible = ((bool)(resources.GetObject("rdo_Csv.Visible")));
      this.rdo_Csv.CheckedChanged += new System.EventHandler(this.FileName_Changed);
      // 
      // txt_FileName
      // 
      this.txt_FileName.AccessibleDescription = resources.GetString("txt_FileName.AccessibleDescription");
      this.txt_FileName.AccessibleName = resources.GetString("txt_FileName.AccessibleName");
      this.txt_FileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_FileName.Anchor")));
      this.txt_FileName.AutoSize = ((bool)(resources.GetObject("txt_FileName.AutoSize")));
      this.txt_FileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_FileName.BackgroundImage")));
      this.txt_FileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_FileName.Dock")));
      this.txt_FileName.Enabled = ((bool)(resources.GetObject("txt_FileName.Enabled")));
      this.txt_FileName.Font = ((System.Drawing.Font)(resources.GetObject("txt_FileName.Font")));
      this.txt_FileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_FileName.ImeMode")));
      this.txt_FileName.Location = ((System.Drawing.Point)(resources.GetObject("txt_FileName.Location")));
      this.txt_FileName.MaxLength = ((int)(resources.GetObject("txt_FileName.MaxLength")));
      this.txt_FileName.Multiline = ((bool)(resources.GetObject("txt_FileName.Multiline")));
      this.txt_FileName.Name = "txt_FileName";
      this.txt_FileName.PasswordChar = ((char)(resources.GetObject("txt_FileName.PasswordChar")));
      this.txt_FileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_FileName.RightToLeft")));
      this.txt_FileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_FileName.ScrollBars")));
      this.txt_FileName.Size = ((System.Drawing.Size)(resources.GetObject("txt_FileName.Size")));
      this.txt_FileName.TabIndex = ((int)(resources.GetObject("txt_FileName.TabIndex")));
      this.txt_FileName.Text = resources.GetString("txt_FileName.Text");
      this.txt_FileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_FileName.TextAlign")));
      this.txt_FileName.Visible = ((bool)(resources.GetObject("txt_FileName.Visible")));
      this.txt_FileName.WordWrap = ((bool)(resources.GetObject("txt_FileName.WordWrap")));
      this.txt_FileName.Leave += new System.EventHandler(this.FileName_Changed);
      // 
      // txt_ExportFolder
      // 
      this.txt_ExportFolder.AccessibleDescription = resources.GetString("txt_ExportFolder.AccessibleDescription");
      this.txt_ExportFolder.AccessibleName = resources.GetString("txt_ExportFolder.AccessibleName");
      this.txt_ExportFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txt_ExportFolder.Anchor")));
      this.txt_ExportFolder.AutoSize = ((bool)(resources.GetObject("txt_ExportFolder.AutoSize")));
      this.txt_ExportFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txt_ExportFolder.BackgroundImage")));
      this.txt_ExportFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txt_ExportFolder.Dock")));
      this.txt_ExportFolder.Enabled = ((bool)(resources.GetObject("txt_ExportFolder.Enabled")));
      this.txt_ExportFolder.Font = ((System.Drawing.Font)(resources.GetObject("txt_ExportFolder.Font")));
      this.txt_ExportFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txt_ExportFolder.ImeMode")));
      this.txt_ExportFolder.Location = ((System.Drawing.Point)(resources.GetObject("txt_ExportFolder.Location")));
      this.txt_ExportFolder.MaxLength = ((int)(resources.GetObject("txt_ExportFolder.MaxLength")));
      this.txt_ExportFolder.Multiline = ((bool)(resources.GetObject("txt_ExportFolder.Multiline")));
      this.txt_ExportFolder.Name = "txt_ExportFolder";
      this.txt_ExportFolder.PasswordChar = ((char)(resources.GetObject("txt_ExportFolder.PasswordChar")));
      this.txt_ExportFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txt_ExportFolder.RightToLeft")));
      this.txt_ExportFolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txt_ExportFolder.ScrollBars")));
      this.txt_ExportFolder.Size = ((System.Drawing.Size)(resources.GetObject("txt_ExportFolder.Size")));
      this.txt_ExportFolder.TabIndex = ((int)(resources.GetObject("txt_ExportFolder.TabIndex")));
      this.txt_ExportFolder.Text = resources.GetString("txt_ExportFolder.Text");
      this.txt_ExportFolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txt_ExportFolder.TextAlign")));
      this.txt_ExportFolder.Visible = ((bool)(resources.GetObject("txt_ExportFolder.Visible")));
      this.txt_ExportFolder.WordWrap = ((bool)(resources.GetObject("txt_ExportFolder.WordWrap")));
      // 
      // btn_Init
      // 
      this.btn_Init.AccessibleDescription = resources.GetString("btn_Init.AccessibleDescription");
      this.btn_Init.AccessibleName = resources.GetString("btn_Init.AccessibleName");
      this.btn_Init.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Init.Anchor")));
      this.btn_Init.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Init.BackgroundImage")));
      this.btn_Init.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Init.Dock")));
      this.btn_Init.Enabled = ((bool)(resources.GetObject("btn_Init.Enabled")));
      this.btn_Init.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Init.FlatStyle")));
      this.btn_Init.Font = ((System.Drawing.Font)(resources.GetObject("btn_Init.Font")));
      this.btn_Init.Image = ((System.Drawing.Image)(resources.GetObject("btn_Init.Image")));
      this.btn_Init.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Init.ImageAlign")));
      this.btn_Init.ImageIndex = ((int)(resources.GetObject("btn_Init.ImageIndex")));
      this.btn_Init.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Init.ImeMode")));
      this.btn_Init.Location = ((System.Drawing.Point)(resources.GetObject("btn_Init.Location")));
      this.btn_Init.Name = "btn_Init";
      this.btn_Init.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Init.RightToLeft")));
      this.btn_Init.Size = ((System.Drawing.Size)(resources.GetObject("btn_Init.Size")));
      this.btn_Init.TabIndex = ((int)(resources.GetObject("btn_Init.TabIndex")));
      this.btn_Init.Text = resources.GetString("btn_Init.Text");
      this.btn_Init.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Init.TextAlign")));
      this.btn_Init.Visible = ((bool)(resources.GetObject("btn_Init.Visible")));
      this.btn_Init.Click += new System.EventHandler(this.btn_Init_Click);
      // 
      // btn_Folder
      // 
      this.btn_Folder.AccessibleDescription = resources.GetString("btn_Folder.AccessibleDescription");
      this.btn_Folder.AccessibleName = resources.GetString("btn_Folder.AccessibleName");
      this.btn_Folder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Folder.Anchor")));
      this.btn_Folder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Folder.BackgroundImage")));
      this.btn_Folder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Folder.Dock")));
      this.btn_Folder.Enabled = ((bool)(resources.GetObject("btn_Folder.Enabled")));
      this.btn_Folder.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Folder.FlatStyle")));
      this.btn_Folder.Font = ((System.Drawing.Font)(resources.GetObject("btn_Folder.Font")));
      this.btn_Folder.Image = ((System.Drawing.Image)(resources.GetObject("btn_Folder.Image")));
      this.btn_Folder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Folder.ImageAlign")));
      this.btn_Folder.ImageIndex = ((int)(resources.GetObject("btn_Folder.ImageIndex")));
      this.btn_Folder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Folder.ImeMode")));
      this.btn_Folder.Location = ((System.Drawing.Point)(resources.GetObject("btn_Folder.Location")));
      this.btn_Folder.Name = "btn_Folder";
      this.btn_Folder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Folder.RightToLeft")));
      this.btn_Folder.Size = ((System.Drawing.Size)(resources.GetObject("btn_Folder.Size")));
      this.btn_Folder.TabIndex = ((int)(resources.GetObject("btn_Folder.TabIndex")));
      this.btn_Folder.Text = resources.GetString("btn_Folder.Text");
      this.btn_Folder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Folder.TextAlign")));
      this.btn_Folder.Visible = ((bool)(resources.GetObject("btn_Folder.Visible")));
      this.btn_Folder.Click += new System.EventHandler(this.btn_Folder_Click);
      // 
      // ExcelOpeFuncDlg
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Controls.Add(this.btn_Folder);
      this.Controls.Add(this.btn_Init);
      this.Controls.Add(this.txt_ExportFolder);
      this.Controls.Add(this.txt_FileName);
      this.Controls.Add(this.txt_Macro);
      this.Controls.Add(this.txt_SheetName);
      this.Controls.Add(this.rdo_KaiSheet);
      this.Controls.Add(this.pnl_Export);
      this.Controls.Add(this.lbl_ExportType);
      this.Controls.Add(this.lbl_ExportFolder);
      this.Controls.Add(this.lbl_FileName);
      this.Controls.Add(this.lbl_SheetName);
      this.Controls.Add(this.rdo_ExcelClose);
      this.Controls.Add(this.rdo_Macro);
      this.Controls.Add(this.rdo_Export);
      this.Controls.Add(this.rdo_BookPrint);
      this.Controls.Add(this.rdo_BookNoDisp);
      this.Controls.Add(this.rdo_BookDisp);
      this.Controls.Add(this.rdo_NewBook);
      this.Controls.Add(this.rdo_SheetPrint);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_OK);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximizeBox = false;
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "ExcelOpeFuncDlg";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.pnl_Export.ResumeLayout(false);
      this.ResumeLayout(false);
    }

		#endregion

		#region コントロールイベント設定部

		/// <summary>
		/// ＯＫ（適応）ボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_OK_Click(object sender, System.EventArgs e)
		{
			// Only the sheet, macro and export branches can set this to true; the book operations
			// and quit always succeed.
			bool bError = false;

			// シートをコピー機能
			if(rdo_KaiSheet.Checked)
			{
				// エラーチェック
				bError = SheetErrorCheck();

				// For a sheet named "sheet1" this yields "#CopySheet", the separator, then
				// "sheet1"; InitSetting later takes everything after the first separator as the
				// sheet name.
				m_strExcelSelect = "#CopySheet" + RunOrderListCommon.ROL_VALUE_SEPARATOR + txt_SheetName.Text;
			}
			else if(rdo_SheetPrint.Checked)
			{
				// エラーチェック
				bError = SheetErrorCheck();

				m_strExcelSelect = "#PrintSheet" + RunOrderListCommon.ROL_VALUE_SEPARATOR + txt_SheetName.Text;
			}
			else if(rdo_NewBook.Checked)
			{
				// Operations with no parameters are encoded by the tag alone, with no separator.
				m_strExcelSelect = "#NewBook";
			}
			else if(rdo_BookDisp.Checked)
			{
				m_strExcelSelect = "#DispBook";
			}
			else if(rdo_BookNoDisp.Checked)
			{
				m_strExcelSelect = "#HideBook";
			}
			else if(rdo_BookPrint.Checked)
			{
				m_strExcelSelect = "#PrintBook";
			}
			else if(rdo_ExcelClose.Checked)
			{
				m_strExcelSelect = "#QuitExcel";
			}
			else if(rdo_Macro.Checked)
			{
				// エラーチェック
				bError = MacroErrorCheck(bError);

				// The result string is assigned even when the check failed; it is simply not
				// confirmed, because DialogResult stays unset below.
				m_strExcelSelect = "#RunMacro" + RunOrderListCommon.ROL_VALUE_SEPARATOR + txt_Macro.Text;
			}
			else if(rdo_Export.Checked)
			{
				// エラーチェック
				bError = ExportErrorCheck(bError);

				if(rdo_Csv.Checked)
				{
					// Field order is tag, format, folder, file name; InitSetting and
					// InitFileFolderRead read them back at positions 0, 1, 2 and 3.
					m_strExcelSelect = "#Export" + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											"CSV" + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											txt_ExportFolder.Text + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											txt_FileName.Text;
				}
				else if(rdo_Html.Checked)
				{
					m_strExcelSelect = "#Export" + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											"HTML" + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											txt_ExportFolder.Text + RunOrderListCommon.ROL_VALUE_SEPARATOR +
											txt_FileName.Text;
				}
			}

			// OKの場合書き込みフレームに戻る
			// エラーがある場合は再度敷居フレームに戻る
			if(!bError)
			{
				// Setting DialogResult closes the modal dialog. When an error was shown it is left
				// unset, so the dialog stays open with focus on the offending box.
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// キャンセルボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// フォルダーボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Folder_Click(object sender, System.EventArgs e)
		{
			// The description text comes from the string resources; ShowNewFolderButton lets the
			// user create the target folder from the dialog.
			System.Windows.Forms.FolderBrowserDialog flFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			flFolderBrowserDialog.Description = UtilStr.GetString("VeldaLor.Dialog.ForlderChoosesError");
			flFolderBrowserDialog.RootFolder = Environment.SpecialFolder.Desktop;
			flFolderBrowserDialog.ShowNewFolderButton = true;

			// The folder box changes only on OK, so cancelling the browser keeps whatever was
			// typed before.
			if (flFolderBrowserDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
			{
				txt_ExportFolder.Text = flFolderBrowserDialog.SelectedPath;
			}
		}

		/// <summary>
		/// 戻すボタン押下時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Init_Click(object sender, System.EventArgs e)
		{
			if(rdo_Csv.Checked)
			{
				// Resets to the default template, using the extension that matches the checked
				// format radio.
				txt_FileName.Text = INIT_FILENAME + EXT_CSV_WITH_COMMA;
			}
			else if(rdo_Html.Checked)
			{
				txt_FileName.Text = INIT_FILENAME + EXT_HTM_WITH_COMMA;
			}
		}


		/// <summary>
		/// ファイル名変更時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FileName_Changed(object sender, System.EventArgs e)
		{
			// bExt means the typed extension already matches the checked radio. bBase turns false
			// when the typed extension belongs to the other format.
			bool bExt = false;
			bool bBase = true;

			// ラジオボタンが変更される際もgh連続してイベントが発生するので注意

			int intRead = txt_FileName.Text.Length;
			// Takes the text after the last dot and compares it lower-cased, so "REPORT.CSV" with
			// CSV checked counts as already correct and is left unchanged.
			string strNow = UtilUtil.MySubString(txt_FileName.Text, COMMA, -1);
			string strNow1 = StrUtil.ToLowerCase(strNow);
			if(strNow1.Equals(EXT_CSV))
			{
				if(!rdo_Csv.Checked)
				{
					// 連続で発生してcsvがHTMLを選択している時もあるので
					bBase = false;	// 入力値はcsvだがラジオは違う
				}
				else
				{
					bExt = true;	// 入力値にcsvがある
				}
			}
			else if(strNow1.Equals(EXT_HTM))
			{
				if(!rdo_Html.Checked)
				{
					// 連続で発生してhtmlがcsvを選択している時もあるので
					bBase = false;	// 入力値はhtmだがラジオは違う
				}
				else
				{
					bExt = true;	// 入力値にhtmlがある
				}
			}

			// Switching format fires CheckedChanged on both radios, so this handler can run twice
			// in a row. A name whose extension already matches is left alone, so the repeated run
			// makes no further change.
			if(!bBase)
			{
				// 連続変更後更にイベント再発生に備えて、記入内容を戻して規定処理へ変更する
				string resetFileName = txt_FileName.Text.Substring(0, intRead-4);
				// Dropping the last four characters removes ".csv" or ".htm", since both are four
				// characters long. For example, "Report.csv" with HTML checked becomes "Report"
				// here and "Report.htm" below.
				txt_FileName.Text = resetFileName;
			}

			// 拡張子無しの場合拡張子を補う
			if(!bExt)
			{
				// Any other ending gets the extension appended: "Report.txt" with CSV checked
				// becomes "Report.txt.csv", and an empty box becomes ".csv", which
				// ExportErrorCheck then rejects as having no name.
				if(rdo_Csv.Checked)
				{
					txt_FileName.Text = txt_FileName.Text +  EXT_CSV_WITH_COMMA;
				}
				else if(rdo_Html.Checked)
				{
					txt_FileName.Text = txt_FileName.Text +  EXT_HTM_WITH_COMMA;
				}
			}
		}

		#endregion

		#region ラジオボタンチェック変更イベント設定メソッド

		/// <summary>
		/// シート技術系の変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdo_Sheet_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each handler enables exactly one input group (or none) and disables the rest, so
			// only the boxes the chosen operation reads are editable.
			SheetEnable(true);
			MacroEnable(false);
			ExportEnable(false);
		}

		/// <summary>
		/// ブック技術系の変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdo_Book_CheckedChanged(object sender, System.EventArgs e)
		{
			// Shared by the four book radios and the quit radio, because none of those operations
			// take parameters.
			SheetEnable(false);
			MacroEnable(false);
			ExportEnable(false);
		}

		/// <summary>
		/// マクロ系の変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdo_Macro_CheckedChanged(object sender, System.EventArgs e)
		{
			SheetEnable(false);
			MacroEnable(true);
			ExportEnable(false);
		}

		/// <summary>
		/// エクスポート系の変更イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rdo_Export_CheckedChanged(object sender, System.EventArgs e)
		{
			SheetEnable(false);
			MacroEnable(false);
			ExportEnable(true);
		}

		/// <summary>
		/// シート側有効無効変更メソッド
		/// </summary>
		/// <param name="bEnabled"></param>
		private void SheetEnable(bool bEnabled)
		{
			// Only the sheet-name label and box are toggled.
			lbl_SheetName.Enabled = bEnabled;
			txt_SheetName.Enabled = bEnabled;
		}

		/// <summary>
		/// マクロ側有効無効変更メソッド
		/// </summary>
		/// <param name="bEnabled"></param>
		private void MacroEnable(bool bEnabled)
		{
			txt_Macro.Enabled = bEnabled;
		}

		/// <summary>
		/// エクスポート側有効無効変更メソッド
		/// </summary>
		/// <param name="bEnabled"></param>
		private void ExportEnable(bool bEnabled)
		{
			// The panel is toggled along with its children, so the CSV/HTML radios inside it
			// follow the same state.
			lbl_FileName.Enabled = bEnabled;
			lbl_ExportFolder.Enabled = bEnabled;
			lbl_ExportType.Enabled = bEnabled;
			txt_ExportFolder.Enabled = bEnabled;
			txt_FileName.Enabled = bEnabled;
			btn_Init.Enabled = bEnabled;
			btn_Folder.Enabled = bEnabled;
			pnl_Export.Enabled = bEnabled;
		}

		#endregion

		#region 表示初期化

		/// <summary>
		/// 表示初期化メソッド
		/// </summary>
		private void InitSetting()
		{
			// Excel操作機能項目選択値から読み込む値を取得
			string strFunc = UtilUtil.MySubString(m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 0);
			// Only the #Export case uses this variable.
			string strType;

			// An unrecognized tag matches no case, so the designer defaults stay in place: sheet
			// copy and CSV checked.
			switch(strFunc)
			{
					// シートをコピードルダウンチェック値取得
				case "#CopySheet" :
					rdo_KaiSheet.Checked = true;
					// シートをコピー機能でシート名を取得
					txt_SheetName.Text = m_strExcelSelect.Substring(m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
					break;

					// シートを印刷ドルダウンチェック値取得
				case "#PrintSheet" :
					rdo_SheetPrint.Checked = true;
					// シートを印刷でシート名を取得
					txt_SheetName.Text = m_strExcelSelect.Substring(m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
					break;

					// 新規ブックドルダウンチェック表示
				case "#NewBook" :
					rdo_NewBook.Checked = true;
					break;

					// ブックを表示ドルダウンチェック表示
				case "#DispBook" :
					rdo_BookDisp.Checked = true;
					break;

					// ブックを非表示ドルダウンチェック表示
				case "#HideBook" :
					rdo_BookNoDisp.Checked = true;
					break;

					// ブックを印刷ドルダウンチェック表示
				case "#PrintBook" :
					rdo_BookPrint.Checked = true;
					break;
									
					// Excel終了ドルダウンチェック表示
				case "#QuitExcel" :
					rdo_ExcelClose.Checked = true;
					break;

					// マクロ実行チェック値とマクロ取得
				case "#RunMacro" :
					rdo_Macro.Checked = true;
					// マクロ実行でマクロ名を取得
					txt_Macro.Text = m_strExcelSelect.Substring(m_strExcelSelect.IndexOf(RunOrderListCommon.ROL_VALUE_SEPARATOR) + 1);
					break;

					// エクスポートチェック値取得
				case "#Export" :
					// エクスポートからファイル形式取得
					strType = UtilUtil.MySubString(m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 1);
					// Export is checked before the format radio so the export inputs are enabled.
					// If the format is neither "CSV" nor "HTML", the format radio is not changed.
					rdo_Export.Checked = true;
					if(strType.Equals("CSV"))
					{
						rdo_Csv.Checked = true;
					}
					else if(strType.Equals("HTML"))
					{
						// Checking a format radio fires FileName_Changed on the current box text
						// first; InitFileFolderRead runs afterwards, so the stored file name
						// overwrites that result.
						rdo_Html.Checked = true;
					}

					// エクスポートからフォルダー名、ファイル名を取得
					InitFileFolderRead();
					break;

			}
		}

		/// <summary>
		/// エクスポート時のフォルダー名ファイル名でlookupTableから分解読み込みメソッド
		/// </summary>
		private void InitFileFolderRead()
		{
			// フォルダを読み込む
			txt_ExportFolder.Text = UtilUtil.MySubString(m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 2);

			// ファイル名を読み込む
			txt_FileName.Text = UtilUtil.MySubString(m_strExcelSelect, RunOrderListCommon.ROL_VALUE_SEPARATOR, 3);
		}

		#endregion

		#region エラーチェック

		/// <summary>
		/// マクロのエラーチェック
		/// </summary>
		/// <param name="bError"></param>
		/// <returns></returns>
		private bool MacroErrorCheck(bool bError)
		{
			// エラー文字列
			string strErrorMessage = string.Empty;

			// An empty macro name is an error; otherwise each character is looked up in
			// MACRO_NOSAVE_SHEET and the first hit stops the scan.
			if(txt_Macro.Text == "")
			{
				// マクロ値の入力がない
				strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NoMacroError");
			}
			else
			{
				// 文字数
				int intStrNum = txt_Macro.Text.Length;
				if(intStrNum > 0)
				{
					// 文字数分ループ
					txt_Macro.Text.ToCharArray();
					for(int i=0; i<intStrNum; i++)
					{
						// 文字列格納
						string strMoji = txt_Macro.Text.Substring(i,1);

						// 使用不可文字内に
						// 文字列があるか検索
						if(MACRO_NOSAVE_SHEET.Contains(strMoji))
						{
							// ループを抜ける
							strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.MacroCharError");
							break;
						}
					}
				}
			}

			if(strErrorMessage != string.Empty)
			{
				// The incoming flag is returned unchanged when the check passes, so an earlier
				// true result is never cleared.
				MessageBox.Show(strErrorMessage, UtilStr.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txt_Macro.Focus();
				bError = true;
			}
			return bError;
		}

		/// <summary>
		/// エクスポートのエラーチェック
		/// </summary>
		/// <param name="bError"></param>
		/// <returns></returns>
		private bool ExportErrorCheck(bool bError)
		{
			#region ファイル名と使用不可文字チェック処理

			// エラー文字列
			string strErrorMessage = string.Empty;

			// ファイル名が無いかどうかをチェック
			string strFileName = StrUtil.ToLowerCase(txt_FileName.Text);
			// A name that is only ".csv" or ".htm" (compared lower-case) counts as missing, which
			// also covers an empty box after FileName_Changed has appended an extension.
			if(strFileName.Length == 0
				|| strFileName == EXT_CSV_WITH_COMMA
				|| strFileName == EXT_HTM_WITH_COMMA)
			{
				strErrorMessage = strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NoFileNameError");			// ファイル名に記入がない際
				txt_FileName.Focus();
			}
			else
			{
				// ファイル名での使用不可文字チェック処理
				for(int i = 0; i < strFileName.Length; i++)
				{
					// 抽出する値
					string strMoji1 = strFileName.Substring(i,1);

					// 使用不可文字内に
					// 文字列があるか検索
					if(ALIST_NOSAVE_FILE.Contains(strMoji1))
					{
						strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NouseFileNameError");	// ファイル名に使用不可文字が含まれている
						txt_FileName.Focus();
						break;
					}
				}
			}

			// 保存フォルダーが無いかどうかをチェック
			string strFolder = StrUtil.ToLowerCase(txt_ExportFolder.Text);
			// The empty-folder message is used only when no file-name error was found. The
			// character scan in the else branch still runs, so a forbidden folder character
			// replaces an earlier file-name message and moves focus to the folder box.
			if(txt_ExportFolder.Text.Length == 0
				&& strErrorMessage == string.Empty)
			{
				strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NoForlderNameError");			// 保存フォルダーが選択されていない
				txt_ExportFolder.Focus();
			}
			else
			{
				// フォルダー名での使用不可文字チェック処理
				for(int i = 0; i < strFolder.Length; i++)
				{
					// 抽出する値
					string strMoji1 = strFolder.Substring(i,1);

					// 使用不可文字内に
					// 文字列があるか検索
					if(ALIST_NOSAVE_FOLDER.Contains(strMoji1))
					{
						strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NouseFolderNameError");	// フォルダ名に使用不可文字が含まれている
						txt_ExportFolder.Focus();
						break;
					}
				}
			}

			// 問題がない場合
			if(strErrorMessage == string.Empty)
			{
				// 保存フォルダー最後にに\があれば除去する。
				int intRead = txt_ExportFolder.Text.Length;
				// Runs only when both checks passed and the folder text is non-empty.
				if(intRead > 0)
				{
					string strNow = txt_ExportFolder.Text.Substring(intRead-1,1);
					string strNow1 = "";
					if(intRead > 1)
					{
						strNow1 = txt_ExportFolder.Text.Substring(intRead-2,1);
					}

					// A trailing backslash is dropped unless it follows a colon: "C:\work\"
					// becomes "C:\work", but a drive root "C:\" is kept.
					if(strNow.Equals(@"\") && strNow1 != ":")
					{
						txt_ExportFolder.Text = txt_ExportFolder.Text.Substring(0, txt_ExportFolder.Text.Length-1);
					}
				}
			}
			else
			{
				// Focus was already moved to the failing box in the branches above, so only the
				// message box is shown here.
				MessageBox.Show(strErrorMessage, UtilStr.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				bError = true;
			}

	#endregion

			return bError;
		}

		/// <summary>
		/// シート名のエラーチェック
		/// </summary>
		/// <returns></returns>
		private bool SheetErrorCheck()
		{
			// エラー文字列
			string strErrorMessage = string.Empty;

			bool bError = false;

			// An empty sheet name passes this check; only non-empty names are scanned, stopping at
			// the first forbidden character.
			if(txt_SheetName.Text != "")
			{
				// 文字数分ループ
				for(int i=0; i<txt_SheetName.Text.Length; i++)
				{
					// 文字列格納
					string strMoji = txt_SheetName.Text.Substring(i,1);

					// 使用不可文字内に
					// 文字列があるか検索
					if(ALIST_NOSAVE_SHEET.Contains(strMoji))
					{
						// ループを抜ける
						strErrorMessage = UtilStr.GetString("VeldaLor.Dialog.NouseSheetNameError");
						break;
					}
				}
			}

			if(strErrorMessage != string.Empty)
			{
				MessageBox.Show(strErrorMessage, UtilStr.GetString("VeldaLor.Dialog.ErrTitleError"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				txt_SheetName.Focus();
				bError = true;
			}
			return bError;
		}

		#endregion 

		/// <summary>
		/// 文字列設定メソッド
		/// </summary>
		public void InitializeString()
		{
			// ボタン表示文字列設定
			this.btn_OK.Text = UtilStr.GetString("VeldaLor.Dialog.OKButton");
			// These labels and texts replace the resource values loaded by InitializeComponent.
			this.btn_Cancel.Text = UtilStr.GetString("VeldaLor.Dialog.CancelButton");

			this.rdo_KaiSheet.Text = UtilStr.GetString("VeldaLor.Dialog.SheetCopy");
			this.rdo_SheetPrint.Text = UtilStr.GetString("VeldaLor.Dialog.SheetPrint");
			this.rdo_NewBook.Text = UtilStr.GetString("VeldaLor.Dialog.NewBook");
			this.rdo_BookDisp.Text = UtilStr.GetString("VeldaLor.Dialog.BookDisp");
			this.rdo_BookNoDisp.Text = UtilStr.GetString("VeldaLor.Dialog.NoBookDisp");
			this.rdo_BookPrint.Text = UtilStr.GetString("VeldaLor.Dialog.BookPrint");
			this.rdo_Export.Text = UtilStr.GetString("VeldaLor.Dialog.Export");
			this.rdo_Macro.Text = UtilStr.GetString("VeldaLor.Dialog.MacroExecution");
			this.rdo_ExcelClose.Text = UtilStr.GetString("VeldaLor.Dialog.ExcelClose");

			// Sheet-name default, used unless InitSetting later restores a stored name.
			this.txt_SheetName.Text = INIT_SHEET;
			this.lbl_SheetName.Text = UtilStr.GetString("VeldaLor.Dialog.SheetName");
			this.lbl_FileName.Text = UtilStr.GetString("VeldaLor.Dialog.FileName");
			this.lbl_ExportFolder.Text = UtilStr.GetString("VeldaLor.Dialog.SaveFolder");
			this.lbl_ExportType.Text = UtilStr.GetString("VeldaLor.Dialog.SaveType");
			this.lbl_Action.Text = UtilStr.GetString("VeldaLor.Dialog.LastPageRemoveActionReport");

			this.rdo_Html.Text = UtilStr.GetString("VeldaLor.Dialog.HtmlExtension");
			this.rdo_Csv.Text = UtilStr.GetString("VeldaLor.Dialog.CsvExtension");
			// Default file name carries ".csv" because rdo_Csv starts checked in the designer,
			// keeping name and format consistent.
			this.txt_FileName.Text = INIT_FILENAME + EXT_CSV_WITH_COMMA;
			this.btn_Init.Text = UtilStr.GetString("VeldaLor.Dialog.InitReturnButton");
			this.btn_Folder.Text = INIT_FOLDERBTN;

			this.Text = UtilStr.GetString("VeldaLor.Dialog.ExcelOpeFuncDlgTitle");

		}

		/// <summary>
		/// 抽象メソッド(コントロール設定メソッド)
		/// </summary>
		public void InitializeControls()
		{
			// Only the value 4 is handled; the quit and new-book radios are disabled and every
			// other value leaves all radios enabled.
			if(m_intColumnType == 4)
			{
				rdo_ExcelClose.Enabled = false;
				rdo_NewBook.Enabled = false;
			}
		}

		/// <summary>
		/// 抽象メソッド(Dialogのデータメンバにデータを設定するメソッド)
		/// thisでは利用しないため、実装だけする
		/// </summary>
		public void InitializeDataBindings() {}

	}
}
