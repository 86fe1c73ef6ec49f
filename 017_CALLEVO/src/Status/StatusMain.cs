/*
 * Shows whether ProServer is running and which project file and build it has loaded, next to the
 * file and build open in the editor, and lets the user start or reload the server with that file,
 * or stop it. Reset queries the server, fills the labels and stores the derived PROSERVER_STATUS
 * in m_iProServerStatus. A timer ticks every 2 seconds while the control is visible, derives the
 * status again and calls Reset only when it differs from the stored value. Registering with
 * OpenService and SaveService means opening or saving also calls Reset. Reloading goes through
 * ReloadNPX, which makes sure the file is saved before ProcessReload loads its path into the
 * server and reports the result.
 */
namespace CALLEVO.Status
{
	using APSTCommon.Class;
	using APSTCommon.Interface;
	using APSTEnv;
	using APSTLw;
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// StatusMain 概要の説明です。
	/// </summary>
	public class StatusMain : UserControl, OpenServiceItemInterface, SaveServiceItemInterface
	{
		/// <summary>
		/// 特殊メンバ
		/// </summary>
		private const int m_iTimerInterval = 2000;	// ポーリングタイマのインターバル

		#region "子コンポーネント"
		/// <summary>
		/// Only DeviceMonitor uses this child control, passing its argument straight through.
		/// </summary>
		private CALLEVO.Status.MenuBox ucMenuBox;
		#endregion

		#region "Windows コンポーネント デザイナで生成されたコード "
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		/// <summary>
		/// Created here rather than through the components container; the constructor attaches its
		/// Tick handler, and OnVisibleChanged starts and stops it.
		/// </summary>
		private System.Windows.Forms.Timer ProserverMonitorTimer = new System.Windows.Forms.Timer();
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblFileTitle;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Label lblBuildTitle;
		private System.Windows.Forms.Label lblBuild;
		private System.Windows.Forms.Label lblOpenNPXPathForStudio;
		private System.Windows.Forms.Label lblOpenNPXBuildForStudio;
		private System.Windows.Forms.Label lblStudioFileTitle;
		private System.Windows.Forms.Label lblStudioBuildTitle;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		#endregion
		#region プロパティ
		// ProStudio/ProServer 稼動状況
		private int m_iProServerStatus = (int) PROSERVER_STATUS.STOP;
		/// <summary>
		/// Reset and ProserverMonitorTimerTick each derive these values with the same checks, so a
		/// new case must be added to both, or the timer will call Reset on every tick.
		/// </summary>
		private enum PROSERVER_STATUS
		{
			STOP = 0,
			SAME_PROJECT_RUN,
			NON_PROJECT_RUN,
			OTHER_PROJECT_RUN
		}
		#endregion

        private static Lw lw = new Lw("StatusMain");

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StatusMain()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			
			// 文字列初期化
			InitializeString();

			// 各種サービスア
			InitializeServices();

