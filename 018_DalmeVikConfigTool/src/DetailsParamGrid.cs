/*
 * Shows one tag parameter set as a two-column name/value grid and lets the user edit the values in
 * place. ShowDetailsParameter clones either the given parameter or the default for a data type,
 * then adds one row per parameter and stores the parameter's key in that row's UserData. Grid edit
 * events use that key: BeforeEdit builds a drop-down list for enum values, ValidateEdit writes the
 * new value into the clone, and AfterEdit marks the grid edited and redraws the cell. Callers read
 * the edited clone back through the TagParameter property.
 */
using System;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using DalmeVik.Config.Items;

namespace DalmeVik.Config.Tool
{
	public class DetailsParamGrid: UserControl
	{
		#region VisualBasic Code
		private System.ComponentModel.IContainer components;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grdDetailParam = new FlexGridEX();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailsParamGrid));
			((System.ComponentModel.ISupportInitialize)(this.grdDetailParam)).BeginInit();
			this.SuspendLayout();
			//
			//grdDetailParam
			//
			this.grdDetailParam.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grdDetailParam.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grdDetailParam.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
			resources.ApplyResources(this.grdDetailParam, "grdDetailParam");
			this.grdDetailParam.ExtendLastCol = true;
			this.grdDetailParam.Name = "grdDetailParam";
			this.grdDetailParam.Rows.Count = 10;
			this.grdDetailParam.Rows.DefaultSize = 16;
			this.grdDetailParam.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.grdDetailParam.StyleInfo = resources.GetString("grdDetailParam.StyleInfo");
			this.grdDetailParam.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDetailParam_AfterEdit);
			this.grdDetailParam.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.grdDetailParam_ValidateEdit);
			this.grdDetailParam.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grdDetailParam_BeforeEdit);
			//
			//DetailsParamGrid
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdDetailParam);
			this.Name = "DetailsParamGrid";
			((System.ComponentModel.ISupportInitialize)(this.grdDetailParam)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		public DetailsParamGrid()
		{
			InitializeComponent();
		}

		private FlexGridEX grdDetailParam;

		#region プロパティ
		/// <summary>
		/// True once any cell edit has been accepted. Clear resets it to false, and so does every
		/// ShowDetailsParameter call, because both overloads call Clear first.
		/// </summary>
		private bool _Edited;
		public bool Edited {
			get { return _Edited; }
			private set { _Edited = value; }
		}

		/// <summary>
		/// The working copy being edited. It is always a clone, so edits never touch the caller's
		/// object until the caller copies the values back.
		/// </summary>
		private TagParameter _TagParams;
		public TagParameter TagParameter {
			get { return _TagParams; }
			private set { _TagParams = value; }
		}

		public HighLightEnum HighLight {
			get {
				return grdDetailParam.HighLight;
			}
			set {
				grdDetailParam.HighLight = value;
			}
		}

		/// <summary>
		/// Hides Control.Enabled so the grid text can also be greyed out. It returns early when the
		/// value is unchanged, so the styles are only touched on a real change.
		/// </summary>
		public new bool Enabled {
			get { return base.Enabled; }
			set {
				if (value == base.Enabled) {
					return;
				}
				SetColorEnabled(value);
				base.Enabled = value;
			}
		}
		#endregion

		/// <summary>
		/// Clearing ForeColor lets the Normal and Fixed styles fall back to their default colour.
		/// Setting ControlDark gives the disabled look.
		/// </summary>
		private void SetColorEnabled(bool enabled)
		{
			if (enabled) {
				grdDetailParam.Styles.Normal.Clear(StyleElementFlags.ForeColor);
				grdDetailParam.Styles.Fixed.Clear(StyleElementFlags.ForeColor);
			}
			else {
				grdDetailParam.Styles.Normal.ForeColor = System.Drawing.SystemColors.ControlDark;
				grdDetailParam.Styles.Fixed.ForeColor = System.Drawing.SystemColors.ControlDark;
			}
		}

		private string GetStringResource(string resourceName)
		{
			return ConfigResourceManager.GetString(this.GetType(), resourceName);
		}

		private void SetResource()
		{
			// Row 0 is the fixed header row: column 0 holds the parameter name and column 1 its
			// value.
			grdDetailParam[0, 0] = GetStringResource("Parameter");
			grdDetailParam[0, 1] = GetStringResource("Value");
		}

		protected override void OnLoad(EventArgs e)
		{
			// The headers are filled before base.OnLoad, so Load handlers already see the
			// localized captions.
			SetResource();
			base.OnLoad(e);
		}

		public void ShowDetailsParameter(TagParameter tagParam)
		{
			Clear();
			if (tagParam == null) {
				return;
			}

			// Clearing first means a null argument leaves an empty grid with TagParameter set to
			// null.
			TagParameter = (TagParameter)tagParam.Clone();
			ShowDetailsParameter();
		}

		public void ShowDetailsParameter(DataType dataType)
		{
			Clear();
			// A data type with no registered default leaves the grid empty.
			if (!DefaultParameter.Contains(dataType)) {
				return;
			}

			TagParameter param = DefaultParameter.GetDefaultParameter(dataType);
			TagParameter = (TagParameter)param.Clone();
			ShowDetailsParameter();
		}

		private void ShowDetailsParameter()
		{
			TagParameter param = TagParameter;
			string[] paramNames = param.GetParamNames();
			// Clear has already reduced the count to the fixed rows. For example, with 1 fixed row
			// and 3 names, the count becomes 4 and data rows 1 to 3 are filled.
			grdDetailParam.Rows.Count += paramNames.Length;
			int row = grdDetailParam.Rows.Fixed;
			for (int i = 0; i < paramNames.Length; i++) {
				// The key stored here is what ShowParameter and the edit handlers use to find the
				// parameter for this row.
				grdDetailParam.Rows[row].UserData = paramNames[i];
				ShowParameter(param, row, true);
				row++;
			}
			// Colours are reapplied after the rows are rebuilt, so a disabled grid stays grey.
			SetColorEnabled(Enabled);
			grdDetailParam.AutoSizeRows();
		}

		/// <summary>
		/// Renders one row from the parameter's ValidValue type. Booleans become a check box, enums
		/// show their name, and anything else shows as text. With showName false, only the value
		/// cell is refreshed.
		/// </summary>
		private void ShowParameter(TagParameter tagParam, int row, bool showName)
		{		
			string name = (string)grdDetailParam.Rows[row].UserData;
			ValidValue value = tagParam.GetValidValue(name);
			if (showName == true) {
				grdDetailParam[row, 0] = value.LocalName;
			}
			
			object obj = tagParam.GetValue(name);
			
			if (value is ValidBoolValue) {
				bool flag = Convert.ToBoolean(obj);
				grdDetailParam.SetCellCheck(row, 1, (flag ? CheckEnum.Checked : CheckEnum.Unchecked));
				return;
			}
			else if (value is ValidEnumValue) {
				ValidEnumValue enumValue = (ValidEnumValue)value;
				grdDetailParam[row, 1] = enumValue.ToName(obj, false);
				return;
			}
			
			grdDetailParam[row, 1] = Convert.ToString(obj);
		}

		public void Clear()
		{
			// Drops every data row and keeps only the header.
			grdDetailParam.Rows.Count = grdDetailParam.Rows.Fixed;
			Edited = false;
			TagParameter = null;
		}

		#region FlexGridイベント

		private void grdDetailParam_AfterEdit(object sender, RowColEventArgs e)
		{
			Edited = true;
			// Redraws the cell from the stored value, not from the raw typed text, so the cell
			// shows the value as the parameter holds it.
			ShowParameter(TagParameter, e.Row, false);
		}

		private void grdDetailParam_BeforeEdit(object sender, RowColEventArgs e)
		{
      try {
        if (DesignMode) {
          return;
        }
			
        // Header rows and out-of-range rows are not parameter rows, so they get no combo list.
        if (e.Row < grdDetailParam.Rows.Fixed || e.Row >= grdDetailParam.Rows.Count) {
          return;
        }
      
        // The list is reset on every edit so that an enum list from an earlier row does not appear
        // on a text or bool row.
        grdDetailParam.ComboList = null;
			
        string name = (string)grdDetailParam.Rows[e.Row].UserData;
        TagParameter param = TagParameter;
      
        ValidValue value = param.GetValidValue(name);
        string[] names = null;
        if (value is ValidEnumValue) {
          names = ((ValidEnumValue)value).GetNames();
        }
        
        if (names != null && names.Length > 0) {
          // The grid's drop-down list takes the enum names joined by '|'.
          grdDetailParam.ComboList = String.Join("|", names);
        }
      }
      catch (Exception ex) {
        ExceptionMessage.Show(ex, GetStringResource("ParamEditError"));
        e.Cancel = true;
      }
		}

		private void grdDetailParam_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			try {
				TagParameter param = TagParameter;
				string name = (string)grdDetailParam.Rows[e.Row].UserData;
        ValidValue value = param.GetValidValue(name);
        object objValue = null;
        if (value is ValidBoolValue) {
          // For a bool row the check state from the event is used, because there is no editor
          // text.
          objValue = (e.Checkbox == CheckEnum.Checked);
        }
        else {
          objValue = grdDetailParam.Editor.Text;
        }
         
        param.SetValue(name, objValue);
			}
			catch (Exception ex) {
				ExceptionMessage.Show(ex, GetStringResource("ParamEditError"));
				// If SetValue throws, the error is shown and the edit is cancelled, so the stored
				// value is left unchanged.
				e.Cancel = true;
			}
		}
		#endregion

	}
}
