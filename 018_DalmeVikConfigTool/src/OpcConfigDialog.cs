/*
 * A modal dialog that edits the OPC client settings held in OpcConfig.CurrentConfig. These are the
 * tag configuration file name, the simulation switch, interval and file, and the log-output
 * switch. On Load, Initialize sets the interval range, replaces designer texts with resource
 * strings and copies the current configuration into the controls. OK writes the controls back and
 * saves, keeping the dialog open if saving fails. CTTWaitTime is not shown on the form: it is read
 * at load into a field and written back unchanged, so loading must run before OK.
 */
using System;
using DalmeVik.Config;
using DalmeVik.Config.IO;
using DalmeVik.Config.OpcConfiguration;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// OPCクライアントの接続設定ダイアログです。
    /// </summary>
    public partial class OpcConfigDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// OpcConfigDialog を初期化します。
        /// </summary>
        public OpcConfigDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Form.Load イベントを発生させます。
        /// </summary>
        /// <param name="e">このイベントデータを格納している EventArgs オブジェクト。</param>
        protected override void OnLoad(EventArgs e)
        {
            // Initialize runs before base.OnLoad, so Load subscribers already see the filled
            // controls.
            this.Initialize();

            base.OnLoad(e);
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        void Initialize()
        {
            try
            {
                // シミュレーション
                udSimInterval.Minimum = Simulation.MinInterval;
                // Minimum and Maximum are set before any Value is assigned, so the clamp in
                // LoadOpcConfiguration works against the real range and not the control's default
                // 0 to 100.
                udSimInterval.Maximum = Simulation.MaxInterval;
                // This starting value remains when the configuration has no Simulation section.
                udSimInterval.Value = Simulation.MinInterval;
                udSimInterval.Increment = Simulation.IncrementUnit;
                // Resources are applied before loading, so an exception from the load is shown
                // with the localized title as caption.
                this.SetResources();
                LoadOpcConfiguration();
            }
            catch (Exception exp)
            {
                // Errors are only reported, and the dialog stays open with whatever controls were
                // filled before the failure.
                ExceptionMessage.Show(exp, this.Text);
            }
        }

        /// <summary>
        /// リソースに格納されている文字列を設定します。
        /// </summary>
        void SetResources()
        {
            // The placeholder designer texts, such as checkBox1 on chkSimulation, are replaced
            // here. lblms2 keeps its designer text.
            this.Text = GetStringResource("Title");
            lblConfigFile.Text = GetStringResource("TagConfigFile");
            chkSimulation.Text = GetStringResource("Simulation");
            lblSimInterval.Text = GetStringResource("SimulationInterval");
            lblSimFile.Text = GetStringResource("SimulationFile");
            btnOK.Text = GetStringResource("OK");
            btnCancel.Text = GetStringResource("Cancel");
            chkLogDisable.Text = GetStringResource("LogDisable");
        }

        /// <summary>
        /// カレントのコンフィグ情報をファイルから設定します。
        /// </summary>
        void LoadOpcConfiguration()
        {
            OpcConfig opcConfiguration = OpcConfig.CurrentConfig;

            // タグ情報
            TagConfiguration tagConfig = opcConfiguration.TagConfiguration;
            // A missing tag section leaves the file name box empty.
            if (!Object.Equals(tagConfig, null))
            {
                this.txtConfigFile.Text = tagConfig.FileName;
            }
            // シミュレーション情報
            global::DalmeVik.Config.OpcConfiguration.Simulation simulation = opcConfiguration.Simulation;
            if (!Object.Equals(simulation, null))
            {
                // The setter also enables or disables every control in the simulation group.
                // Changing Checked fires chkSimulation_CheckedChanged, which calls the setter
                // again, and the inequality check there ends the recursion.
                SimulationEnabled = simulation.Enabled;
                // A stored Interval outside Minimum..Maximum is clamped into that range, so the
                // later fields are still loaded.
                this.udSimInterval.Value = Math.Min(Math.Max((decimal)simulation.Interval, this.udSimInterval.Minimum), this.udSimInterval.Maximum);
                this.txtSimFile.Text = simulation.FileName;
            }
            else
            {
                // Without a Simulation section the group is disabled, and the interval and file
                // keep their initial values.
                SimulationEnabled = false;
            }
            // CTT書き込み監視期間 （隠し属性）
            this._CTTWaitTime = opcConfiguration.CTTWaitTime;
            // ログ出力無効
            this.chkLogDisable.Checked = opcConfiguration.OutputLogDisable;
        }

        /// <summary>
        /// カレントのコンフィグ情報をファイルに保存します。
        /// </summary>
        void SaveOpcConfiguration()
        {
            // Writes into the same shared CurrentConfig object that was read at load, then
            // persists it with Save.
            OpcConfig opcConfiguration = OpcConfig.CurrentConfig;

            // タグ情報
            TagConfiguration tagConfig = opcConfiguration.TagConfiguration;
            tagConfig.FileName = this.txtConfigFile.Text;
            // シミュレーション情報
            DalmeVik.Config.OpcConfiguration.Simulation  simulation = opcConfiguration.Simulation;
            simulation.Enabled = this.chkSimulation.Checked;
            // The int cast drops any fraction. NumericUpDown_Leave has normally already rounded
            // the value down to a multiple of Increment.
            simulation.Interval = (int)this.udSimInterval.Value;
            simulation.FileName = this.txtSimFile.Text;
            // CTT書き込み監視期間 （隠し属性）
            opcConfiguration.CTTWaitTime = this._CTTWaitTime; 
            // ログ出力無効
            opcConfiguration.OutputLogDisable = this.chkLogDisable.Checked;
            // 設定保存
            opcConfiguration.Save();
        }

        /// <summary>
        /// 指定されたリソース名から、文字列を取得します。
        /// </summary>
        /// <param name="resourceName">リソース名。</param>
        /// <returns>string。</returns>
        string GetStringResource(string resourceName)
        {
            // Strings are looked up by this form's runtime type and a resource key.
            return ConfigResourceManager.GetString(this.GetType(), resourceName);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                SaveOpcConfiguration();
            }
            catch (Exception exp)
            {
                ExceptionMessage.Show(exp, this.Text);
                // btnOK carries DialogResult OK, which would close the form. Resetting it to None
                // keeps the dialog open so the input can be corrected after a failed save.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
        }

        private void btnRefXml_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog ofDlg = new OpenFileDialog();
                // The filter and default extension come from resources. The current text box value
                // seeds both the starting folder and the proposed file name.
                ofDlg.DefaultExt = GetStringResource("ConfigDefaultExt");
                ofDlg.Filter = GetStringResource("ConfigFilter");

                string defText = txtConfigFile.Text;
                ofDlg.InitialDirectory = ConfigDirectory.SelectTargetDirectory(defText);
                ofDlg.FileName = defText;

                // Only Cancel keeps the old path. Any other result copies the chosen name into the
                // text box.
                if (ofDlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                txtConfigFile.Text = ofDlg.FileName;

            }
            catch (Exception exp)
            {
                ExceptionMessage.Show(exp, this.Text);
            }
        }

        private void btnRefCsv_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog ofDlg = new OpenFileDialog();
                // Same flow as the tag file browser, but using the CSV resources and the
                // simulation file box.
                ofDlg.DefaultExt = GetStringResource("CsvDefaultExt");
                ofDlg.Filter = GetStringResource("CsvFilter");

                string defText = txtSimFile.Text;
                ofDlg.InitialDirectory = ConfigDirectory.SelectTargetDirectory(defText);
                ofDlg.FileName = defText;

                if (ofDlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    return;
                }
                txtSimFile.Text = ofDlg.FileName;

            }
            catch (Exception exp)
            {
                ExceptionMessage.Show(exp, this.Text);
            }
        }

        private void chkSimulation_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the enabled state of the simulation group in step with the checkbox.
            SimulationEnabled = chkSimulation.Checked;
        }

        private void NumericUpDown_Leave(object sender, System.EventArgs e)
        {
            NumericUpDown  ud = sender as NumericUpDown;
            // The handler casts sender instead of naming udSimInterval, so the same method can be
            // attached to other NumericUpDown controls.
            if (ud == null) return;

            decimal incUnit = ud.Increment;
            // Rounds down to a whole multiple of Increment. With Increment 100 and Value 250: 250
            // / 100 = 2.5, the int cast gives 2, and the value becomes 200.
            ud.Value = (decimal)((int)(ud.Value / incUnit)) * incUnit;
            // Text is rewritten so the box shows the rounded value rather than what was typed.
            ud.Text = ud.Value.ToString();
        }
    }
}
