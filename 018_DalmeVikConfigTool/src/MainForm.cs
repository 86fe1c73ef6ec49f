/*
 * Holds one TagConfig at a time and shows it in four synchronised views: the station explorer
 * tree, the item ID tree, the tag parameter view, and the error and search-result lists. Menu,
 * toolbar and context-menu handlers change the config through the station explorer or the
 * parameter view. Afterwards they refresh the matching item ID node, trim or swap search results
 * and rebuild the error list from TagConfiguration.GetErrors(). Window geometry and splitter
 * positions are read from an XML file in the startup folder at construction and written back on
 * close. The form passes itself to ProgressReporter, and its IProgressReport members drive the
 * status strip during loading and symbol import.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DalmeVik.Config.IO;
using DalmeVik.Config.Items;
using DalmeVik.Config.NetApi;
using DalmeVik.Config.OpcConfiguration;

namespace DalmeVik.Config.Tool
{
	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form, IProgressReport
	{
		#region Constant

		// ウィンドウサイズ情報保存ファイル 
		private static readonly string WINDOW_SETTING_FILE = "WindowSettings.xml";

		// OPCEXのProgID 
		private static readonly string DALMEVIK_PROGID = @"Peltetro.DalmeVik.1";

		#endregion

		#region Field

		// 前回保留しておいたウィンドウ倍率 
		private WindowRectangle _CurrentWindowRect = new WindowRectangle();

		// サーバコンフィグ管理オブジェクト 
		private TagConfig _TagConfig;
		// コンフィグファイル名 
		private string _TagConfigFileName;

		// ツリータブ 
		private enum TreeTabsIndex
		{
			/// <summary>
			/// Values match the order in which the tab pages are added to tcTrees, because
			/// ShowTreesOf and tcTrees_Selected use them as TabPages indexes.
			/// </summary>
			StationExplorer = 0,
			ItemIDView = 1,
		}

		// 下段リストタブ 
		private enum ListTabsIndex
		{
			/// <summary>
			/// Values match the order of the pages in tcLists and are used as indexes by
			/// ShowListsOf; reordering the pages would break this.
			/// </summary>
			ErrorList = 0,
			TagSerchResult = 1,
		}
		#endregion

		#region Constructor

		/// <summary>
		/// InitializeComponent must run first, because Initialize writes to the menu items, tabs
		/// and views it creates.
		/// </summary>
		public MainForm()
		{
			// Initialize then applies resource texts, restores window settings and shows an empty
			// config, so TagConfiguration is never null once construction ends.
			InitializeComponent();
			Initialize();
		}
		#endregion

		#region Private Method

		/// <summary>
		/// 初期処理 
		/// </summary>
		private void Initialize()
		{
			// リソース設定 
			SetResources();
			// 各種設定ロード 
			LoadWindowSettings();

			// 新規コンフィグを表示 
			NewTagConfiguration();
		}

		/// <summary>
		/// Activated fires on every return to the form, so the flag limits the empty NPX warning to
		/// the first activation.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			// After the first activation this branch only forwards to the base class.
			if (_FirstTime)
			{
				base.OnActivated(e);
				return;
			}
			// The flag is set before the message box is shown, so the box taking and returning
			// focus cannot trigger a second warning.
			_FirstTime = true;

			// 空のNPXの場合はワーニングを表示する 
			TagConfig config = TagConfiguration;
			// TagConfiguration is already set here because the constructor called
			// NewTagConfiguration.
			NPXInformation npxInfo = config.NPXInfo;
			if (npxInfo.IsEmpty)
			{
				// ワーニングメッセージ 
				string stringWarningMessage = GetStringResource("LoadEmptyNPX");
				MessageBox.Show(
					stringWarningMessage,
					Program.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
			}
			base.OnActivated(e);
		}

		// 初回アクティブ化済みフラグ 
		private bool _FirstTime = false;
		/// <summary>
		/// Location is only recorded in the Normal state, so a maximised or minimised position
		/// never overwrites the restore rectangle that is saved on close.
		/// </summary>
		protected override void OnMove(EventArgs e)
		{
			// The Normal check keeps positions such as a minimised window's off-screen location
			// out of the saved settings.
			if (WindowState == FormWindowState.Normal)
			{
				_CurrentWindowRect.Location = Location;
			}
			base.OnMove(e);
		}

		/// <summary>
		/// Location and Size are already kept current by OnMove and OnResize, so only WindowState
		/// has to be captured here.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			// A settings write failure is shown but not rethrown, so the window still finishes
			// closing.
			try
			{
				// 終了時にウィンドウサイズと表示状態を記録 
				_CurrentWindowRect.WindowState = WindowState;

				// 各種設定保存 
				SaveWindowSettings();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
			base.OnClosed(e);
		}

		/// <summary>
		/// SaveConfirm returns false when the user cancels or the save does not complete, which
		/// keeps the form open.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			// 保存確認処理 
			e.Cancel = !this.SaveConfirm();

			// The base is called after Cancel is set, so FormClosing subscribers see the decision.
			base.OnClosing(e);
		}

		/// <summary>
		/// 初期化時のウィンドウサイズを保持する 
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// Every exception from the resize logic is swallowed, so a layout problem never
			// interrupts resizing.
			try
			{
				// 初期時以外のウィンドウ倍率を保持 
				if (WindowState == FormWindowState.Normal)
				{
					// The size is recorded only when Normal, for the same reason as in OnMove.
					_CurrentWindowRect.Size = this.Size;
				}

				// The base resize runs first so the docked children have their new sizes before
				// they are checked below.
				base.OnResize(e);

				// アンカリングを自動的に行なうと、子ウィンドウが極端に 
				// 小さくなってしまう事があるため、あらためてアンカリング 
				// を行なう
				if (WindowState == FormWindowState.Normal)
				{
					// splitterH does not set MinExtra, so the Splitter default of 25 applies; when
					// the fill view has shrunk to that height, the bottom tabs are shrunk instead.
					if (tagParameterView.Height <= splitterH.MinExtra)
					{
						// Example: panel height 502, splitter height 4, MinExtra 25 gives tcLists
						// a height of 502 - (25 + 4) = 473.
						tcLists.Height = pnlSplitter.Height - (splitterH.MinExtra + splitterH.Height);
					}

					// The same guard applies horizontally: when the parameter view is squeezed to
					// splitterV's minimum extra, the left tree tabs give up width.
					if (tagParameterView.Width <= splitterV.MinExtra)
					{
						// Example: client width 792, splitter width 4, MinExtra 25 gives tcTrees a
						// width of 792 - 4 - 25 = 763.
						tcTrees.Width = this.ClientSize.Width - splitterV.Size.Width - splitterV.MinExtra;
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region Method

		/// <summary>
		/// ウィンドウ初期設定
		/// </summary>
		private void LoadWindowSettings()
		{
			// Errors are shown and swallowed, so a missing or corrupt settings file still lets the
			// form open with its designer layout.
			try
			{
				// The file is read from the executable's folder and not a per-user location, so
				// every user of this install shares it.
				WindowSettings settings =
					WindowSettings.Load(
						Application.StartupPath + @"\" + WINDOW_SETTING_FILE);
				// A null result leaves the designer size, the CenterScreen start position and the
				// default splitter positions in place.
				if (settings == null)
				{
					return;
				}

				// The window rectangle is applied before the splitter positions, because the
				// splitter setters check against the current panel and client sizes.
				this.WindowRectangle = settings.WindowRectangle;
				this.SplitPosition = settings.SplitPosition;

				// Column widths are passed straight to the views; their own setters decide what to
				// do with them.
				tagParameterView.ColsSize = settings.TagParameterColsSize;
				errorList.ColsSize = settings.ErrorListColsSize;
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// ウィンドウ設定保存
		/// </summary>
		private void SaveWindowSettings()
		{
			// A fresh settings object is filled from the live state each time; exceptions
			// propagate to the catch in OnClosed.
			WindowSettings settings = new WindowSettings();

			settings.WindowRectangle = this.WindowRectangle;
			settings.SplitPosition = this.SplitPosition;
			settings.TagParameterColsSize = tagParameterView.ColsSize;
			settings.ErrorListColsSize = errorList.ColsSize;

			// The path is built the same way as in LoadWindowSettings, so both always point at the
			// same file.
			settings.Save(Application.StartupPath + @"\" + WINDOW_SETTING_FILE);
		}

		/// <summary>
		/// メニュー項目のリソースを設定する
		/// </summary>
		private void SetResources()
		{
			// File
			this.miFile.Text = ConfigResourceManager.GetMenuString("File");
			// Menu captions come from ConfigResourceManager under keys of the form Group.Item and
			// replace the designer's English texts at startup.
			this.miNew.Text = ConfigResourceManager.GetMenuString("File.New");
			this.miOpen.Text = ConfigResourceManager.GetMenuString("File.Open");
			this.miSave.Text = ConfigResourceManager.GetMenuString("File.Save");
			this.miSaveAs.Text = ConfigResourceManager.GetMenuString("File.SaveAs");
			this.miExit.Text = ConfigResourceManager.GetMenuString("File.Exit");

			// Edit
			this.miEdit.Text = ConfigResourceManager.GetMenuString("Edit");
			this.miDelete.Text = ConfigResourceManager.GetMenuString("Edit.Delete");
			this.miRename.Text = ConfigResourceManager.GetMenuString("Edit.Rename");
			this.miModify.Text = ConfigResourceManager.GetMenuString("Edit.Modify");
			this.miAddTagGroup.Text = ConfigResourceManager.GetMenuString("Edit.AddTagGroup");
			this.miAddTag.Text = ConfigResourceManager.GetMenuString("Edit.AddTag");
			this.miFind.Text = ConfigResourceManager.GetMenuString("Edit.TagFind");
			this.miNPXSymbolImport.Text = ConfigResourceManager.GetMenuString("Edit.NPXSymbolImport");

			// View
			this.miView.Text = ConfigResourceManager.GetMenuString("View");
			this.miStationExplorer.Text = ConfigResourceManager.GetMenuString("View.StationExplorer");
			this.miItemIDView.Text = ConfigResourceManager.GetMenuString("View.ItemIDView");
			this.miErrorList.Text = ConfigResourceManager.GetMenuString("View.ErrorList");
			this.miSearchResult.Text = ConfigResourceManager.GetMenuString("View.SearchResult");

			// OpcServer
			this.miOpcServer.Text = ConfigResourceManager.GetMenuString("OpcServer");
			this.miShutdown.Text = ConfigResourceManager.GetMenuString("OpcServer.Shutdown");
			this.miOpcServerSettings.Text = ConfigResourceManager.GetMenuString("OpcServer.Settings");
			this.miScanCycleListSetup.Text = ConfigResourceManager.GetMenuString("OpcServer.ScanCycleListSetup");

			// Tool
			this.miTool.Text = ConfigResourceManager.GetMenuString("Tool");
			this.miOption.Text = ConfigResourceManager.GetMenuString("Tool.Option");

			// Help
			this.miHelp.Text = ConfigResourceManager.GetMenuString("Help");
			this.miReferenceManual.Text = ConfigResourceManager.GetMenuString("Help.ReferenceManual");
			this.miAbout.Text = ConfigResourceManager.GetMenuString("Help.About");

			// イメージ 
			// メインメニュー 
			miNew.Image = ImageResource.GetImage(ImageIndex.New);
			// The menu items and their toolbar twins load the same ImageIndex entries, so each
			// action has one icon in both places.
			miOpen.Image = ImageResource.GetImage(ImageIndex.Open);
			miSave.Image = ImageResource.GetImage(ImageIndex.Save);
			miDelete.Image = ImageResource.GetImage(ImageIndex.Delete);
			miAddTagGroup.Image = ImageResource.GetImage(ImageIndex.NewGroup);
			miAddTag.Image = ImageResource.GetImage(ImageIndex.NewTag);
			miFind.Image = ImageResource.GetImage(ImageIndex.TagFind);
			miReferenceManual.Image = ImageResource.GetImage(ImageIndex.Help);

			// ツールストリップ 
			tsbNew.ToolTipText = GetStringResource("ToolStrip.New");
			// The designer left placeholder texts on the toolbar buttons, so the tooltips are
			// replaced from the string resources here.
			tsbOpen.ToolTipText = GetStringResource("ToolStrip.Open");
			tsbSave.ToolTipText = GetStringResource("ToolStrip.Save");
			tsbAddTagGroup.ToolTipText = GetStringResource("ToolStrip.AddTagGroup");
			tsbAddTag.ToolTipText = GetStringResource("ToolStrip.AddTag");
			tsbDelete.ToolTipText = GetStringResource("ToolStrip.Delete");
			tsbTagFind.ToolTipText = GetStringResource("ToolStrip.TagFind");

			// The toolbar buttons display only an image (DisplayStyle Image), so these images are
			// their only visible content.
			tsbNew.Image = ImageResource.GetImage(ImageIndex.New);
			tsbOpen.Image = ImageResource.GetImage(ImageIndex.Open);
			tsbSave.Image = ImageResource.GetImage(ImageIndex.Save);
			tsbAddTagGroup.Image = ImageResource.GetImage(ImageIndex.NewGroup);
			tsbAddTag.Image = ImageResource.GetImage(ImageIndex.NewTag);
			tsbDelete.Image = ImageResource.GetImage(ImageIndex.Delete);
			tsbTagFind.Image = ImageResource.GetImage(ImageIndex.TagFind);

			// タブ 
			tpStationExplorer.Text = GetStringResource("StationExplorerTab");
			// Tab captions come from the form's string resources rather than the menu strings.
			tpItemIDView.Text = GetStringResource("ItemIDViewTab");
			tpSerchResult.Text = GetStringResource("SerchResultTab");
			tpErrorList.Text = GetStringResource("ErrorListTab");
		}

		/// <summary>
		/// 文字列リソースを取得する
		/// </summary>
		private string GetStringResource(string resourceName)
		{
			// The lookup is keyed by this form's runtime type, so the keys resolve against
			// resources tied to that type.
			return ConfigResourceManager.GetString(this.GetType(), resourceName);
		}

		/// <summary>
		/// メニュー、ツールボタンを活性化状態に設定する 
		/// </summary>
		private void SetMenusEnabled(IMenu iMenu)
		{
			// メニュー &ツールボタンを初期状態にする 
			this.miDelete.Enabled = false;
			// Every edit item is disabled first, so the null returns below leave all edit commands
			// off instead of keeping stale states.
			this.miRename.Enabled = false;
			this.miModify.Enabled = false;
			this.miAddTagGroup.Enabled = false;
			this.miAddTag.Enabled = false;
			this.miFind.Enabled = false;
			this.miNPXSymbolImport.Enabled = false;
			this.tsbDelete.Enabled = false;
			this.tsbAddTagGroup.Enabled = false;
			this.tsbAddTag.Enabled = false;
			this.tsbTagFind.Enabled = false;

			// A sender that does not implement IMenu arrives here as null.
			if (iMenu == null)
			{
				return;
			}

			// The focused view decides which commands apply to its current selection.
			MenuEnabledDictionary menus = iMenu.GetMenusEnabled();
			if (menus == null)
			{
				return;
			}

			// Each MenuID is read by indexer, so the dictionary must hold an entry for all seven
			// IDs used here.
			this.miDelete.Enabled = menus[MenuID.Delete];
			this.miRename.Enabled = menus[MenuID.Rename];
			this.miModify.Enabled = menus[MenuID.Modify];
			this.miAddTagGroup.Enabled = menus[MenuID.AddTagGroup];
			this.miAddTag.Enabled = menus[MenuID.AddTag];
			this.miFind.Enabled = menus[MenuID.Find];
			this.miNPXSymbolImport.Enabled = menus[MenuID.NPXSymbolImport];
			// Each toolbar button takes the same flag as its menu item, so the two never disagree.
			this.tsbDelete.Enabled = menus[MenuID.Delete];
			this.tsbAddTagGroup.Enabled = menus[MenuID.AddTagGroup];
			this.tsbAddTag.Enabled = menus[MenuID.AddTag];
			this.tsbTagFind.Enabled = menus[MenuID.Find];
		}

		/// <summary>
		/// アイテムマネージャを取得する 
		/// </summary>
		private ItemManager GetItemManager(ItemNode node)
		{
			// Returns the ItemManager stored in the node's Tag, or null when there is no node.
			if (node == null)
			{
				return null;
			}

			return node.Tag;
		}

		/// <summary>
		/// 選択ノードを返す
		/// </summary>
		private ItemNode GetSelectedNode(object sender)
		{
			// Context-menu events carry the tree or the parameter view as sender; menu and toolbar
			// clicks carry a ToolStripItem and fall through to the focused control.
			ItemNode selectedNode = null;
			// The StationExplorer check comes first; a sender that is neither view falls through
			// to GetActiveNode.
			if (sender is StationExplorer)
			{
				// TreeView の ContextMenu から 
				selectedNode = ((StationExplorer)sender).SelectedNode;
			}
			else if (sender is TagParameterView)
			{
				// pnlRight(TagParameterView の含まれるパネル) の ContextMenu から 
				selectedNode = ((TagParameterView)sender).SelectedNode;
			}
			else
			{
				// 各コントロールの活性状態から 
				selectedNode = GetActiveNode();
			}

			return selectedNode;
		}

		/// <summary>
		/// アクティブなノードを取得する
		/// </summary>
		private ItemNode GetActiveNode()
		{
			// Returns null when focus is on any control other than the station explorer or the
			// parameter view.
			ItemNode activeNode = null;
			// ActiveControl is read at call time, so the result depends on which view had focus
			// when the command ran.
			Control active = this.ActiveControl;
			if (active is StationExplorer)
			{
				activeNode = ((StationExplorer)active).SelectedNode;
			}
			else if (active is TagParameterView)
			{
				activeNode = ((TagParameterView)active).SelectedNode;
			}

			return activeNode;
		}

		/// <summary>
		/// タグ編集ダイアログを開く 
		/// </summary>
		private void ShowTagEditDialog(ItemNode targetNode, Tag targetTag)
		{
			// A null tag opens the dialog in add mode with ItemAdded wired; a non-null tag opens
			// it in change mode with ItemChanged wired.
			TagEditDialog dlg = new TagEditDialog();
			// Only one of the two handlers is attached, so the dialog's events reach just the
			// matching handler below.
			if (targetTag == null)
			{
				// 追加の場合は追加イベントを受信する 
				dlg.ItemAdded += new TagEditDialog.ItemAddedEventHandler(tagEditDialog_ItemAdded);
			}
			else
			{
				// 変更の場合は変更イベントを受信する 
				dlg.ItemChanged += new TagEditDialog.ItemChangedEventHandler(tagEditDialog_ItemChanged);
			}
			// The handlers run while this modal call is open; the dialog is disposed once it
			// returns.
			dlg.ShowDialog(this, targetNode, targetTag);
			dlg.Dispose();
		}

		/// <summary>
		/// サーバコンフィグを保存する 
		/// </summary>
		private void SaveTagConfiguration(string fileName)
		{
			// Writes an already chosen path; the checks and prompts live in the two-argument
			// overload, which calls this one last.
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// If Save throws, the file name and caption below are skipped, so the window still
				// names the previous file.
				TagConfig config = this.TagConfiguration;
				// コンフィグ内容をファイルに書込 
				config.Save(fileName);

				// データ保持 
				TagConfigFileName = fileName;

				// ウィンドウキャプション再セット 
				this.Text = GetCaption();
			}
			finally
			{
				// The finally resets the cursor whether or not the write succeeded.
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// サーバコンフィグを表示する 
		/// </summary>
		private void ShowTagConfiguration(
			TagConfig config, TagConfigurationError[] errors, string fileName)
		{
			// 各表示項目更新 
			this.stationExplorer.ShowTagConfiguration(config);
			// Both trees are filled before the parameter view is pointed at the station explorer's
			// selection, so that selection refers to the new config.
			this.itemIDView.ShowTagConfiguration(config);
			// The parameter view follows whatever node the refilled station explorer reports as
			// selected.
			ShowSelectedItemParam(this.stationExplorer.SelectedNode);
			this.errorList.ShowErrorList(errors);
			// The error tab is brought forward and old search results are cleared, because they
			// refer to items of the previous config.
			ShowListsOf(ListTabsIndex.ErrorList);
			this.tagSearchResult.Clear();

			// 更新処理 
			config.Changed = false;
			// Changed is cleared so a freshly shown config does not trigger the save prompt; the
			// field is replaced only after all views are filled.
			TagConfiguration = config;
			TagConfigFileName = fileName;

			this.Text = GetCaption();
			// Focus goes to the station explorer, so its Enter event sets the edit menus for the
			// new tree.
			this.stationExplorer.Focus();
		}

		/// <summary>
		/// 新規のサーバコンフィグを表示する 
		/// </summary>
		private void NewTagConfiguration()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				// The new config is shown with no errors and a null file name, so the caption
				// shows the NewConfig resource text.
				TagConfig config = new TagConfig();
				// 表示 
				ShowTagConfiguration(config, null, null);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 読み込んだコンフィグのNPX情報が現在のNPX情報と
		/// 一致するか否かを調べる 
		/// </summary>
		/// <param name="npxTagConfig">読み込んだコンフィグのNPX情報</param>
		/// <returns>読込みを続行する場合は true</returns>
		private bool CompareNPXInformation(NPXInformation npxTagConfig)
		{
			// Compares the config's NPX data with the NPX currently installed; true means the load
			// may go on.
			NPXInformation currentNPXInfo = NPXInformation.GetNPXInfo();

			// Only two results stop or question the load; any other result continues silently.
			NPXVerificationResult result = npxTagConfig.CompareTo(currentNPXInfo);
			// A different base file is a hard stop. An empty current NPX is shown with the
			// BlankNPX resource text instead of a blank name.
			if (NPXVerificationResult.FileNotEqual == result)
			{
				// ベースファイル名が等しくない 
				string currentNPXName = (currentNPXInfo.IsEmpty) ?
					GetStringResource("BlankNPX") : currentNPXInfo.BaseFileName;
				string stringErrorNotEqual = string.Format(
					GetStringResource("NpxFileNotEqual"),
					npxTagConfig.BaseFileName,
					currentNPXName);
				MessageBox.Show(
					stringErrorNotEqual,
					Program.ApplicationName,
					MessageBoxButtons.OK,
					MessageBoxIcon.Exclamation);
				// Returning false makes LoadTagConfiguration abandon the file and keep the current
				// config.
				return false;
			}
			else if (NPXVerificationResult.BuildNumberNotEqual == result)
			{
				// ベースファイル名は等しいが、ビルド番号が等しくない 
				// ワーニングメッセージを表示する。 
				// ビルド番号で保存された Config と現在の ビルド番号を 
				// ワーニングメッセージに表示する。 
				string stringWarningBuildNumberNotEqual = string.Format(
					GetStringResource("NpxBuildNumberNotEqual"),
					npxTagConfig.BuiledNumber,
					currentNPXInfo.BuiledNumber);
				DialogResult result1 =
					MessageBox.Show(
						stringWarningBuildNumberNotEqual,
						Program.ApplicationName,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Exclamation);
				// A build-number mismatch only warns: Yes continues loading and No aborts like a
				// file mismatch.
				if (DialogResult.No == result1)
				{
					return false;
				}
			}
			// The configuration is accepted unless one of the two mismatches was reported above.
			return true;
		}

		/// <summary>
		/// サーバコンフィグを読み込む 
		/// </summary>
		private void LoadTagConfiguration(string fileName)
		{
			// Progress phases: file read up to 30, verification from 50 to 80, then display and
			// 100.
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// プログレスバー初期化 
				ProgressReporter.Initialize(this);
				ProgressReporter.BeginProgress(GetStringResource("LoadTagConfig"), 30);

				// サーバコンフィグ読込み 
				TagConfig config = TagConfig.Load(fileName);
				// If Load throws, nothing below runs and the current config stays on screen; the
				// finally hides the progress bar.
				ProgressReporter.ProgressValue = 30;

				// NPXバージョンを比較する 
				if (!this.CompareNPXInformation(config.NPXInfo))
				{
					// 一致しない場合は読込みを中止する。 
					return;
				}

				// 検査処理 
				ProgressReporter.SetNextPhase(GetStringResource("CheckTagConfig"), 50);
				// Verification runs on the loaded object before it is copied, and its errors go to
				// the error list.
				TagConfigurationError[] errors = config.Verify();
				ProgressReporter.ProgressValue = 80;

				// The loaded config is merged into a new TagConfig, and that copy, not the loaded
				// object, becomes TagConfiguration.
				TagConfig newTagConfig = new TagConfig();
				newTagConfig.Merge(config);
				ProgressReporter.SetNextPhase(GetStringResource("DisplayTagConfig"));

				// コンフィグ情報を表示する
				ShowTagConfiguration(newTagConfig, errors, fileName);

				// プログレスバー終了 
				ProgressReporter.ProgressValue = 100;
				ProgressReporter.EndProgress();
				// The progress bar is hidden before the warning box, so it does not stay visible
				// behind the modal message.
				if (0 < errors.Length)
				{
					// エラー発生メッセージ 
					string stringWarningErrorContained = GetStringResource("WarningErrorContained");
					MessageBox.Show(
						stringWarningErrorContained,
						Program.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
				}
			}
			finally
			{
				// EndProgress runs again here to cover the NPX mismatch return and exceptions;
				// repeating it only hides the strip items again.
				ProgressReporter.EndProgress();
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// ウィンドウキャプションを取得する 
		/// </summary>
		private string GetCaption()
		{
			// 新規コンフィグファイルの場合 
			string configFileName = Path.GetFileName(TagConfigFileName);
			// TagConfigFileName never returns null. Example: dir\plant.cfg becomes
			// "<ApplicationName> - plant.cfg", and an empty name becomes the NewConfig text.
			if (string.IsNullOrEmpty(configFileName))
			{
				configFileName = GetStringResource("NewConfig");
			}
			// The caption always puts the application name first and the file name after a spaced
			// dash.
			return Program.ApplicationName + " - " + configFileName;
		}

		/// <summary>
		/// 選択アイテムのパラメータを表示する 
		/// </summary>
		/// <param name="showItem">表示するノード</param>
		private void ShowSelectedItemParam(ItemNode showItem)
		{
			// The parameter view shows whatever node it is given; no check is made here.
			this.tagParameterView.TargetNode = showItem;
		}

		/// <summary>
		/// ツリータブを表示する 
		/// </summary>
		private void ShowTreesOf(TreeTabsIndex index)
		{
			// Setting SelectedTab to the tab that is already selected changes nothing, so that
			// case calls the TabControlEX method instead.
			TabPage tabPage = this.tcTrees.TabPages[(int)index];
			// Only a real change of tab raises tcTrees' Selected event, which in turn syncs the
			// selection between the trees.
			if (this.tcTrees.SelectedTab != tabPage)
			{
				this.tcTrees.SelectedTab = tabPage;
			}
			else
			{
				// This branch handles a tab that is already selected.
				this.tcTrees.ActivateTabPage(tabPage);
			}
		}

		/// <summary>
		/// リストタブを表示する 
		/// </summary>
		private void ShowListsOf(ListTabsIndex index)
		{
			// This is the same selection logic as ShowTreesOf, applied to the bottom tab control.
			TabPage tabPage = this.tcLists.TabPages[(int)index];
			if (this.tcLists.SelectedTab != tabPage)
			{
				this.tcLists.SelectedTab = tabPage;
			}
			else
			{
				this.tcLists.ActivateTabPage(tabPage);
			}
		}

		/// <summary>
		/// ノードに格納されているアイテムを取得する 
		/// </summary>		
		private ItemManager[] GetContainedAllItems(ItemNode[] nodes)
		{
			// A null array gives an empty result, so callers can pass it straight to
			// tagSearchResult.Remove.
			if (nodes == null)
			{
				return new ItemManager[] { };
			}

			ArrayList itemList = new ArrayList();
			ItemManager item;
			foreach (ItemNode node in nodes)
			{
				// Null nodes are skipped, and so are nodes without an item in Tag.
				if (node == null)
				{
					continue;
				}

				item = node.Tag;
				if (null != item)
				{
					// Each node contributes every item beneath it, so deleting a group also
					// removes its tags from the search results.
					itemList.AddRange(item.GetContainedAllItems());
				}
			}
			return (ItemManager[])itemList.ToArray(typeof(ItemManager));
		}

		/// <summary>
		/// StationExplorer 上の対象ノードを取得する 
		/// </summary>
		private ItemNode GetStationExplorerNode(ItemNode itemIDView)
		{
			// Maps an item ID tree node to the station explorer node of the same item, or to the
			// root when there is no item or no match.
			ItemNode targetNode = null;
			if (itemIDView != null && itemIDView.Tag != null)
			{
				// The lookup goes through the ItemManager object and not a path, so both trees
				// must hold the same item instances.
				targetNode = stationExplorer.Find(itemIDView.Tag);
				if (targetNode == null)
				{
					// Falling back to the root keeps the station explorer selection from ever
					// being set to null by this mapping.
					targetNode = stationExplorer.RootNode;
				}
			}
			else
			{
				targetNode = stationExplorer.RootNode;
			}
			return targetNode;
		}

		/// <summary>
		/// ItemIDView 上の対象ノードを取得する 
		/// </summary>
		private ItemNode GetItemIDViewNode(ItemNode stationExplorer)
		{
			// Walks up from the item until it reaches one whose verification result is Normal and
			// which is enabled, since only such items are looked up in the item ID tree.
			ItemNode targetNode = null;
			if (stationExplorer != null && stationExplorer.Tag != null)
			{
				ItemManager item = stationExplorer.Tag;
				// ItemID の存在が確認されているアイテムかを確認する 
				while (ItemVerificationResult.Normal != item.VerificationResult || !item.Enable)
				{
					// The walk stops at the top item even if that item is itself disabled or has
					// errors.
					if (item.ParentItem == null)
					{
						break;
					}
					item = item.ParentItem;
				}

				// Example: a disabled tag under an enabled, valid group resolves to the group's
				// node in the item ID tree.
				targetNode = itemIDView.Find(item);
				if (targetNode == null)
				{
					targetNode = itemIDView.RootNode;
				}
			}
			else
			{
				targetNode = itemIDView.RootNode;
			}
			return targetNode;
		}
		#endregion

		#region Property

		/// <summary>
		/// ウィンドウについての情報(位置、大きさ、状態）
		/// </summary>
		private WindowRectangle WindowRectangle
		{
			get
			{
				// The getter returns the live object that OnMove and OnResize update, so the saved
				// settings are whatever was last recorded there.
				return _CurrentWindowRect;
			}
			set
			{
				if (value == null)
				{
					return;
				}

				// Manual start position makes the form use the Location set below instead of
				// centring on screen.
				this.StartPosition = FormStartPosition.Manual;

				// Only the primary monitor's size is used for clamping, so a window saved on
				// another monitor is pulled onto the primary one.
				Size displayAreaSize = SystemInformation.PrimaryMonitorSize;

				Point location = value.Location;
				Size size = value.Size;

				// サイズが画面サイズより大きい場合は画面サイズに補正する 
				if (size.Width > displayAreaSize.Width)
				{
					// The width is clamped before the location, so the shift below never needs to
					// be larger than the screen.
					size.Width = displayAreaSize.Width;
				}

				if (location.X < 0)
				{
					location.X = 0;
				}
				else if ((location.X + size.Width) > displayAreaSize.Width)
				{
					// Example: screen width 1920, X 1800, width 800 gives 1800 + 800 = 2600, so X
					// += 1920 - 2600 and becomes 1120.
					location.X += displayAreaSize.Width - (location.X + size.Width);
				}

				if (size.Height > displayAreaSize.Height)
				{
					size.Height = displayAreaSize.Height;
				}

				if (location.Y < 0)
				{
					location.Y = 0;
				}
				else if ((location.Y + size.Height) > displayAreaSize.Height)
				{
					location.Y += displayAreaSize.Height - (location.Y + size.Height);
				}

				this.Location = location;
				this.Size = size;
				// A saved Minimized state is ignored, so the window never opens minimised; Normal
				// and Maximized are restored.
				if (value.WindowState != FormWindowState.Minimized)
				{
					this.WindowState = value.WindowState;
				}

			}
		}
		/// <summary>
		/// Splitterの位置を管理するクラス 
		/// </summary>
		private SplitPosition SplitPosition
		{
			get
			{
				// A new snapshot object is built on each read.
				SplitPosition result = new SplitPosition();
				result.Horizontal = this.SplitterHPosition;
				result.Vertical = this.SplitterVPosition;
				return result;
			}
			set
			{
				if (value == null)
				{
					return;
				}
				// The horizontal position is applied first, then the vertical one; each setter
				// checks its own range.
				this.SplitterHPosition = value.Horizontal;
				this.SplitterVPosition = value.Vertical;
			}
		}

		private int SplitterHPosition
		{
			get
			{
				return this.splitterH.SplitPosition;
			}
			set
			{
				// Out-of-range values are ignored without error. splitterH has MinSize 60, so with
				// panel height 502, splitter height 4 and MinExtra 25, valid values are 60 to 473.
				if (value < splitterH.MinSize ||
						(value + splitterH.Height + splitterH.MinExtra) > this.pnlSplitter.ClientSize.Height)
				{
					return;
				}
				// The splitter is docked at the bottom, so this value sets the height of the
				// tcLists tabs beneath it.
				this.splitterH.SplitPosition = value;
			}
		}

		private int SplitterVPosition
		{
			get
			{
				return this.splitterV.SplitPosition;
			}
			set
			{
				// The same check applies horizontally, using splitterV's default MinSize and
				// MinExtra of 25. With client width 792, valid values are 25 to 763.
				if (value < splitterV.MinSize ||
						(value + splitterV.Width + splitterV.MinExtra) > this.ClientSize.Width)
				{
					return;
				}
				this.splitterV.SplitPosition = value;
			}
		}

		/// <summary>
		/// サーバコンフィグファイル名を返す。 
		/// </summary>
		private string TagConfigFileName
		{
			get
			{
				// The getter turns null into an empty string, so callers can pass the result to
				// Path and the dialogs without null checks.
				return _TagConfigFileName ?? string.Empty;
			}
			set
			{
				_TagConfigFileName = value;
			}
		}

		/// <summary>
		/// サーバコンフィグを返す、または設定する。 
		/// </summary>
		private TagConfig TagConfiguration
		{
			get
			{
				return _TagConfig;
			}
			set
			{
				_TagConfig = value;
			}
		}
		#endregion

		#region Event Handler

		private void stationExplorer_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// The cast gives null for nodes that are not ItemNode, and that null is passed on
				// to the parameter view.
				ItemNode showItem = e.Node as ItemNode;
				// 選択された Node の パラメータを表示する。
				ShowSelectedItemParam(showItem);

				// メニュー アイコン再設定
				SetMenusEnabled(sender as IMenu);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void itemIDView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				// A selection in the item ID tree is mirrored onto the station explorer, so the
				// parameter view always shows a station explorer node.
				ItemNode stationExplorer = null;

				// IDView に格納された Tag が null でなければ、
				// StationExplorer ツリー上の Tag 値を選択した
				// IDView Node の Tag値から探し出す。
				ItemNode itemIDView = e.Node as ItemNode;
				// When the ID node has no item or its item is not found, the station explorer's
				// root node is selected instead.
				stationExplorer = GetStationExplorerNode(itemIDView);

				// StationExplorer 上でも Node を選択状態とする。
				this.stationExplorer.SelectedNode = stationExplorer;

				// 選択された Node の パラメータを表示する。
				ShowSelectedItemParam(stationExplorer);

				// メニュー アイコン再設定
				SetMenusEnabled(sender as IMenu);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miAddTag_Click(object sender, EventArgs e)
		{
			try
			{
				// New tags always go under the station explorer selection, whichever view or menu
				// raised the command.
				ItemNode targetNode = this.stationExplorer.SelectedNode;
				// アイテム設定画面を開く 
				ShowTagEditDialog(targetNode, null);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miModify_Click(object sender, EventArgs e)
		{
			try
			{
				// Tag is cast to Tag, so selecting a non-tag item such as a group opens the dialog
				// in add mode, because ShowTagEditDialog gets null.
				ItemNode targetNode = GetSelectedNode(sender);
				// ノードの持つタグを取得する 
				Tag targetTag = targetNode.Tag as Tag;
				// アイテム設定画面を開く 
				ShowTagEditDialog(targetNode, targetTag);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void tagEditDialog_ItemAdded(object sender, ItemAddedEventArgs e)
		{
			try
			{
				ItemNode node;

				// The new item is added under the station explorer's selection, which is also
				// where miAddTag_Click took its target.
				node = this.stationExplorer.SelectedNode;

				if (node != null)
				{
					// When nothing is selected, the item is not added to the tree, though the
					// other views are still refreshed.
					node.AddItem(e.Item);
				}

				// The item ID tree is refreshed at the node found by the new item's ID path, if
				// one exists.
				node = this.itemIDView.Find(e.Item.GetItemIDPath());
				if (node != null)
				{
					node.Update();
				}

				// 表示更新
				this.tagParameterView.Refresh();

				// エラーリスト更新
				this.errorList.ShowErrorList(TagConfiguration.GetErrors());
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
				// Cancel is set on the event arguments so the dialog can tell that adding the item
				// failed.
				e.Cancel = true;
			}
		}

		private void tagEditDialog_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			try
			{
				// Unlike the add handler, this one takes the node from the focused view, so the
				// change lands on the node being edited there.
				ItemNode node;
				// 選択されているアクティブなNodeを取得 
				node = GetActiveNode();

				// Itemを更新 
				node.Tag = e.NewItem;

				// IDView更新 
				node = this.itemIDView.Find(e.NewItem.GetItemIDPath());
				// A missing ID tree node is skipped, because the changed item may not appear in
				// that tree.
				if (node != null)
				{
					node.Update();
				}

				// 表示更新 
				this.tagParameterView.Refresh();

				// TagSerchResultリストも更新するため、変更箇所名を取得 
				ItemManager oldItem = e.OldItem;
				ItemManager newItem = e.NewItem;
				// The search list gets both the old and the new item, so it can put the new item
				// in the old one's place.
				this.tagSearchResult.Update(oldItem, newItem);

				// エラーリスト更新 
				this.errorList.ShowErrorList(TagConfiguration.GetErrors());
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
				e.Cancel = true;
			}
		}

		private void stationExplorer_ItemNameChanged(object sender, ItemNameChangedEventArgs e)
		{
			try
			{
				// 変更したItemが存在しなければ、何もしない 
				ItemManager changeItemManager = e.ChangeItem;
				// A null item leaves every view as it is.
				if (null == changeItemManager)
				{
					return;
				}

				// 変更したノードを探す 
				ItemNode changeNode = this.stationExplorer.Find(changeItemManager);
				if (changeNode != null)
				{
					ItemNode pnode = changeNode.Parent;
					// The item ID tree is refreshed only when the renamed node has a parent;
					// renaming the root changes neither tree's entries here.
					if (pnode != null)
					{
						// IDView更新 
						ItemNode node = this.itemIDView.Find(changeItemManager.GetItemIDPath());
						if (node != null)
						{
							node.Update();
						}
					}
				}

				// 検索リスト更新 
				this.tagSearchResult.Remove(new ItemManager[] { changeItemManager });

				// エラーリスト更新 
				this.errorList.ShowErrorList(TagConfiguration.GetErrors());
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miDelete_Click(object sender, EventArgs e)
		{
			try
			{
				// 確認ダイアログを表示 
				string stringConfirmDelete = GetStringResource("ConfirmDelete");
				// Cancel ends the command before anything is removed; OK continues.
				DialogResult dlgResult =
					MessageBox.Show(
						stringConfirmDelete,
						Program.ApplicationName,
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Exclamation);
				// Only OK continues to the deletion.
				if (DialogResult.Cancel == dlgResult)
				{
					// Cancel が選択されたら処理を終了する
					return;
				}

				// 削除を実施する前に削除対象ノードのIDパスを控えておく 
				string idViewPath = null;
				// The ID path is read before Remove runs, while the active node still holds the
				// item to be deleted.
				ItemNode activeNode = GetActiveNode();
				if (activeNode != null && activeNode.Tag != null)
				{
					idViewPath = activeNode.Tag.GetItemIDPath();
				}

				// 削除処理 
				// アクティブなコントロールが以下のインターフェースをもって 
				// いればコントロール内の削除を実行させる 
				//１、StationExplorer
				//２、TagParameterView
				IRemove remover = this.ActiveControl as IRemove;
				// Only the focused control deletes; if it does not implement IRemove, the command
				// does nothing even after OK.
				if (remover == null)
				{
					return;
				}
				// 削除実施 & 削除ノードを返す 
				ItemNode[] removeNodes = remover.Remove();
				// A null or empty result means nothing was removed, so the other views are left
				// untouched.
				if (removeNodes == null || removeNodes.Length <= 0)
				{
					return;
				}

				// IDViewを更新 
				ItemNode idViewNode = this.itemIDView.Find(idViewPath);
				if (idViewNode != null)
				{
					idViewNode.Update();
				}

				// 検索結果の表示更新 
				ItemManager[] removeItems = GetContainedAllItems(removeNodes);
				// Every item contained in the removed nodes is dropped from the search results,
				// not just the top nodes.
				this.tagSearchResult.Remove(removeItems);

				// エラーリスト更新 
				this.errorList.ShowErrorList(TagConfiguration.GetErrors());
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void tagParameterView_AfterSelect(object sender, TagParameterViewEventArgs e)
		{
			try
			{
				// Menus are taken from the parameter view itself, whatever the sender was.
				SetMenusEnabled(this.tagParameterView);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void Controls_Enter(object sender, EventArgs e)
		{
			try
			{
				// The error list and search result views share this handler; if they are not
				// IMenu, entering them disables all edit commands.
				SetMenusEnabled(sender as IMenu);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void tagParameterView_SelChange(object sender, EventArgs e)
		{
			try
			{
				// Selection changes while another control has focus are ignored, so they cannot
				// overwrite the menu state set by the focused control.
				if (this.ActiveControl != this.tagParameterView)
				{
					return;
				}
				SetMenusEnabled(this.tagParameterView);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}

		}

		private void miAddTagGroup_Click(object sender, EventArgs e)
		{
			try
			{
				// 選択されているStationExplorerを取得 
				StationExplorerNode target = this.stationExplorer.SelectedNode as StationExplorerNode;
				// Only StationExplorerNode selections can take a new tag group; anything else
				// makes the command do nothing.
				if (target == null)
				{
					return;
				}
				// タググループを追加する 
				ItemNode newTagGroup = target.AddTagGroup();
				// Each null on the way ends the command without refreshing the item ID tree.
				if (newTagGroup == null)
				{
					return;
				}
				// タググループマネージャを取得 
				ItemManager newTagGroupManager = newTagGroup.Tag;
				if (newTagGroupManager == null)
				{
					return;
				}
				// IDView更新 
				ItemNode node = this.itemIDView.Find(newTagGroupManager.GetItemIDPath());
				if (node != null)
				{
					node.Update();
				}
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miRename_Click(object sender, EventArgs e)
		{
			try
			{
				// Renaming happens in the station explorer; the follow-up view updates come
				// through its ItemNameChanged event.
				this.stationExplorer.Rename();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// With dialog set to false, the save dialog appears only when no file name has been set
		/// yet.
		/// </summary>
		private void miSave_Click(object sender, EventArgs e)
		{
			try
			{
				// 更新したファイル名をUIにも反映させる 
				this.SaveTagConfiguration(this.TagConfigFileName, false);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// Passing true always shows the save dialog, prefilled with the current name.
		/// </summary>
		private void miSaveAs_Click(object sender, EventArgs e)
		{
			try
			{
				// 更新したファイル名をUIにも反映させる 
				this.SaveTagConfiguration(this.TagConfigFileName, true);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// サーバコンフィグを保存する 
		/// </summary>
		/// <param name="fileName">保存先ファイル名</param>
		/// <param name="dialog">保存ダイアログを常に表示する場合は true</param>
		private void SaveTagConfiguration(string fileName, bool dialog)
		{
			// NPX情報を取得する。 
			NPXInformation npxInfo = NPXInformation.GetNPXInfo();
			// An empty installed NPX stops every save before any prompt; the exception is shown by
			// the calling menu handler.
			if (npxInfo.IsEmpty)
			{
				// 空のNPXファイル保存時例外処理 
				throw new EmptyNPXSaveExcepotion();
			}

			// The config is saved even if it contains errors, once the user has confirmed.
			TagConfig config = (TagConfig)this.TagConfiguration;
			// Only errors anywhere under the root item cause the warning below.
			if (config.RootItem.ContainsError())
			{
				// リソースファイルから、エラーが含まれている場合の 
				// ワーニングメッセージを取得する 
				string stringWarningNotSaveErrorItem = GetStringResource("WarningNotSaveErrorItem");
				// The default button is the second one, Cancel, so pressing Enter does not save a
				// config that contains errors.
				DialogResult dlgResult =
					MessageBox.Show(
						stringWarningNotSaveErrorItem,
						Program.ApplicationName,
						MessageBoxButtons.OKCancel,
						MessageBoxIcon.Exclamation,
						MessageBoxDefaultButton.Button2);
				if (DialogResult.Cancel == dlgResult)
				{
					// Cancel が選択されたら処理を終了する
					return;
				}
			}

			// ファイルパス名が未だ指定されていないのなら、コンフィグファイルの 
			// 指定を求める。 
			if (string.IsNullOrEmpty(fileName) || dialog)
			{
				// The dialog is never disposed here.
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.DefaultExt = GetStringResource("ConfigDefaultExt");
				dlg.Filter = GetStringResource("ConfigFilter");
				// The starting folder comes from ConfigDirectory, based on the current name, which
				// may be empty.
				dlg.InitialDirectory = ConfigDirectory.SelectTargetDirectory(fileName);
				dlg.FileName = fileName;
				if (DialogResult.Cancel == dlg.ShowDialog(this))
				{
					return;
				}

				fileName = dlg.FileName;
				if (string.IsNullOrEmpty(fileName))
				{
					return;
				}

				// Repaints the form under the closed dialog before the save blocks the UI thread.
				this.Refresh();
			}

			// Hands the chosen path to the one-argument overload, which writes the file and
			// updates the caption.
			SaveTagConfiguration(fileName);
		}

		/// <summary>
		/// 保存確認処理 
		/// </summary>
		/// <returns>処理を続行する場合は true</returns>
		private bool SaveConfirm()
		{
			// Returns true when the caller may discard the current config, either because it was
			// saved or because it is unchanged or discarded.
			TagConfig config = TagConfiguration;
			if (config == null)
			{
				// Without a config there is nothing to save.
				return true;
			}

			// An unchanged config needs no prompt; No skips saving and returns true.
			if (config.Changed)
			{
				string confirmMessage = GetStringResource("ConfirmSave");
				DialogResult result = MessageBox.Show(
					confirmMessage,
					Program.ApplicationName,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Question);

				// Yes runs miSave_Click through Invoke on the form's own thread, so the save is
				// finished before Changed is checked; a cancelled prompt or failed save leaves it
				// set.
				if (DialogResult.Yes == result)
				{
					// 保存
					this.Invoke(new EventHandler(miSave_Click), new object[] { this, new EventArgs() });

					// 保存に失敗した場合、変更フラグが立っているので 
					// 終了処理を実行させない 
					if (config.Changed)
					{
						// False keeps the current config open, whether for closing, Open or New.
						return false;
					}
				}
				else if (DialogResult.Cancel == result)
				{
					// イベントループを強制終了させない 
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The open flow asks about unsaved changes, then picks a file, then loads it; cancelling
		/// at any step keeps the current config.
		/// </summary>
		private void miOpen_Click(object sender, EventArgs e)
		{
			try
			{
				bool isOk;
				// False means the user cancelled or the save failed, so no file dialog is shown.
				isOk = SaveConfirm();
				if (!isOk)
				{
					return;
				}

				// The dialog uses the same default extension, filter and starting-folder rule as
				// saving.
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.DefaultExt = GetStringResource("ConfigDefaultExt");
				dlg.Filter = GetStringResource("ConfigFilter");
				string fileName = this.TagConfigFileName;
				dlg.InitialDirectory = ConfigDirectory.SelectTargetDirectory(fileName);
				dlg.FileName = fileName;
				if (DialogResult.Cancel == dlg.ShowDialog(this))
				{
					return;
				}

				fileName = dlg.FileName;
				if (string.IsNullOrEmpty(fileName))
				{
					return;
				}
				// Repaints under the closed dialog before the blocking load starts.
				this.Refresh();
				this.LoadTagConfiguration(fileName);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// Like Open, New first goes through SaveConfirm and then replaces the config with an empty
		/// one.
		/// </summary>
		private void miNew_Click(object sender, EventArgs e)
		{
			try
			{
				bool isOk;
				// 保存確認処理 
				isOk = SaveConfirm();
				if (!isOk)
				{
					return;
				}

				// 新規サーバコンフィグ作成&表示 
				NewTagConfiguration();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// Asks the OPC server to shut down, but only after checking that it is running and getting
		/// the user's Yes.
		/// </summary>
		private void miShutdown_Click(object sender, EventArgs e)
		{
			// The server object is declared outside the try so the finally can dispose it on every
			// path, early returns included.
			OpcServer server = null;
			try
			{
				// OPCサーバオブジェクトをインスタンス化 
				server = new OpcServer(DALMEVIK_PROGID);

				// OPCが起動しているか確認する 
				if (!server.IsExecuting)
				{
					// OPC Server が起動していない 
					MessageBox.Show(
						GetStringResource("OpcNotExecute"),
						Program.ApplicationName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Exclamation);
					return;
				}

				// OPCが起動されている場合は、確認ダイアログを表示する 
				string stringConfirmShutdown = GetStringResource("ConfirmShutdownOPCServer");
				DialogResult dlgResult =
					MessageBox.Show(stringConfirmShutdown,
									Program.ApplicationName,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Exclamation);
				if (DialogResult.No == dlgResult)
				{
					// No が選択されたら処理を終了する
					return;
				}

				// OPCをシャットダウン要求する 
				server.ShutdownRequest();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
			finally
			{
				// The null check covers a constructor that threw before server was assigned.
				if (server != null)
				{
					server.Dispose();
				}
			}
		}

		/// <summary>
		/// The OPC settings dialog is modal and its result is not read.
		/// </summary>
		private void miOpcServerSettings_Click(object sender, EventArgs e)
		{
			try
			{
				// OPC環境設定ダイアログを表示する 
				OpcConfigDialog dlg = new OpcConfigDialog();
				dlg.ShowDialog(this);
				dlg.Dispose();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// The option dialog is shown modally and its result is not read.
		/// </summary>
		private void miOption_Click(object sender, EventArgs e)
		{
			try
			{
				// オプションダイアログ 
				OptionDialog dlg = new OptionDialog();
				dlg.ShowDialog(this);
				dlg.Dispose();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		/// <summary>
		/// Imports NPX symbols into the selected station explorer item, then refreshes both trees,
		/// the parameter view and the error list, and lists any import errors.
		/// </summary>
		private void miNPXSymbolImport_Click(object sender, EventArgs e)
		{
			try
			{
				// 現在選択しているノードを取得する
				ItemNode selectedNode = stationExplorer.SelectedNode;
				// The early return keeps the handler from continuing when it is called without a
				// selected node.
				if (selectedNode == null)
				{
					// 選択ノードが存在しない場合はメニュー自体が不活性に 
					// なっているので、ここには流れて来ない。 
					return;
				}

				// シンボルインポート登録ダイアログ 
				NPXImportDialog dlg = new NPXImportDialog();
				// The dialog is given the selected node's item as its import target.
				ItemManager item = selectedNode.Tag;
				dlg.TargetItem = item;
				// Any result other than OK skips the import and only disposes the dialog.
				if (DialogResult.OK == dlg.ShowDialog(this))
				{
					// 画面を更新 
					this.Refresh();

					// コンフィグ更新処理 
					this.Cursor = Cursors.WaitCursor;

					// Progress goes from 0 to 80 across the items, 90 after the station explorer
					// refresh and 100 after the item ID refresh.
					ItemManager[] importItems = dlg.SelectedItems;

					// エラー情報を保持しておく 
					ArrayList errorList = new ArrayList();

					// プログレスバー初期化 
					ProgressReporter.Initialize(this);
					ProgressReporter.BeginProgress(GetStringResource("ImportSymbol"));

					// ProgressBarの1目盛り毎の増加値を求める
					float increase = 80f / importItems.Length;

					// The step is 80 divided by the item count. Example: 4 items gives 20 each, so
					// 20, 40, 60, 80; null entries leave the bar where it is.
					for (int i = 0; i < importItems.Length; i++)
					{
						// 選択されているシンボルを取得 
						if (importItems[i] != null)
						{
							// 選択されたシンボルの配下を更新させる 
							ImportErrorInfo[] importError = item.Import(importItems[i]);
							errorList.AddRange(importError);

							// プログレスバー進捗報告 
							ProgressReporter.ProgressValue = (int)(increase * (i + 1));
						}
					}

					// StationExplorerツリー更新 
					ProgressReporter.SetNextPhase(GetStringResource("UpdateStationExplorer"));
					// Only the selected node is refreshed, and everything imported lies beneath
					// it.
					selectedNode.Update();
					ProgressReporter.ProgressValue = 90;

					// 上記OPCIDを持つ ItemIDView を取得し 
					// ItemIDViewツリーを更新 
					ProgressReporter.SetNextPhase(GetStringResource("UpdateItemIDView"));
					// The item ID node is found by the item's ID (GetItemID), not by the ID path
					// used elsewhere.
					ItemNode itemIdViewNode = this.itemIDView.Find(item.GetItemID());
					if (itemIdViewNode != null)
					{
						itemIdViewNode.Update();
					}

					// プログレスバー終了 
					ProgressReporter.ProgressValue = 100;
					// The status strip is hidden before the error tab is refreshed and any error
					// dialog opens.
					ProgressReporter.EndProgress();

					// 表示 
					ShowSelectedItemParam(selectedNode);
					this.errorList.ShowErrorList(TagConfiguration.GetErrors());
					ShowListsOf(ListTabsIndex.ErrorList);

					this.Cursor = Cursors.Default;

					// UDT、DDT配置形式不一致情報表示 
					if (0 < errorList.Count)
					{
						// The errors of all imported items are gathered into one array and shown
						// together in one dialog.
						NPXImportErrorDialog dlg1 = new NPXImportErrorDialog();
						dlg1.ShowDialog(this, (ImportErrorInfo[])errorList.ToArray(typeof(ImportErrorInfo)));
						dlg1.Dispose();
					}
				}
				dlg.Dispose();
			}
			catch (Exception ex)
			{
				// The progress bar is hidden here because an exception skips the EndProgress call
				// above.
				ProgressReporter.EndProgress();
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// The error list and the search results share this handler; it jumps to the reported item
		/// in the station explorer.
		/// </summary>
		private void list_ItemSelected(object sender, ItemSelectedEventArgs e)
		{
			ItemManager item = e.SelectedItem;
			if (null == item)
			{
				return;
			}

			// StationExplorer 上に存在する Item を選択する 
			ItemNode target = stationExplorer.Find(item);
			// An item not found in the station explorer leaves the selection and tabs as they are.
			if (target != null)
			{
				// ツリータブ選択 
				ShowTreesOf(TreeTabsIndex.StationExplorer);
				// StationExplorer上に存在するノードを選択 
				stationExplorer.SelectedNode = target;
				stationExplorer.Focus();
			}
		}

		/// <summary>
		/// 文字列検索処理 
		/// </summary>
		private void miFind_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog is given the station explorer to choose from, and the search is
				// limited to the node it returns.
				TagSearchDialog dlg = new TagSearchDialog();
				// Any result other than OK leaves the search results untouched.
				DialogResult result = dlg.ShowDialog(this, stationExplorer);
				if (DialogResult.OK == result)
				{
					// 検索処理 
					// 検索処理開始に際して、カーソルを砂時計に設定 
					this.Cursor = Cursors.WaitCursor;
					this.Refresh();

					// 対象ノードを取得 
					ItemNode targetNode = dlg.SelectedNode;
					// A null node from the dialog means no search runs, even after OK.
					if (targetNode != null)
					{
						// 選択 Node より下で検索する 
						string pattern = dlg.Pattern;
						// FindTag searches below the chosen node for the pattern, and the pattern
						// is shown with the results.
						ItemManager[] searchItems = targetNode.FindTag(pattern);

						// 検索結果リスト表示 
						this.tagSearchResult.ShowItemList(pattern, searchItems);

						// 検索結果タブ表示 
						ShowListsOf(ListTabsIndex.TagSerchResult);
					}
				}

				// 資源解放 
				dlg.Dispose();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// These View-menu handlers only switch tabs; ShowTreesOf and ShowListsOf make sure the
		/// page is shown even when it is already selected.
		/// </summary>
		private void miStationExplorer_Click(object sender, EventArgs e)
		{
			ShowTreesOf(TreeTabsIndex.StationExplorer);
		}

		private void miItemIDView_Click(object sender, EventArgs e)
		{
			ShowTreesOf(TreeTabsIndex.ItemIDView);
		}

		private void miErrorList_Click(object sender, EventArgs e)
		{
			ShowListsOf(ListTabsIndex.ErrorList);
		}

		/// <summary>
		/// Switching tabs carries the selection across: each tree selects the node that matches the
		/// other tree's current selection.
		/// </summary>
		private void tcTrees_Selected(object sender, TabControlEventArgs e)
		{
			try
			{
				// StationExplorerタブ 
				if (e.TabPageIndex == (int)TreeTabsIndex.StationExplorer)
				{
					// Falls back to the station explorer root when there is no match.
					this.stationExplorer.SelectedNode =
						GetStationExplorerNode(this.itemIDView.SelectedNode);
				}
				// ItemIDViewタブ 
				else if (e.TabPageIndex == (int)TreeTabsIndex.ItemIDView)
				{
					// Moves up to the nearest valid, enabled item before looking up the item ID
					// node.
					this.itemIDView.SelectedNode =
						this.GetItemIDViewNode(this.stationExplorer.SelectedNode);
				}
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miSearchResult_Click(object sender, EventArgs e)
		{
			this.ShowListsOf(ListTabsIndex.TagSerchResult);
		}

		private void miReferenceManual_Click(object sender, EventArgs e)
		{
			// The path is read inside the try, so a failed read and a failed Process.Start are
			// both reported as the same file-open error.
			string PATH = null;
			try
			{
				PATH = ToolConfigurationInfo.ReferenceManualPath;
				// Process.Start opens the path with the shell, using whatever program is
				// registered for that file type.
				Process.Start(PATH);
			}
			catch
			{
				// Every exception, including one thrown while reading the path, is replaced by a
				// file-open exception that names the path, which may still be null.
				ExceptionMessage.Show(new DalmeVikFileOpenException(PATH), Program.ApplicationName);
			}
		}

		private void miAbout_Click(object sender, EventArgs e)
		{
			try
			{
				// The About dialog is shown through a static call, so no instance is created or
				// disposed here.
				AboutDialog.ShowDialog();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miScanCycleListSetup_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog returns only the scan cycle values that were changed.
				ScanCycleSetupDialog scanCycleSetupDialog = new ScanCycleSetupDialog();
				ChangedScanCycleValueTable changedSCTable = scanCycleSetupDialog.ShowDialog();
				// A null or empty table means nothing changed, so neither the defaults nor the
				// config are touched.
				if (null == changedSCTable ||
					0 >= changedSCTable.Count)
				{
					return;
				}

				// The changes are applied to the default parameters first, then to the loaded
				// config.
				DefaultParameter.ChangesScanCycle(changedSCTable);

				TagConfig config = TagConfiguration;
				// Only the config shown at this moment is updated.
				config.ChangesScanCycle(changedSCTable);
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void stationExplorer_ItemEnableChanged(object sender, TreeViewEventArgs e)
		{
			try
			{
				// Non-StationExplorerNode nodes and nodes without an item are ignored.
				StationExplorerNode sNode = e.Node as StationExplorerNode;
				if (sNode == null)
				{
					return;
				}
				if (sNode.Tag == null)
				{
					return;
				}
				ItemManager item = sNode.Tag;

				string keyPath = null;
				// Enabling looks up the node at the item's ID path; disabling looks up the node
				// under the item's own ID.
				keyPath = sNode.Enable ? item.GetItemIDPath() : item.GetItemID();

				ItemNode node = this.itemIDView.Find(keyPath);
				if (sNode.Enable)
				{
					// The enabled item is added under the node found and that node is re-sorted;
					// on disable, the node found is removed from the item ID tree.
					node.AddAsNewNode(item);
					node.Sort();
				}
				else
				{
					node.Remove();
				}
				// エラーリストを更新 
				this.errorList.ShowErrorList(TagConfiguration.GetErrors());
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}

		private void miExit_Click(object sender, EventArgs e)
		{
			// Close goes through OnClosing, so the unsaved-changes prompt applies to Exit as well.
			try
			{
				// 終了させる 
				this.Close();
			}
			catch (Exception ex)
			{
				ExceptionMessage.Show(ex, Program.ApplicationName);
			}
		}
		#endregion

		/// <summary>
		/// Reports a file that could not be opened, under the FILE_OPEN_FAILED error code.
		/// </summary>
		public class DalmeVikFileOpenException : DalmeVikException
		{
			private string _FileName;

			/// <summary>
			/// The file name is stored so Message can put it into the text for that error code.
			/// </summary>
			public DalmeVikFileOpenException(string fileName)
				: base(ConfigErrorCodes.TERRCODE_OPC_TOOL_FILE_OPEN_FAILED)
			{
				_FileName = fileName;
			}

			public override string Message
			{
				get
				{
					// The base message is used as a format string with the file name as its first
					// argument.
					return string.Format(base.Message, _FileName);
				}
			}
		}

		#region IProgressReport メンバ

		/// <summary>
		/// Resets the bar to 0 and shows both strip items; Update repaints at once, because the
		/// work that follows runs on the UI thread.
		/// </summary>
		public void BeginProgress(string comment)
		{
			statusLabel.Text = comment;
			statusProgress.Value = 0;

			statusLabel.Visible = true;
			statusProgress.Visible = true;
			this.Update();
		}

		/// <summary>
		/// Changes only the label text; the bar value stays where it was.
		/// </summary>
		public void SetNextPhase(string comment)
		{
			statusLabel.Text = comment;
			this.Update();
		}

		/// <summary>
		/// Only hides the items and leaves the value as it was, so calling it more than once
		/// changes nothing.
		/// </summary>
		public void EndProgress()
		{
			statusProgress.Visible = false;
			statusLabel.Visible = false;
		}

		/// <summary>
		/// Returns the bar's current value.
		/// </summary>
		public int GetProgressValue()
		{
			return statusProgress.Value;
		}

		/// <summary>
		/// Values above 100 are clamped, so 130 becomes 100; lower values are passed as they are.
		/// </summary>
		public void SetProgressValue(int percent)
		{
			if (100 < percent)
			{
				percent = 100;
			}

			// The value is written only when it actually differs.
			if (statusProgress.Value != percent)
			{
				statusProgress.Value = percent;
			}
		}
		#endregion
	}
}