			// タイマコールバックルーチンの割り付け。
			ProserverMonitorTimer.Tick += new EventHandler(this.ProserverMonitorTimerTick);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// タイマを止める。
			if (ProserverMonitorTimer.Enabled)
			{
				// Stopping first means no further Tick can call Reset while the labels are being
				// disposed.
				ProserverMonitorTimer.Stop();
			}
			// リソースの破棄
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region "Windows フォーム デザイナで生成されたコード "
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusMain));
            this.ucMenuBox = new MenuBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBuild = new System.Windows.Forms.Label();
            this.lblBuildTitle = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.lblFileTitle = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblStudioFileTitle = new System.Windows.Forms.Label();
            this.lblOpenNPXPathForStudio = new System.Windows.Forms.Label();
            this.lblOpenNPXBuildForStudio = new System.Windows.Forms.Label();
            this.lblStudioBuildTitle = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucMenuBox
            // 
            resources.ApplyResources(this.ucMenuBox, "ucMenuBox");
            this.ucMenuBox.BackColor = System.Drawing.Color.Silver;
            this.ucMenuBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMenuBox.BackgroundImage")));
            this.ucMenuBox.Name = "ucMenuBox";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.label2);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.lblBuild);
            this.pnlMain.Controls.Add(this.lblBuildTitle);
            this.pnlMain.Controls.Add(this.lblFile);
            this.pnlMain.Controls.Add(this.lblFileTitle);
            this.pnlMain.Controls.Add(this.btnStop);
            this.pnlMain.Controls.Add(this.btnStart);
            this.pnlMain.Controls.Add(this.lblStatus);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.lblStudioFileTitle);
            this.pnlMain.Controls.Add(this.lblOpenNPXPathForStudio);
            this.pnlMain.Controls.Add(this.lblOpenNPXBuildForStudio);
            this.pnlMain.Controls.Add(this.lblStudioBuildTitle);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblBuild
            // 
            this.lblBuild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblBuild, "lblBuild");
            this.lblBuild.Name = "lblBuild";
            // 
            // lblBuildTitle
            // 
            resources.ApplyResources(this.lblBuildTitle, "lblBuildTitle");
            this.lblBuildTitle.Name = "lblBuildTitle";
            // 
            // lblFile
            // 
            this.lblFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblFile, "lblFile");
            this.lblFile.Name = "lblFile";
            // 
            // lblFileTitle
            // 
            resources.ApplyResources(this.lblFileTitle, "lblFileTitle");
            this.lblFileTitle.Name = "lblFileTitle";
            // 
            // btnStop
            // 
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStop.BackgroundImage")));
            this.btnStop.Name = "btnStop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStart.BackgroundImage")));
            this.btnStart.Name = "btnStart";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.Name = "lblTitle";
            // 
            // lblStudioFileTitle
            // 
            resources.ApplyResources(this.lblStudioFileTitle, "lblStudioFileTitle");
            this.lblStudioFileTitle.Name = "lblStudioFileTitle";
            // 
            // lblOpenNPXPathForStudio
            // 
            this.lblOpenNPXPathForStudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOpenNPXPathForStudio, "lblOpenNPXPathForStudio");
            this.lblOpenNPXPathForStudio.Name = "lblOpenNPXPathForStudio";
            // 
            // lblOpenNPXBuildForStudio
            // 
            this.lblOpenNPXBuildForStudio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOpenNPXBuildForStudio, "lblOpenNPXBuildForStudio");
            this.lblOpenNPXBuildForStudio.Name = "lblOpenNPXBuildForStudio";
            // 
            // lblStudioBuildTitle
            // 
            resources.ApplyResources(this.lblStudioBuildTitle, "lblStudioBuildTitle");
            this.lblStudioBuildTitle.Name = "lblStudioBuildTitle";
            // 
            // StatusMain
            // 
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucMenuBox);
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Name = "StatusMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// プロパティ:Visibleが変更された時
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			// Reset runs before Start so the stored status is current when the first tick compares
			// against it.
			if (this.Visible)
			{
 				// 表示を初期化する
				Reset();
				// タイマのインターバルを設定する
				ProserverMonitorTimer.Interval = m_iTimerInterval;
				// タイマを開始する。
				ProserverMonitorTimer.Start();
			}
			else
			{
				// Polling only runs while the control is shown.
				ProserverMonitorTimer.Stop();
			}
		}
            

		/// <summary>
		/// 接続テストボタン
		/// </summary>
		private void btnReLoad_Click(object sender, System.EventArgs e)
		{
		}

	    /// <summary>
	    /// The running check only chooses the caption key. ProcessReload later uses that key to
	    /// decide between the reload and load success messages.
	    /// </summary>
	    private void btnStart_Click(object sender, System.EventArgs e)
	    {
	        int port = 0;
	        string sFileName = null;
	        if (UnManageDLLCaller.IsProServerRunning(ref sFileName, ref port))
	        {
	            ReloadNPX(SMK.APST_Status_StatusMain_btnReLoad_Text);

	        }
	        else
	        {
	            ReloadNPX(SMK.APST_Status_StatusMain_btnStart_Text);
	        }
	    }

	    /// <summary>
	    /// Stop only calls the terminate routine when the server reports it is running. Reset runs
	    /// in both cases so the buttons match the new state.
	    /// </summary>
	    private void btnStop_Click(object sender, System.EventArgs e)
		{
			// ExitValue
			int iExitValue;
			
			// 実行中のFileName取得用
			string sFileName = null;
			// 実行中のBuildNo取得用
			int iBuildNo = 0;

			// ProServerの状態を取得する。
			if (UnManageDLLCaller.IsProServerRunning(ref sFileName, ref iBuildNo))
			{
				// The application is disabled for the duration of the blocking terminate call. A
				// non-zero return value is shown as a ProEasy error.
				APSTEnv.theApp.Disable();
				// 終了処理
				iExitValue = LibWrap.EasyTermServer2();
				APSTEnv.theApp.Enable();
				// エラーの場合はメッセージを表示
				if (iExitValue != 0)
				{	
					MessageManager.ProEasyErrorMessage(SMK.APST_Status_StatusMain_btnStop_Text, iExitValue);
				}
			}
			
			// 表示を更新する
			Reset();
		}

		/// <summary>
		/// 表示を初期化する
		/// </summary>
		public void Reset()
		{
			string sFileName = "";
			int iBuildNo = 0;

			// ProStudio状態表示
			if (UnManageDLLCaller.IsProServerRunning(ref sFileName, ref iBuildNo))
			{
				// Running with an empty file name means the server has no project loaded. File and
				// build labels are cleared.
				if (sFileName == "")
				{
					lblStatus.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_lblStatus_Text_1);
					lblFile.Text = "";
					lblBuild.Text = "";
					m_iProServerStatus = (int) PROSERVER_STATUS.NON_PROJECT_RUN;
				}
				else
				{
					lblStatus.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_lblStatus_Text_2);
					lblFile.Text = sFileName;
					lblBuild.Text = iBuildNo.ToString();
					m_iProServerStatus = (int) PROSERVER_STATUS.SAME_PROJECT_RUN;
					// Openできないファイル名の時はステータス表示を変える
					if (string.Compare(sFileName, APSTCommon.Class.APSTManager.MibenixFile, true) != 0)
					{
						lblStatus.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_lblStatus_Text_3);
						m_iProServerStatus = (int) PROSERVER_STATUS.OTHER_PROJECT_RUN;
					}
				}
				// While the server runs, the start button shows the reload text and Stop is
				// enabled. When it is stopped, the start text is shown and Stop is disabled.
				btnStart.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_btnReLoad_Text);
				btnStop.Enabled = true;
			}
			else
			{
				lblStatus.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_lblStatus_Text_0);
				lblFile.Text = "";
				lblBuild.Text = "";

				btnStart.Text = APSTCommon.Class.StringManager.GetString(SMK.APST_Status_StatusMain_btnStart_Text);
				btnStop.Enabled = false;

				m_iProServerStatus = (int) PROSERVER_STATUS.STOP;
			}
			// The editor-side labels are filled whatever the server state. A build number is read
			// from the project table only when a file is open.
			lblOpenNPXPathForStudio.Text = APSTCommon.Class.APSTManager.MibenixFile ;
			if(APSTCommon.Class.APSTManager.MibenixFile == "")
			{
				lblOpenNPXBuildForStudio.Text = "";
			}
			else
			{
				APSTCommon.Class.T_ProjectCommon projectCommon = new APSTCommon.Class.T_ProjectCommon();
				projectCommon.SetRow();
				int build_no = projectCommon.BuildNo;
				lblOpenNPXBuildForStudio.Text = build_no.ToString();
			}
		}

		/// <summary>
		/// NPX のリロード（※他から呼ぶ場合はこれを呼ぶこと）
		/// </summary>
		public void ReloadNPX()
		{
			// This always passes the reload caption, so on success the reload message is shown
			// even if the server was stopped. LoadOrReloadNPX instead picks the caption from the
			// server state.
			ReloadNPX(SMK.APST_Status_StatusMain_btnReLoad_Text);
		}

		/// <summary>
		/// NPX のリロード（画面保存しない場合）
		/// </summary>
		public bool ReloadNPXWithoutSave()
		{
			// ProServerの状態を取得する。
			string fileName = null;
			// Unlike ReloadNPX, this skips the save prompts and loads whatever is at the current
			// file path. It calls Reset itself because ProcessReload does not.
			int buildNo = 0;
			bool valueFlag;
			if (UnManageDLLCaller.IsProServerRunning(ref fileName, ref buildNo))
			{
				// リロードに関する共通処理
				valueFlag = ProcessReload(SMK.APST_Status_StatusMain_btnReLoad_Text);
				// 表示を更新する
				Reset();
			}
			else
			{
				// リロードに関する共通処理
				valueFlag = ProcessReload(SMK.APST_Status_StatusMain_btnStart_Text);
				// 表示を更新する
				Reset();
			}
			return (valueFlag);
		}

		/// <summary>
		/// NPX のロード／リリード（必要に応じて）
		/// </summary>
		public bool LoadOrReloadNPX()
		{
			// ProServerの状態を取得する。
			string fileName = null;
			int buildNo = 0;
			bool valueFlag;
			// Same caption choice as btnStart_Click, but the result is returned. It goes through
			// the save prompts in ReloadNPX.
			if (UnManageDLLCaller.IsProServerRunning(ref fileName, ref buildNo))
			{
				valueFlag = ReloadNPX(SMK.APST_Status_StatusMain_btnReLoad_Text);
			}
			else
			{
				valueFlag = ReloadNPX(SMK.APST_Status_StatusMain_btnStart_Text);
			}
			return (valueFlag);
		}

		/// <summary>
		/// 文字列初期化処理
		/// </summary>
		private void InitializeString()
		{
			//common.i18n
			lblTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblTitle_Text);
			// btnStart text is not set here, because Reset sets it from the server state every
			// time it runs.
			btnStop.Text = StringManager.GetString(SMK.APST_Status_StatusMain_btnStop_Text);
			lblBuildTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblBuildTitle_Text);
			lblFileTitle.Text= StringManager.GetString(SMK.APST_Status_StatusMain_ProServerLoadProject);
			lblStudioBuildTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_lblBuildTitle_Text);
			lblStudioFileTitle.Text = StringManager.GetString(SMK.APST_Status_StatusMain_ProStudioOpenProject);
		}
		
		/// <summary>
		/// 各種サービスに登録
		/// </summary>
		/// <remarks>各種サービスに登録する。</remarks>
		private void InitializeServices()
		{
			// OpenService、登録
			StatusMain Ptr_This = this;
			// The services keep this instance and later call Opened, Saved and the Prepare methods
			// on it.
			APSTCommon.Services.OpenService.RegistServiceItem(Ptr_This);
			// SaveService、登録
			APSTCommon.Services.SaveService.RegistServiceItem(Ptr_This);
		}

		#region OpenServiceItem実装

		/// <summary>
		/// OpenService:開いて使えるかどうか
		/// </summary>
		/// <returns>使ってもいいかどうか</returns>
		/// <remarks>使用0K</remarks>
		public bool PrePareOpen()
		{
			// Never blocks an open.
			return true;		// 開いて使用できる
		}

		/// <summary>
		/// OpenService:開いた通知
		/// </summary>
		public void Opened()
		{
			Reset();
		}
		#endregion

		/// <summary>
		/// NPXのリロード
		/// </summary>
		/// <returns>成功したらtrue</returns>
		private bool ReloadNPX(APSTEnv.KeyString whern_err_occured_dialog_caption)
		{
			// Returns false without loading if the user declines a prompt or the save fails. An
			// unnamed file goes through Save(true, true) and a title update. A named file is saved
			// with Save(false, true), and only if it has changes.
			bool			breturn_flag=false;

			// 開いているNPXにファイル名がない場合
			if (APSTCommon.Class.TableManager.MIBENIXTables.OpenFileName() == "")
			{
				// NPXが保存されていないなら警告を出して
				if(!(MessageManager.YesNoMessage(whern_err_occured_dialog_caption,
					MMK.SHOW_MIBENIX_FILE_NOT_SAVING_BECAUSEOF_RELOADING_TO_PROSERVER,
					APSTCommon.Class.StringManager.GetString(whern_err_occured_dialog_caption)))){return(breturn_flag);}
				// 名前を付けて保存を行う
				if(!( (MainForm)(APSTEnv.theApp.MainForm)).Save(true, true))
				{return(breturn_flag);}
				((MainForm)(APSTEnv.theApp.MainForm)).TitleOpenFileNameUpdate();
			}
			else
			{
				if (APSTCommon.Class.APSTManager.IsChanged)
				{
					// 保存する前に警告を出して
					if(!(MessageManager.YesNoMessage(whern_err_occured_dialog_caption,
						MMK.SAVING_BOFORE_IT_EXECUTES,
						APSTCommon.Class.StringManager.GetString(whern_err_occured_dialog_caption)))){return(breturn_flag);}
					// 上書き実行
					if(!( (MainForm)(APSTEnv.theApp.MainForm)).Save(false, true))
					{return(breturn_flag);}
				}
			}

			// Reload処理を行う
			breturn_flag = ProcessReload(whern_err_occured_dialog_caption);

			// 表示を更新する
			Reset();

			return (breturn_flag);
		}

		/// <summary>
		/// NPXのリロード処理
		/// </summary>
		/// <returns>成功したらtrue</returns>
		private bool ProcessReload(APSTEnv.KeyString whern_err_occured_dialog_caption)
		{
			// The path is read at call time, so ReloadNPX must finish saving first; an unnamed
			// file has no path to load. ExitValue is filled by the load call and passed on to the
			// error dialog.
			string	sFilePath	= APSTCommon.Class.TableManager.MIBENIXTables.OpenFilePath();
			int		ExitValue	= 0;
			//Reloadに使用する
			bool	breturn_flag= APSTCommon.Class.UnManageDLLCaller.ProServerLoadNetworkProject(sFilePath, true, ref ExitValue);

			// 結果に応じてメッセージを表示
			if(breturn_flag)
			{
				// The caption's key string picks the message. The reload key gives the
				// reload-success text; any other key gives the load-success text.
				if(whern_err_occured_dialog_caption.key == "APST.Status.StatusMain.btnReLoad.Text")
				{MessageManager.InformationMessage(this,
					 whern_err_occured_dialog_caption,
					 SMK.ProServerEx_ReLoad_Success);
				}
				else
				{
					{MessageManager.InformationMessage(this,
						 whern_err_occured_dialog_caption,
						 SMK.ProServerEx_Load_Success);
					}
				}
			}
			else
			{
				//0の場合も正常終了
				//_ptrLib->EasyGetSystemDownCode()の取得に失敗した場合
				try{
					// A failed load shows an error only when the system down code is non-zero. If
					// reading that code throws, the error is shown anyway.
					if(LibWrap.EasyGetSystemDownCode() != 0)
					{
						MessageManager.ProEasyErrorMessage(whern_err_occured_dialog_caption, ExitValue);
					}

				}catch(Exception ex){
					Lw.Dummy(ex);
					MessageManager.ProEasyErrorMessage(whern_err_occured_dialog_caption, ExitValue);
				}
			}

			// 関数終了
			return (breturn_flag);
		}

		/// <summary>
		/// ProserverのProServerLoadProject監視用コールバック
		/// </summary>
		private void ProserverMonitorTimerTick (Object myObject,EventArgs myEventArgs)
		{
			// Proserver状態が変わったら更新する
			int iPsitStatus;
			string sFileName = null;
			int iBuildNo = 0;
			// This repeats Reset's status derivation without touching any labels, so polling
			// changes nothing visible until the state changes.
			if (UnManageDLLCaller.IsProServerRunning(ref sFileName, ref iBuildNo))
			{
				if (sFileName == "")
				{
					iPsitStatus = (int) PROSERVER_STATUS.NON_PROJECT_RUN;
				}
				else
				{
					// Openできないファイル名の時はステータス表示を変える
					if (string.Compare(sFileName, APSTCommon.Class.APSTManager.MibenixFile, true) != 0)
					{
						iPsitStatus = (int) PROSERVER_STATUS.OTHER_PROJECT_RUN;
					}
					else
					{
						iPsitStatus = (int) PROSERVER_STATUS.SAME_PROJECT_RUN;
					}
				}
			}
			else
			{
				iPsitStatus = (int) PROSERVER_STATUS.STOP;
			}
			// Example: stored STOP, then the server starts with the open file, giving
			// SAME_PROJECT_RUN, which differs, so Reset runs. Editor-side changes that leave the
			// status unchanged wait for an open or a save.
			if (m_iProServerStatus != iPsitStatus)
			{
				Reset();
			}
		}

		#region SaveServiceItem 実装
		/// <summary>
		/// SaveService: 保存後に呼び出される。
		/// </summary>
		/// <remarks>保存するたびに画面をリフレッシュする。</remarks>
		public void Saved()
		{
			// Refreshes after every save, because the editor's file name, build number and
			// comparison with the server may all have changed.
			Reset();
		}

		/// <summary>
		/// SaveService: 保存する前に呼び出される。
		/// </summary>
		/// <returns>保存しても良い場合はtrue。</returns>
		/// <remarks>保存0K</remarks>
		public bool PrePareSave()
		{
			// Never blocks a save.
			return true;		// 保存処理を行う
		}
		#endregion

		#region InstructServiceItem実装
		/// <summary>
		///  InstructService:機器監視
		/// </summary>
		/// <param name="monitor_parameter">機器監視インターフェース的な文字列</param>
		public void DeviceMonitor(string monitor_parameter)
		{
			// Forwards to the menu box unchanged.
			ucMenuBox.DeviceMonitor(monitor_parameter);
		}
		#endregion
	}
}
