/*
 * Grid control that lists configuration errors, one row per error source, and reports which source
 * the user picks. ShowErrorList passes the errors to InternalUpdate, where ShowError writes each
 * error's location and message and stores its ItemManager in the row's UserData. A double-click or
 * the Return key reads that UserData back from the current row and raises ItemSelected with it.
 * The columns and header texts come from the ErrorListCol enum and string resources, and the
 * constructor sets them up once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool {
	#region ErrorList class

	/// <summary>
	/// This control is used for showing error message.
	/// </summary>
	public class ErrorList : Tool.GridWithTitle, IMenu {
		#region ItemSelectedEventHandler delegate

		/// <summary>
		/// Event Handler object for ItemSelected.
		/// </summary>
		public delegate void ItemSelectedEventHandler(object sender,
			ItemSelectedEventArgs e);
		#endregion
		#region Class members
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;
		#endregion
		// Called when resources are released.
		protected override void Dispose(bool disposing) {
			if(disposing) if(components != null) components.Dispose();
			base.Dispose(disposing);
		}
		// Initialize chiled components.
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorList));
			((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			// 
			// grdList
			// 
			this.grdList.Rows.Count = 1;
			this.grdList.Rows.DefaultSize = 16;
			this.grdList.StyleInfo = resources.GetString("grdList.StyleInfo");
			// 
			// ErrorList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.Name = "ErrorList";
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			this.ResumeLayout(false);

		}
		#region Properties

		/// <summary>
		/// Gives a snapshot of every column width, indexed by column position. The setter ignores
		/// null and applies only positive widths, so a zero entry keeps the current width.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ErrorListColsSize ColsSize {
			get {
				ErrorListColsSize cols = new ErrorListColsSize();
				for(int i = 0; i < grdList.Cols.Count; i++) {
					cols[i] = grdList.Cols[i].Width;
				}
				return cols;
			}
			set {
				if(value == null) return;
				for(int i = 0; i < grdList.Cols.Count; i++) {
					if(value[i] > 0)
						grdList.Cols[i].Width = value[i];
				}
			}
		}
		#endregion
		#region Events

		/// <summary>
		/// This event is raised when an item is selected.
		/// </summary>
		public event ItemSelectedEventHandler ItemSelected;
		#endregion
		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ErrorList() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			Initialize();
		}
		#endregion
		#region Private methods

		private string GetStringResource(string name) {
			return Tool.ConfigResourceManager.GetString(this.GetType(), name);
		}
		// Set text on labels.
		private void SetResources() {
			lblTitle.Text = GetStringResource("Title");
			Row r = grdList.Rows[0];
			foreach(ErrorListCol col in Enum.GetValues(typeof(ErrorListCol))) {
				r[(int) col] = GetStringResource(col.ToString());
			}
		}
		/// <summary>
		/// Initialize this instance.
		/// </summary>
		private void Initialize() {
			// The column count must be set before SetResources. That method writes one header cell
			// per enum member into row 0, using the member's value as the column index and its
			// name as the resource key.
			grdList.Cols.Count = Enum.GetNames(typeof(ErrorListCol)).Length;
			SetResources();
		}
		#endregion
		#region Protected methods

		protected virtual void OnItemSelected(ItemSelectedEventArgs e) {
			if(ItemSelected != null) ItemSelected(this, e);
		}

		protected override void OnDoubleClick(EventArgs e) {
			base.OnDoubleClick (e);
			OnItemSelected();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown (e);
			if(e.KeyCode == Keys.Return) OnItemSelected();
		}
		private void OnItemSelected() {
			int row = grdList.Row;
			// Ignores header rows and an out-of-range cursor. Only rows that ShowError filled
			// carry an ItemManager in UserData, so any other row raises nothing.
			if(row < grdList.Rows.Fixed || row >= grdList.Rows.Count) return;
			ItemManager selected = grdList.Rows[row].UserData as ItemManager;
			if(selected == null) return;
			OnItemSelected(new ItemSelectedEventArgs(selected));
		}
		#endregion
		#region Public methods

		/// <summary>
		/// Displays the list specified by argument.
		/// </summary>
		/// <param name="errs">The list to be displayed.</param>
		public void ShowErrorList(TagConfigurationError[] errs) {
			Clear();
			InternalUpdate(errs);
		}
		#endregion
		#region Show ErrorList

		/// <summary>
		/// Returns false without touching UserData when the row, the error or its source is null,
		/// so the caller reuses the same row for the next error.
		/// </summary>
		private bool ShowError(Row row, TagConfigurationError err) {
			if(row == null) return false;
			if(err == null) return false;
			ItemManager item = err.Source;
			if(item == null) return false;
			int c = 0;
			row[c] = item.GetLocationString();
			grdList.SetCellImage(row.Index, c,
				ImageResource.GetStationExplorerImage(item));
			row[++c] = err.Message;
			row.UserData = item;
			return true;
		}
		private void InternalUpdate(TagConfigurationError[] errs) {
			if(errs == null) return;
			try {
				grdList.Redraw = false;
				// nRow is the index of the last filled row. The grid grows by errs.Length up front
				// so every new error has a free row at nRow+1, while an error whose source already
				// has a row overwrites that row. Example with one fixed row and three new valid
				// errors: Count goes from 1 to 4, rows 1 to 3 are filled, nRow ends at 3, and
				// Count is set to 1+3=4.
				int nRow = grdList.Rows.Count - 1;
				grdList.Rows.Count = grdList.Rows.Count + errs.Length;
				Row row;
				foreach(TagConfigurationError err in errs) {
					if(err == null) continue;
					row = grdList.FindRow(err.Source);
					if(row != null) ShowError(row, err);
					else {
						row = grdList.Rows[nRow+1];
						if(ShowError(row, err)) nRow++;
					}
				}
				grdList.Rows.Count = grdList.Rows.Fixed + nRow;
				grdList.AutoSizeRows();
			}
			finally {
				// Restored in finally so an exception while filling does not leave the grid with
				// redrawing turned off.
				grdList.Redraw = true;
			}
		}
		#endregion

		#region Implements of IMenu
		public MenuEnabledDictionary GetMenusEnabled() {
			return new MenuEnabledDictionary();
		}
		#endregion
	}
	#endregion
}
