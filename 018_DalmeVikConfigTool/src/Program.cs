/*
 * Starts the configuration tool by showing a splash window, choosing a working directory,
 * initializing the ProEasy API and a set of global tables, and then running the main form's
 * message loop. All setup runs while the splash is visible, and the main form is built only after
 * every global table has been created. Any exception from setup or from the message loop ends in
 * one error dialog captioned with the application name.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

using DalmeVik.Config.OpcConfiguration;
using DalmeVik.Config.Items;
using DalmeVik.Config.ProEasy;
using DalmeVik.Config.Schemas.TagConfig;

namespace DalmeVik.Config.Tool
{
    static class Program
    {
        public static string ApplicationName
        {
            // Never returns null. The field starts with a built-in name, so an error caption
            // exists even if reading the resource fails.
            get { return _ApplicationName ?? string.Empty; }
            private set { _ApplicationName = value; }
        }
        readonly static string DEFAULT_CONFIG_DIR = Application.StartupPath + @"\TagConfigurationFiles";
        readonly static string DALMEVIK_BMP = Application.StartupPath + @"\DalmeVik.bmp";
        static string _ApplicationName = "DalmeVik Configuration Tool";
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 実行
            Run();
        }
        static void Run()
        {
            // スプラッシュウインドウの初期化
            SplashForm splash = null;
            try
            {
                // 表示
                ApplicationName = GetStringResource("ApplicationName");
                splash = new SplashForm();
                try
                {
                    // A missing or unreadable bitmap is ignored, and the splash is shown without a
                    // background image.
                    splash.BackgroundImage = new Bitmap(DALMEVIK_BMP);
                }
                catch
                {
                }
                splash.Show();
                // Later relative paths resolve against the TagConfigurationFiles folder under the
                // startup path when it exists, and against the desktop otherwise.
                if (Directory.Exists(DEFAULT_CONFIG_DIR))
                {
                    Directory.SetCurrentDirectory(DEFAULT_CONFIG_DIR);
                }
                else
                {
                    Directory.SetCurrentDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                }

                ProEasyAPI.Initialize();
                GlobalTableInitialize();

                // Form生成
                MainForm mainWindow = new MainForm();

                // スプラッシュウインドウを閉じる
                splash.Close();
                // Cleared so that the finally block does not close the splash a second time.
                splash = null;

                // メッセージループ開始
                Application.Run(mainWindow);
            }
            catch (Exception ex)
            {
                ExceptionMessage.Show(ex, ApplicationName);
            }
            finally
            {
                if (splash != null)
                {
                    splash.Close();
                }
            }
        }
        static void GlobalTableInitialize()
        {
            // The seven tables are created in this fixed order, and all of them exist before
            // MainForm is constructed.
            OpcConfig.Create();

            TagValidValues.Create();

            DefaultParameter.Create();

            ProServerDataType.Create();

            TagConfigEnumRelation.Create();

            DefaultValueEnumRelation.Create();

            TagConfigEnumInfo.Create();
        }

        /// <summary>
        /// 名前からリソースの文字列を取得します。
        /// </summary>
        static string GetStringResource(string resourceName)
        {
            return ConfigResourceManager.GetString(typeof(Program), resourceName);
        }
    }
}
