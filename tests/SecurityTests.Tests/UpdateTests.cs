/*
 * Tests the startup update notice. Each test resets state with Env.Started, points the UpdateUrl
 * setting at a local version file through Published, then calls Program.CheckUpdate, which returns
 * a form when a notice is due and null otherwise. Env helpers reach private controls by field
 * name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SecurityConfig;
using Xunit;

namespace SecurityTests.Tests
{
    /// <summary>
    /// The update notice at start.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// Points the update setting at a version text with this first line.
        /// </summary>
        private static void Published(string version)
        {
            // A null version keeps the version.txt beside the test binaries; any other value goes
            // to a temp file as the first line, followed by a second text line.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "version.txt");
            if (version != null)
            {
                file = Path.GetTempFileName();
                File.WriteAllText(file, version + "\nизменения");
            }
            // The path becomes a file URI, so the check reads it through the same setting it would
            // use for a remote address.
            Properties.Settings.Default["UpdateUrl"] = new Uri(file).AbsoluteUri;
        }

        [Fact]
        public void NewerVersionShowsNoticeWithChangeList()
        {
            Env.Started();
            Published(null);

            using (UploadForm form = Program.CheckUpdate())
            {
                Assert.Equal("1.2.0.0", Env.Field<Label>(form, "versionLabel").Text);
                string changes = null;
                // The handler is registered before the click because the click opens the dialog;
                // it reads the list and closes the dialog.
                Env.OnDialog<ChangeListForm>(list => { changes = Env.Field<TextBox>(list, "changeListText").Text; list.Close(); });
                form.Show();
                // The handler is private, so reflection calls it with a null sender and null args.
                form.GetType().GetMethod("changeList_LinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, null });
                Assert.StartsWith("- Обновлён банк вопросов", changes);
            }
        }

        /// <summary>
        /// Every case expects null: two versions with checks on or off, and text that is not a
        /// version.
        /// </summary>
        [Theory]
        [InlineData("1.1.27.5", true)]
        [InlineData("9.0.0.0", false)]
        [InlineData("не версия", true)]
        public void NoNoticeForSameOrOlderVersionOrWhenChecksAreOff(string version, bool update)
        {
            Env.Started();
            SettingClass.Update = update;
            Published(version);

            Assert.Null(Program.CheckUpdate());
        }

        [Fact]
        public void ContinueWithBoxTickedTurnsChecksOff()
        {
            string app = Env.Started();
            Published(null);
            using (UploadForm form = Program.CheckUpdate())
            {
                form.Show();
                Env.Field<CheckBox>(form, "hideFormBox").Checked = true;
                Env.Click(form, "continueBut");
            }

            // Ticking the box and continuing must write the setting to config.xml; reloading reads
            // it back, so the still-published file no longer gives a form.
            Assert.Contains("<update check=\"False\"", File.ReadAllText(Path.Combine(app, "config.xml")));
            Assert.True(Program.LoadSettings());
            Assert.False(SettingClass.Update);
            Assert.Null(Program.CheckUpdate());
        }
    }
}
