using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using SecurityConfig;
using SecurityEngine;

namespace SecurityTests
{
    static class Program
    {
        /// <summary>
        /// Loads the settings (writing a default config.xml when there is none), shows the splash
        /// and the update notice, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            SettingClass.Version = Application.ProductVersion;
            bool loaded = LoadSettings();

            if (SettingClass.VisualStyles)
                Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!loaded)
            {
                MessageBox.Show("Ошибка загрузки настроек программы (подробнее см. log-файл)", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SplashForm splash = new SplashForm();
            splash.Show();
            Application.DoEvents();
            Thread.Sleep(SettingClass.SplashSleep);
            splash.Close();

            UploadForm uploadForm = CheckUpdate();
            if (uploadForm != null)
                uploadForm.ShowDialog();

            Application.Run(new MainForm());
        }

        /// <summary>
        /// Loads config.xml; when there is no readable file, writes the default one and loads again.
        /// </summary>
        internal static bool LoadSettings()
        {
            SettingClass.SetDefault();
            SettingClass.SetDefaultStyles();

            int codErr;
            if (Engine.GetSettings(out codErr))
                return true;
            return codErr == 0 && Engine.CreateConfig() && Engine.GetSettings(out codErr);
        }

        /// <summary>
        /// When update checks are on, reads the published version text (its first line is the
        /// version, the rest the change list) and returns the notice for a version newer than this
        /// one; else null. A failed check is logged and gives null.
        /// </summary>
        internal static UploadForm CheckUpdate()
        {
            if (!SettingClass.Update)
                return null;
            try
            {
                WebClient client = new WebClient();
                client.Encoding = Encoding.UTF8;
                string[] text = client.DownloadString(Properties.Settings.Default.UpdateUrl).Split(new[] { '\n' }, 2);
                string version = text[0].Trim();
                if (new Version(version) <= new Version(Application.ProductVersion))
                    return null;
                return new UploadForm(version, text.Length > 1 ? text[1].Trim() : "");
            }
            catch (Exception ex)
            {
                Engine.WriteLog("Ошибка проверки обновлений", ex.ToString());
                return null;
            }
        }
    }
}
