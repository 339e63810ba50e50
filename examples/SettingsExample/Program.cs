/*
 * Everything works through the static SettingClass. Main loads the settings, or writes the default
 * config and loads again, and returns 1 if that still fails. It then changes the result, process,
 * style and advanced settings, saves each group, reloads and prints them. After that it resets
 * every group to its defaults, reloads and prints again. Last, it calls SaveGenerate, hashes the
 * version string and appends a log entry. Each print follows a GetSettings call, so it shows the
 * state after that reload.
 */
using System;
using System.Drawing;
using SecurityConfig;
using SecurityEngine;

namespace SettingsExample
{
    /// <summary>
    /// Saves changed general, interface and advanced settings through the SecurityConfig library,
    /// loads them back, resets each group to its defaults and tries the ticket node save. It needs
    /// the program's folder with its question bank (start.sh lays it out).
    /// </summary>
    static class Program
    {
        static int Main()
        {
            SettingClass.Version = "SettingsExample";
            int codErr;
            // A failed load with codErr 0 writes the default config and tries once more. Any other
            // code, or a failed write or second load, ends with exit code 1.
            if (!Engine.GetSettings(out codErr) && !(codErr == 0 && Engine.CreateConfig() && Engine.GetSettings(out codErr)))
            {
                Console.WriteLine("Настройки не загружены (код {0}), см. log-файл", codErr);
                return 1;
            }
            Print("Загружено");

            Engine.SetConfig(ResultEnum.Color, new[] { true, true, false, true, false }, new[] { 3, 20 });
            StylesStruct styles = SettingClass.StylesStruct;
            styles.Choose = Color.Gold;
            styles.QName = "Courier New";
            SettingClass.StylesStruct = styles;
            SettingClass.VisualStyles = false;
            Engine.SetConfigFace();
            Engine.SetAdvancedConfig("securityDB.sqlite", "UsingUTF8Encoding=true", 800, false, true, true);
            // The reload fills SettingClass again from the config, so the printout below reflects
            // what was read back, not only what was set in memory.
            Engine.GetSettings(out codErr);
            Print("Сохранено и загружено снова");

            // Each of the three groups is reset by its own call, and the reload that follows makes
            // the third printout show those defaults.
            Engine.SetDefaultConfig();
            Engine.SetDefaultConfigFace();
            Engine.SetDefaultAdvancedConfig();
            Engine.GetSettings(out codErr);
            Print("По умолчанию");

            Console.WriteLine("SaveGenerate: {0}", Engine.SaveGenerate(1, DateTime.Now.ToString("dd.MM.yyyy")));
            Console.WriteLine("MD5 версии: {0}", Engine.GetMd5Hash(SettingClass.Version));
            Engine.WriteLog("SettingsExample", "Настройки сохранены и сброшены к умолчанию");
            Console.WriteLine("Запись добавлена в log-файл: {0}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/SecurityTests/log");
            return 0;
        }

        /// <summary>
        /// Print only reads SettingClass, so it shows whatever the latest load or assignment left
        /// there.
        /// </summary>
        static void Print(string title)
        {
            ResultStruct result = SettingClass.ResultSet;
            ProcessStruct process = SettingClass.ProcessSet;
            StylesStruct styles = SettingClass.StylesStruct;
            Console.WriteLine("{0}:", title);
            Console.WriteLine("  после ответа: {0}, {1} с; пропуск: {2}, конец при ошибках: {3}, таймер: {4} ({5} мин.), один клик: {6}",
                result.ResEnum, result.SecondForColor, process.PropuskQuest, process.MoreEnd, process.TimerTest, process.MinuteForTimer, process.OneClickCheck);
            Console.WriteLine("  цвет выбранного: {0:X8}, шрифт вопроса: {1} {2} {3}, стили: {4}",
                styles.Choose.ToArgb(), styles.QName, styles.QSize, styles.QStyle, SettingClass.VisualStyles);
            Console.WriteLine("  база: {0}; {1}, splash: {2} мс, обновления: {3}, старые вопросы: {4}",
                SettingClass.DbName, SettingClass.AdvancedDb, SettingClass.SplashSleep, SettingClass.Update, SettingClass.OldQuest);
        }
    }
}
