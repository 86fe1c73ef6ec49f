using System;
using System.Windows.Forms;
using DalmeVik.Config.OpcConfiguration;

namespace DalmeVik.Config.Tool
{
    /// <summary>
    /// OPCClientの設定ダイアログです。
    /// </summary>
    partial class OpcConfigDialog
    {
        /// <summary>
        /// 未使用のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            lblConfigFile = new System.Windows.Forms.Label();
            txtConfigFile = new System.Windows.Forms.TextBox();
            btnRefXml = new System.Windows.Forms.Button();
            grpSimulation = new System.Windows.Forms.GroupBox();
            lblms2 = new System.Windows.Forms.Label();
            btnRefCsv = new System.Windows.Forms.Button();
            txtSimFile = new System.Windows.Forms.TextBox();
            lblSimFile = new System.Windows.Forms.Label();
            udSimInterval = new System.Windows.Forms.NumericUpDown();
            lblSimInterval = new System.Windows.Forms.Label();
            chkSimulation = new System.Windows.Forms.CheckBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            chkLogDisable = new System.Windows.Forms.CheckBox();
            grpSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(udSimInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConfigFile
            // 
            lblConfigFile.AutoSize = true;
            lblConfigFile.Location = new System.Drawing.Point(6, 6);
            lblConfigFile.Name = "lblConfigFile";
            lblConfigFile.Size = new System.Drawing.Size(105, 12);
            lblConfigFile.TabIndex = 0;
            lblConfigFile.Text = "TagConfigFileName";
            // 
            // txtConfigFile
            // 
            txtConfigFile.Location = new System.Drawing.Point(8, 21);
            txtConfigFile.Name = "txtConfigFile";
            txtConfigFile.Size = new System.Drawing.Size(263, 19);
            txtConfigFile.TabIndex = 1;
            // 
            // btnRefXml
            // 
            btnRefXml.Location = new System.Drawing.Point(277, 21);
            btnRefXml.Name = "btnRefXml";
            btnRefXml.Size = new System.Drawing.Size(24, 19);
            btnRefXml.TabIndex = 2;
            btnRefXml.Text = "...";
            btnRefXml.UseVisualStyleBackColor = true;
            btnRefXml.Click += new System.EventHandler(this.btnRefXml_Click);
            // 
            // grpSimulation
            // 
            grpSimulation.Controls.Add(lblms2);
            grpSimulation.Controls.Add(btnRefCsv);
            grpSimulation.Controls.Add(txtSimFile);
            grpSimulation.Controls.Add(lblSimFile);
            grpSimulation.Controls.Add(udSimInterval);
            grpSimulation.Controls.Add(lblSimInterval);
            grpSimulation.Location = new System.Drawing.Point(8, 89);
            grpSimulation.Name = "grpSimulation";
            grpSimulation.Size = new System.Drawing.Size(367, 89);
            grpSimulation.TabIndex = 5;
            grpSimulation.TabStop = false;
            // 
            // lblms2
            // 
            lblms2.AutoSize = true;
            lblms2.Location = new System.Drawing.Point(166, 31);
            lblms2.Name = "lblms2";
            lblms2.Size = new System.Drawing.Size(20, 12);
            lblms2.TabIndex = 8;
            lblms2.Text = "ms";
            // 
            // btnRefCsv
            // 
            btnRefCsv.Location = new System.Drawing.Point(328, 54);
            btnRefCsv.Name = "btnRefCsv";
            btnRefCsv.Size = new System.Drawing.Size(24, 19);
            btnRefCsv.TabIndex = 11;
            btnRefCsv.Text = "...";
            btnRefCsv.UseVisualStyleBackColor = true;
            btnRefCsv.Click += new System.EventHandler(this.btnRefCsv_Click);
            // 
            // txtSimFile
            // 
            txtSimFile.Location = new System.Drawing.Point(85, 54);
            txtSimFile.Name = "txtSimFile";
            txtSimFile.Size = new System.Drawing.Size(237, 19);
            txtSimFile.TabIndex = 10;
            // 
            // lblSimFile
            // 
            lblSimFile.AutoSize = true;
            lblSimFile.Location = new System.Drawing.Point(16, 59);
            lblSimFile.Name = "lblSimFile";
            lblSimFile.Size = new System.Drawing.Size(53, 12);
            lblSimFile.TabIndex = 9;
            lblSimFile.Text = "FileName";
            // 
            // udSimInterval
            // 
            udSimInterval.Location = new System.Drawing.Point(85, 29);
            udSimInterval.Name = "udSimInterval";
            udSimInterval.Size = new System.Drawing.Size(79, 19);
            udSimInterval.TabIndex = 7;
            udSimInterval.Leave += new System.EventHandler(this.NumericUpDown_Leave);
            // 
            // lblSimInterval
            // 
            lblSimInterval.AutoSize = true;
            lblSimInterval.Location = new System.Drawing.Point(16, 31);
            lblSimInterval.Name = "lblSimInterval";
            lblSimInterval.Size = new System.Drawing.Size(43, 12);
            lblSimInterval.TabIndex = 6;
            lblSimInterval.Text = "Interval";
            // 
            // chkSimulation
            // 
            chkSimulation.AutoSize = true;
            chkSimulation.Location = new System.Drawing.Point(19, 88);
            chkSimulation.Name = "chkSimulation";
            chkSimulation.Size = new System.Drawing.Size(80, 16);
            chkSimulation.TabIndex = 4;
            chkSimulation.Text = "checkBox1";
            chkSimulation.UseVisualStyleBackColor = true;
            chkSimulation.CheckedChanged += new System.EventHandler(this.chkSimulation_CheckedChanged);
            // 
            // btnOK
            // 
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(192, 192);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(88, 21);
            btnOK.TabIndex = 12;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(286, 192);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(88, 21);
            btnCancel.TabIndex = 13;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // chkLogDisable
            // 
            chkLogDisable.AutoSize = true;
            chkLogDisable.Location = new System.Drawing.Point(8, 56);
            chkLogDisable.Name = "chkLogDisable";
            chkLogDisable.Size = new System.Drawing.Size(122, 16);
            chkLogDisable.TabIndex = 3;
            chkLogDisable.Text = "Output Log Disable";
            chkLogDisable.UseVisualStyleBackColor = true;
            // 
            // OpcConfigDialog
            // 
            this.AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = btnCancel;
            this.ClientSize = new System.Drawing.Size(381, 220);
            this.Controls.Add(chkLogDisable);
            this.Controls.Add(chkSimulation);
            this.Controls.Add(btnCancel);
            this.Controls.Add(btnOK);
            this.Controls.Add(grpSimulation);
            this.Controls.Add(btnRefXml);
            this.Controls.Add(txtConfigFile);
            this.Controls.Add(lblConfigFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpcConfigDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OpcConfigDialog";
            grpSimulation.ResumeLayout(false);
            grpSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(udSimInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region メンバ変数の定義
        
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// タグ設定Ｆｉｌｅ名を指定する為のラベルです。
        /// </summary>
        Label lblConfigFile = null;
        
        /// <summary>
        /// タグ設定Ｆｉｌｅ名を設定する為のテキストボックスです。
        /// </summary>
        TextBox txtConfigFile = null;

        /// <summary>
        /// タグ設定ＸＭＬファイルを参照する為のボタンです。
        /// </summary>
        Button btnRefXml = null;
        
        /// <summary>
        /// シミュレーション設定のグループボックスです。
        /// </summary>
        GroupBox grpSimulation = null;
        
        /// <summary>
        /// シミュレーションファイルを参照する為のボタンです。
        /// </summary>
        Button btnRefCsv = null;
        
        /// <summary>
        /// シミュレーション設定ファイルを設定するためのテキストボックスです。
        /// </summary>
        TextBox txtSimFile = null;

        /// <summary>
        /// シミュレーションファイル名を指定する為のラベルです。
        /// </summary>
        Label lblSimFile = null;

        /// <summary>
        /// シミュレーションでの値を変更する周期を設定する為の数値入力ボタンです。
        /// </summary>
        NumericUpDown udSimInterval = null;

        /// <summary>
        /// シミュレーション値を更新する周期を指定する為のラベルです。
        /// </summary>
        Label lblSimInterval = null;
        
        /// <summary>
        /// シミュレーション動作のオン・オフを行うチェックボタンです。
        /// </summary>
        CheckBox chkSimulation = null;

        /// <summary>
        /// ＯＫボタンです。
        /// </summary>
        Button btnOK = null;
        
        /// <summary>
        /// キャンセルボタンです。
        /// </summary>
        Button btnCancel = null;

        /// <summary>
        /// ミリ秒を示すラベルです。
        /// </summary>
        Label lblms2 = null;

        /// <summary>
        /// ログ出力無効のチェックボタンです。
        /// </summary>
        CheckBox chkLogDisable = null;

        #endregion
        
        #region プロパティ

        /// <summary>
        /// シミュレーション有効の有無を取得または設定します。
        /// </summary>
        bool SimulationEnabled
        {
            set
            {
                if (chkSimulation.Checked != value)
                {
                    chkSimulation.Checked = value;
                }
                foreach (Control ctrl in grpSimulation.Controls)
                {
                    ctrl.Enabled = value;
                }
            }
            get
            {
                return chkSimulation.Checked;
            }
        }
        #endregion

        #region メンバ変数

        ushort _CTTWaitTime = 0;
        #endregion
    }
}
