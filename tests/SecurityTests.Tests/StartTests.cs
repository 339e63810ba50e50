/*
 * Tests run the startup path, Program.LoadSettings, against fresh folders, sometimes after
 * changing the SQLite bank or editing config.xml text, and then build the forms to check what they
 * took from SettingClass. Menu items and buttons are reached through private fields with Env.Field
 * and Env.Click. Any dialog that opens modally is answered by an Env.OnDialog handler that is
 * registered before the click that opens it. The window test starts the program twice, so both the
 * write on close and the read on the next start are covered.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SecurityConfig;
using Xunit;

namespace SecurityTests.Tests
{
    /// <summary>
    /// The start, the menu, About and the training-organisation window.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesDefaultConfigAndLoadsIt()
        {
            // Fresh builds the bank but writes no config.xml, so this start has to create the
            // default file before loading it.
            string app = Env.Fresh();

            Assert.True(Program.LoadSettings());

            Assert.True(File.Exists(Path.Combine(app, "config.xml")));
            Assert.Equal(1500, SettingClass.SplashSleep);
            Assert.True(SettingClass.Update);
            Assert.Equal(CategoryEnum.none, SettingClass.Category);
        }

        /// <summary>
        /// Three ways for the startup check of the bank to fail: a row is deleted, a row's text is
        /// changed, or (null) no bank is built at all. Each of them must make LoadSettings return
        /// false and log the same message.
        /// </summary>
        [Theory]
        [InlineData("DELETE FROM ANSWER WHERE ID = 24")]
        [InlineData("UPDATE ANSWER SET TEXT_A = 'Должен.' WHERE ID = 24")]
        [InlineData(null)]
        public void StartFailsWhenTheBankProbeFails(string sql)
        {
            // A null row passes false, so Fresh builds no bank and no SQL runs.
            string app = Env.Fresh(sql != null);
            if (sql != null)
                Env.Sql(sql);

            Assert.False(Program.LoadSettings());
            Assert.Contains("Ошибка присоединения к базе sqlite", File.ReadAllText(Directory.GetFiles(Path.Combine(app, "log"))[0]));
        }

        [Fact]
        public void MenuSetsCategory()
        {
            Env.Started();
            using (MainForm main = new MainForm())
            {
                main.Show();
                ToolStripMenuItem categoryMenu = Env.Field<ToolStripMenuItem>(main, "categoryMenu");
                // The category menu has 11 entries. Clicking the one at index 4 selects K4, copies
                // that item's text into CategoryTrip and enables the start item.
                Assert.Equal(11, categoryMenu.DropDownItems.Count);

                categoryMenu.DropDownItems[4].PerformClick();

                Assert.Equal(CategoryEnum.K4, SettingClass.Category);
                Assert.Equal(categoryMenu.DropDownItems[4].Text, SettingClass.CategoryTrip);
                Assert.True(Env.Field<ToolStripMenuItem>(main, "startItem").Enabled);
            }
        }

        /// <summary>
        /// With memorypos on, closing writes max and the bounds and the next start takes them (or
        /// opens maximized); with it off nothing is written and the window opens centred.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void WindowOpensWhereItWasClosed(bool memory)
        {
            string app = Env.Fresh();
            Program.LoadSettings();
            string config = Path.Combine(app, "config.xml");
            // The default pair check="False" max="True" has its check flag replaced by the memory
            // value. With memory off, bool.ToString gives "False", so the text stays the same and
            // written holds the untouched file for the comparison after closing.
            File.WriteAllText(config, File.ReadAllText(config).Replace("check=\"False\" max=\"True\"", "check=\"" + memory + "\" max=\"True\""));
            string written = File.ReadAllText(config);
            Assert.True(Program.LoadSettings());
            Rectangle bounds = new Rectangle(30, 40, 700, 500);

            using (MainForm main = new MainForm())
            {
                main.Show();
                // The window is made normal first, so the bounds set next are its real bounds and
                // closing records max="False".
                main.WindowState = FormWindowState.Normal;
                main.Bounds = bounds;
                main.Close();
            }

            // The size attribute lists X, Y, width and height: the bounds (30, 40, 700, 500)
            // become "30,40,700,500".
            if (memory)
                Assert.Contains("max=\"False\" size=\"30,40,700,500\"", File.ReadAllText(config));
            else
                Assert.Equal(written, File.ReadAllText(config));
            // Second start: only with memory on does the window reopen at the stored bounds with a
            // manual start position; otherwise it is centred.
            Assert.True(Program.LoadSettings());
            using (MainForm main = new MainForm())
            {
                main.Show();
                Assert.Equal(memory, main.Bounds == bounds);
                Assert.Equal(memory ? FormStartPosition.Manual : FormStartPosition.CenterScreen, main.StartPosition);
            }
            // IsMax is set in memory without a reload, and the window state is read from a form
            // that is never shown; only with memory on does it open maximized.
            SettingClass.IsMax = true;
            using (MainForm main = new MainForm())
                Assert.Equal(memory ? FormWindowState.Maximized : FormWindowState.Normal, main.WindowState);
        }

        [Fact]
        public void MenuOpensAboutAndTrainingOrganisation()
        {
            Env.Started();
            using (MainForm main = new MainForm())
            {
                main.Show();
                // Both dialogs are modal, so each handler is registered before its click. The
                // click returns only after the handler has read the text and closed the form.
                string about = null, reklama = null;
                Env.OnDialog<AboutForm>(form => { about = Env.Field<RichTextBox>(form, "aboutRich").Text; form.Close(); });
                Env.Click(main, "aboutItem");
                Env.OnDialog<IguanaForm>(form => { reklama = Env.Field<TextBox>(form, "reklamaBox").Text; form.Close(); });
                Env.Click(main, "iguanaItem");

                // The test folder holds no file of program details, so the About text starts with
                // the load error message.
                Assert.StartsWith("Ошибка загрузки файла сведений о программе!", about);
                Assert.Contains("Альфа-Обучение", reklama);
            }
        }

        [Fact]
        public void WithoutVisualStylesHeaderPanelsTakeInitColour()
        {
            string app = Env.Fresh();
            Program.LoadSettings();
            string config = Path.Combine(app, "config.xml");
            // With visual styles off, both header panels take the Init colour of the styles, and
            // the training-organisation panel carries no background image. The forms are only
            // constructed, never shown.
            File.WriteAllText(config, File.ReadAllText(config).Replace("visualstyles=\"True\"", "visualstyles=\"False\""));
            Assert.True(Program.LoadSettings());

            using (AboutForm about = new AboutForm())
            using (IguanaForm iguana = new IguanaForm())
            {
                Assert.Equal(SettingClass.StylesStruct.Init, Env.Field<Panel>(about, "initPanel").BackColor);
                Assert.Equal(SettingClass.StylesStruct.Init, Env.Field<Panel>(iguana, "initPanel").BackColor);
                Assert.Null(Env.Field<Panel>(iguana, "initPanel").BackgroundImage);
            }
        }
    }
}
