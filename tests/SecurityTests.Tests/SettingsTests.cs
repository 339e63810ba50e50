/*
 * Each test starts from a fresh settings folder through Env.Started, changes settings through
 * Engine calls or by editing config.xml, then calls Engine.GetSettings to reread the file and
 * checks what SettingClass holds. A save call is always followed by Reload, so the asserted values
 * come from the file and not from memory. The reset calls are checked the same way against fixed
 * defaults. The theory damages a valid config.xml by plain text replacement and expects
 * GetSettings to refuse it with code 1.
 */
using System.Drawing;
using System.IO;
using SecurityConfig;
using SecurityEngine;
using Xunit;

namespace SecurityTests.Tests
{
    /// <summary>
    /// The library's settings calls, round trips through config.xml, and GetSettings' checks.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Rereads config.xml into SettingClass and fails the test when GetSettings returns false;
        /// the error code is ignored here.
        /// </summary>
        private static void Reload()
        {
            int codErr;
            Assert.True(Engine.GetSettings(out codErr));
        }

        [Fact]
        public void GeneralSettingsSaveAndReset()
        {
            Env.Started();

            // The five flags land in order in PropuskQuest, MoreEnd, TimerTest, OneClickCheck and
            // AutoEnd, as the check below reads them; 7 becomes SecondForColor and 25 becomes
            // MinuteForTimer.
            Assert.True(Engine.SetConfig(ResultEnum.Message, new[] { true, false, true, false, true }, new[] { 7, 25 }));
            Reload();
            Assert.Equal(ResultEnum.Message, SettingClass.ResultSet.ResEnum);
            Assert.Equal(7, SettingClass.ResultSet.SecondForColor);
            ProcessStruct process = SettingClass.ProcessSet;
            Assert.Equal(new[] { true, false, true, false, true }, new[] { process.PropuskQuest, process.MoreEnd, process.TimerTest, process.OneClickCheck, process.AutoEnd });
            Assert.Equal(25, process.MinuteForTimer);

            Assert.True(Engine.SetDefaultConfig());
            Reload();
            Assert.Equal(new ResultStruct(ResultEnum.EndOfTest, 1), SettingClass.ResultSet);
            // In this constructor the 1 is the timer's minute count, between the three leading
            // flags and the two trailing ones.
            Assert.Equal(new ProcessStruct(false, false, false, 1, false, false), SettingClass.ProcessSet);
        }

        [Fact]
        public void InterfaceSettingsSaveAndReset()
        {
            Env.Started();
            StylesStruct styles = SettingClass.StylesStruct;
            styles.IsFalse = Color.DarkRed;
            styles.AName = "Courier New";
            styles.ASize = 16;
            SettingClass.StylesStruct = styles;
            SettingClass.VisualStyles = false;

            Assert.True(Engine.SetConfigFace());
            // Resetting the in-memory styles after the save means the values seen after Reload can
            // only have come from the file.
            SettingClass.SetDefaultStyles();
            Reload();
            Assert.Equal(Color.DarkRed.ToArgb(), SettingClass.StylesStruct.IsFalse.ToArgb());
            Assert.Equal("Courier New", SettingClass.StylesStruct.AName);
            Assert.Equal(16, SettingClass.StylesStruct.ASize);
            Assert.False(SettingClass.VisualStyles);

            Assert.True(Engine.SetDefaultConfigFace());
            Reload();
            Assert.Equal(Color.Tomato.ToArgb(), SettingClass.StylesStruct.IsFalse.ToArgb());
            Assert.Equal("Arial", SettingClass.StylesStruct.AName);
            Assert.True(SettingClass.VisualStyles);
        }

        [Fact]
        public void AdvancedSettingsSaveAndReset()
        {
            Env.Started();

            // Only the last four arguments are checked: 300, false, false and true go to
            // SplashSleep, Update, QuestEnd and OldQuest.
            Assert.True(Engine.SetAdvancedConfig("securityDB.sqlite", "UsingUTF8Encoding=true", 300, false, false, true));
            Reload();
            Assert.Equal(new object[] { 300, false, false, true },
                new object[] { SettingClass.SplashSleep, SettingClass.Update, SettingClass.QuestEnd, SettingClass.OldQuest });

            Assert.True(Engine.SetDefaultAdvancedConfig());
            Reload();
            Assert.Equal(new object[] { 1500, true, true, false },
                new object[] { SettingClass.SplashSleep, SettingClass.Update, SettingClass.QuestEnd, SettingClass.OldQuest });
        }

        /// <summary>
        /// Each row swaps text that the default config.xml contains for text that GetSettings must
        /// reject, for example second="1" becomes second="11". If the valid text were not in the
        /// file, Replace would change nothing and the test would fail because the file still loads.
        /// </summary>
        [Theory]
        [InlineData("second=\"1\"", "second=\"11\"")]
        [InlineData("minute=\"1\"", "minute=\"31\"")]
        [InlineData("sleep=\"1500\"", "sleep=\"99\"")]
        [InlineData("state=\"EndOfTest\"", "state=\"Other\"")]
        [InlineData("</config>", "<extra /></config>")]
        public void GetSettingsRejectsOutOfRangeFiles(string valid, string invalid)
        {
            string config = Path.Combine(Env.Started(), "config.xml");
            File.WriteAllText(config, File.ReadAllText(config).Replace(valid, invalid));

            int codErr;
            Assert.False(Engine.GetSettings(out codErr));
            Assert.Equal(1, codErr);
        }

        [Fact]
        public void SaveGenerateWritesTicketOnStandardConfig()
        {
            string config = Path.Combine(Env.Started(), "config.xml");

            // The file gains a ticket element carrying the count and the date string, and the
            // following Reload shows that GetSettings still accepts the file with that element,
            // unlike the extra element in the theory above.
            Assert.True(Engine.SaveGenerate(3, "14.12.2026"));
            Assert.Contains("<ticket date=\"14.12.2026\" count=\"3\" />", File.ReadAllText(config));
            Reload();
        }

        [Fact]
        public void LogAndHash()
        {
            // Only Fresh is used, so no config.xml is loaded. The new log folder starts empty,
            // which lets the first file found there be the one WriteLog creates.
            string app = Env.Fresh();
            // The log is expected to carry the version after "Версия программы: ".
            SettingClass.Version = "1.1.27.5";

            Engine.WriteLog("Проверка журнала", "подробности");

            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(app, "log"))[0]);
            Assert.Contains("Проверка журнала", log);
            Assert.Contains("Версия программы: 1.1.27.5", log);
            // GetMd5Hash returns the lowercase hexadecimal MD5 digest of its text.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Engine.GetMd5Hash("abc"));
        }
    }
}
