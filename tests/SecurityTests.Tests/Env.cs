using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SecurityConfig;
using SecurityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SecurityTests.Tests
{
    /// <summary>
    /// A settings folder of the tests' own, laid out as the installer does, and ways to reach a
    /// form's controls and answer its dialogs.
    /// </summary>
    static class Env
    {
        /// <summary>
        /// Points ApplicationData at a new folder with db/ (the bank built from the shipped SQL)
        /// and log/, and returns the program's folder there.
        /// </summary>
        public static string Fresh(bool bank = true)
        {
            string root = Path.Combine(Path.GetTempPath(), "SecurityTests.Tests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            string app = Path.Combine(root, "SecurityTests");
            Directory.CreateDirectory(Path.Combine(app, "db"));
            Directory.CreateDirectory(Path.Combine(app, "log"));
            if (bank)
                Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "securityDB.sql")));
            return app;
        }

        /// <summary>
        /// A fresh folder whose settings are loaded as the program starts.
        /// </summary>
        public static string Started()
        {
            string app = Fresh();
            Assert.True(Program.LoadSettings());
            return app;
        }

        public static void Sql(string sql)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SecurityTests", "db", "securityDB.sqlite");
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                new SQLiteCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
                ((Button)control).PerformClick();
        }

        /// <summary>
        /// Runs act on the next dialog of type T once it is shown (inside its modal loop).
        /// </summary>
        public static void OnDialog<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is T && form.Visible)
                    {
                        timer.Dispose();
                        act((T)form);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
