/*
 * Keeps the application's settings file config.xml and its SQLite database, both under the
 * SecurityTests folder of the roaming application-data directory, and builds the question sets for
 * a test. GetSettings loads config.xml and passes its root to CheckSettings, which validates each
 * node, probes the database through GetDataBase and then copies the values into the shared
 * SecurityConfig.SettingClass statics. The Set and SetDefault methods each reload config.xml,
 * overwrite a fixed group of attributes and save it, while CreateConfig writes a whole new file
 * with the node set CheckSettings expects. GetDataTestOhr and GetDataTestOth reopen the shared
 * ConnectDB, read questions for the current SettingClass.Category and fill
 * SecurityConfig.OhranaTest. Most methods catch their exceptions, record them through WriteLog and
 * report failure as false instead of throwing.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

#endregion

namespace SecurityEngine
{
    /// <summary>
    /// All state lives in SecurityConfig statics. The two data-loading methods reuse the
    /// SettingClass.ConnectDB object that GetDataBase creates during GetSettings, and they read
    /// SettingClass.Category, so a successful GetSettings and a chosen category must come before
    /// them.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// Appends one block to a per-day log file: a separator, the caller's heading, the program
        /// version with a timestamp, then the exception text.
        /// </summary>
        public static void WriteLog(string init, string exception)
        {
            try
            {
                // The first part of the file name joins year, month and day with no zero padding,
                // so month 1 day 12 and month 11 day 2 give the same digits; the dd.MM.yyyy part
                // still keeps such names apart. The true argument opens the file for appending,
                // and the log folder must already exist.
                var fastLog = new StreamWriter(
                    String.Format(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                        "\\SecurityTests\\log\\{0}_logFile_{1}_.txt", DateTime.Now.Year + DateTime.Now.Month.ToString() + DateTime.Now.Day, DateTime.Now.ToString("dd.MM.yyyy")), true);
                fastLog.WriteLine("-===============================================-");
                fastLog.WriteLine(init);
                // Reads SettingClass.Version, so that static must be usable whenever logging can
                // happen.
                fastLog.WriteLine("Версия программы: {0}, Дата: {1}", SecurityConfig.SettingClass.Version, DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss"));
                fastLog.WriteLine(exception);
                // Close flushes the buffered lines; until it runs, nothing may have reached the
                // file.
                fastLog.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// codErr tells the caller why loading failed: it stays -1 on success, becomes 0 when
        /// config.xml cannot be loaded and 1 when its content is rejected.
        /// </summary>
        public static bool GetSettings(out int codErr)
        {
            codErr = -1;

            XmlDocument xDoc = new XmlDocument();

            try
            {
                // Load throws when the file is missing or is not well-formed XML, and both cases
                // end in code 0.
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                codErr = 0;

                WriteLog("Ошибка загрузки файла настроек", ex.ToString());

                return false;
            }

            // CheckSettings and GetDataBase log their own errors, so no further logging is done on
            // this branch.
            if (!CheckSettings(xDoc.DocumentElement))
            {
                codErr = 1;

                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that a file named dbName exists in the db folder, opens a connection built from
        /// connectBase, and runs one probe query whose text must match a fixed string.
        /// CheckSettings passes connectBase as the name attribute, a semicolon and the advanced
        /// attribute, so the part after the semicolon becomes further connection-string options.
        /// </summary>
        public static bool GetDataBase(string connectBase, string dbName)
        {
            try
            {
                // GetFiles throws when the db folder is missing, which ends in the catch below and
                // a false result.
                String[] iFile = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                  "\\SecurityTests\\db");

                bool iFound = false;

                foreach (var s in iFile)
                {
                    // String equality here is ordinal and case-sensitive, so a configured name
                    // that differs from the file on disk only in letter case is not found.
                    if (Path.GetFileName(s) == dbName)
                        iFound = true;
                }

                if (!iFound)
                    throw new Exception(String.Format("В дирректории базы данных отсутствует файл: {0}", dbName));

                // The connection object created here stays in SettingClass.ConnectDB after it is
                // closed, and GetDataTestOhr and GetDataTestOth reopen this same object later.
                SecurityConfig.SettingClass.ConnectDB =
                    new SQLiteConnection("Data Source=" + Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                         "\\SecurityTests\\db\\" + connectBase);
                SecurityConfig.SettingClass.ConnectDB.Open();

                SQLiteCommand command = new SQLiteCommand("SELECT TEXT_A FROM ANSWER WHERE ID = 24",
                    SecurityConfig.SettingClass.ConnectDB);
                // If ANSWER has no row with this ID, ExecuteScalar returns null and ToString
                // throws, which the catch records like any other failed probe.
                String iTest = command.ExecuteScalar().ToString();

                // The compare is exact, including the final period, so any change in how text
                // comes back from the database fails the probe.
                if (iTest != @"Не должен.")
                {
                    throw new Exception(String.Format("Неверная выборка данных из базы sqlite, результат: {0}", iTest));
                }

                // The probe only checks that the database is usable; the connection goes back to
                // closed, the state that the next Open call needs.
                SecurityConfig.SettingClass.ConnectDB.Close();
            }
            catch (Exception ex)
            {
                // A failed probe closes the connection it opened as well.
                if (SecurityConfig.SettingClass.ConnectDB != null)
                    SecurityConfig.SettingClass.ConnectDB.Close();
                // The caller, CheckSettings, returns false without logging again, so this entry is
                // the only record of a database failure.
                WriteLog("Ошибка присоединения к базе sqlite", ex.ToString());

                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads every setting into local structs and checks ranges as it goes. A missing node or
        /// attribute makes SelectSingleNode or the Attributes indexer return null, and the
        /// NullReferenceException that follows is logged like any other error. Most values reach
        /// SettingClass only at the end. SplashSleep and SqliteConnectString are assigned earlier,
        /// so a failure after them leaves those two updated while the other fields keep their
        /// previous values.
        /// </summary>
        private static bool CheckSettings(XmlElement xmlElement)
        {
            try
            {
                SecurityConfig.ResultStruct iResultStr = new SecurityConfig.ResultStruct();
                SecurityConfig.ProcessStruct iProcessStr = new SecurityConfig.ProcessStruct();
                SecurityConfig.StylesStruct iStylesStruct = new SecurityConfig.StylesStruct();

                // Besides the ticket node that SaveGenerate adds, the root must have exactly 15
                // children, which is the node set that CreateConfig writes. Adding a node to the
                // file means updating this count. Comments and whitespace nodes also count as
                // children when they are preserved.
                if (xmlElement.ChildNodes.Count - xmlElement.SelectNodes("ticket").Count != 15)
                {
                    // The message shows the raw child count, tickets included: a root with 14
                    // setting nodes and one ticket gives 15 - 1 = 14, fails, and reports 15.
                    throw new Exception(String.Format("Неверное количество узлов в настройках: {0} (необходимо 15)", xmlElement.ChildNodes.Count));
                }

                // Only these three names, compared case-sensitively, are accepted; they match the
                // enum names that SetConfig and SetDefaultConfig write.
                switch (xmlElement.SelectSingleNode("result").Attributes["state"].Value)
                {
                    case "EndOfTest":
                        iResultStr.ResEnum = SecurityConfig.ResultEnum.EndOfTest;
                        break;
                    case "Message":
                        iResultStr.ResEnum = SecurityConfig.ResultEnum.Message;
                        break;
                    case "Color":
                        iResultStr.ResEnum = SecurityConfig.ResultEnum.Color;
                        break;
                    default:
                        throw new Exception("Неверный параметр state в узле result файла config.xml");
                }

                // Both bounds are inclusive: 1 and 10 pass, 0 and 11 fail. A value that is not an
                // integer throws FormatException before this check.
                iResultStr.SecondForColor = Convert.ToInt32(xmlElement.SelectSingleNode("result").Attributes["second"].Value);

                if (iResultStr.SecondForColor < 1 || iResultStr.SecondForColor > 10)
                {
                    throw new Exception("Ошибочное количество секунд в настройках: " + iResultStr.SecondForColor +
                                        " (диапазон в пределах от 1 до 10 секунд)");
                }

                // Convert.ToBoolean accepts "True" or "False" in any letter case, the form
                // bool.ToString writes; any other text throws FormatException and the whole load
                // fails.
                iProcessStr.PropuskQuest = Convert.ToBoolean(xmlElement.SelectSingleNode("propusk").Attributes["check"].Value);
                iProcessStr.MoreEnd = Convert.ToBoolean(xmlElement.SelectSingleNode("more").Attributes["check"].Value);
                iProcessStr.TimerTest = Convert.ToBoolean(xmlElement.SelectSingleNode("timer").Attributes["check"].Value);
                // The minute value is read and range-checked even when the timer's check is False,
                // so a disabled timer with minute 0 still makes the settings load fail.
                iProcessStr.MinuteForTimer = Convert.ToInt32(xmlElement.SelectSingleNode("timer").Attributes["minute"].Value);
                iProcessStr.OneClickCheck = Convert.ToBoolean(xmlElement.SelectSingleNode("oneclick").Attributes["check"].Value);
                iProcessStr.AutoEnd = Convert.ToBoolean(xmlElement.SelectSingleNode("autoend").Attributes["check"].Value);

                if (iProcessStr.MinuteForTimer < 1 || iProcessStr.MinuteForTimer > 30)
                {
                    throw new Exception("Ошибочное количество минут на тестирование в настройках: " + iProcessStr.MinuteForTimer +
                                        " (диапазон в пределах от 1 до 30 минут)");
                }

                // SplashSleep is stored in SettingClass before its range check, so an out-of-range
                // value stays there even though false is returned.
                SecurityConfig.SettingClass.SplashSleep = Convert.ToInt32(xmlElement.SelectSingleNode("splash").Attributes["sleep"].Value);

                if (SecurityConfig.SettingClass.SplashSleep < 100 || SecurityConfig.SettingClass.SplashSleep > 5000)
                {
                    throw new Exception("Ошибочное значение задержки splash-окна: " + SecurityConfig.SettingClass.SplashSleep +
                                        " (диапазон в пределах от 100 до 5000 млс.)");
                }
                // On success the stored connection string holds only the file name and options,
                // without the folder path that GetDataBase puts in front of it. On failure the
                // method returns false with no second log entry.
                if (
                    GetDataBase(xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value + ";" +
                                xmlElement.SelectSingleNode("sqlite").Attributes["advanced"].Value,
                        xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value))
                    SecurityConfig.SettingClass.SqliteConnectString =
                        "Data Source=" + xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value + ";" +
                        xmlElement.SelectSingleNode("sqlite").Attributes["advanced"].Value;
                else
                    return false;

                // A stored value of 0 means "use the default": for example "0" gives
                // Color.FromArgb(0), whose ToArgb is 0, so Init becomes the named Control color.
                // Nonzero values are used as given, alpha included.
                iStylesStruct.Init = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["init"].Value));
                if (iStylesStruct.Init.ToArgb() == 0)
                    iStylesStruct.Init = Color.FromName("Control");

                iStylesStruct.Choose = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["choose"].Value));
                if (iStylesStruct.Choose.ToArgb() == 0)
                    iStylesStruct.Choose = Color.FromName("SkyBlue");

                iStylesStruct.IsTrue = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["true"].Value));
                if (iStylesStruct.IsTrue.ToArgb() == 0)
                    iStylesStruct.IsTrue = Color.FromName("SpringGreen");

                iStylesStruct.IsFalse = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["false"].Value));
                if (iStylesStruct.IsFalse.ToArgb() == 0)
                    iStylesStruct.IsFalse = Color.FromName("Tomato");

                iStylesStruct.Question = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["question"].Value));
                if (iStylesStruct.Question.ToArgb() == 0)
                    iStylesStruct.Question = Color.FromName("Window");
                iStylesStruct.Answer = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("color").Attributes["answer"].Value));
                if (iStylesStruct.Answer.ToArgb() == 0)
                    iStylesStruct.Answer = Color.FromName("Window");

                // Font names and styles are kept as plain strings with no check here; only the
                // sizes must parse as integers.
                iStylesStruct.QName = xmlElement.SelectSingleNode("font").Attributes["qName"].Value;
                iStylesStruct.QStyle = xmlElement.SelectSingleNode("font").Attributes["qStyle"].Value;
                iStylesStruct.QSize = Convert.ToInt32(xmlElement.SelectSingleNode("font").Attributes["qSize"].Value);

                iStylesStruct.AName = xmlElement.SelectSingleNode("font").Attributes["aName"].Value;
                iStylesStruct.AStyle = xmlElement.SelectSingleNode("font").Attributes["aStyle"].Value;
                iStylesStruct.ASize = Convert.ToInt32(xmlElement.SelectSingleNode("font").Attributes["aSize"].Value);

                // The same zero-means-default rule applies to both text colors.
                iStylesStruct.QColor = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("font").Attributes["qColor"].Value));
                if (iStylesStruct.QColor.ToArgb() == 0)
                    iStylesStruct.QColor = Color.FromName("Black");
                iStylesStruct.AColor = Color.FromArgb(Convert.ToInt32(xmlElement.SelectSingleNode("font").Attributes["aColor"].Value));
                if (iStylesStruct.AColor.ToArgb() == 0)
                    iStylesStruct.AColor = Color.FromName("Black");

                // The database name and options are also kept separately, so the settings screens
                // can show them without splitting SqliteConnectString.
                SecurityConfig.SettingClass.DbName = xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value;
                SecurityConfig.SettingClass.AdvancedDb = xmlElement.SelectSingleNode("sqlite").Attributes["advanced"].Value;
                SecurityConfig.SettingClass.VisualStyles = Convert.ToBoolean(xmlElement.SelectSingleNode("application").Attributes["visualstyles"].Value);
                SecurityConfig.SettingClass.Position = Convert.ToBoolean(xmlElement.SelectSingleNode("memorypos").Attributes["check"].Value);
                SecurityConfig.SettingClass.IsMax = Convert.ToBoolean(xmlElement.SelectSingleNode("memorypos").Attributes["max"].Value);
                // The size attribute is split on commas with no count or numeric check; "0,0,0,0"
                // yields four strings "0".
                SecurityConfig.SettingClass.Size = xmlElement.SelectSingleNode("memorypos").Attributes["size"].Value.Split(',');
                SecurityConfig.SettingClass.Update = Convert.ToBoolean(xmlElement.SelectSingleNode("update").Attributes["check"].Value);
                SecurityConfig.SettingClass.QuestEnd = Convert.ToBoolean(xmlElement.SelectSingleNode("questend").Attributes["check"].Value);
                SecurityConfig.SettingClass.OldQuest = Convert.ToBoolean(xmlElement.SelectSingleNode("quest").Attributes["oldtype"].Value);
                SecurityConfig.SettingClass.ResultSet = iResultStr;
                SecurityConfig.SettingClass.ProcessSet = iProcessStr;
                SecurityConfig.SettingClass.StylesStruct = iStylesStruct;
                // Each successful load resets the category and the test-started flag, so reloading
                // settings discards a category chosen earlier.
                SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.none;
                SecurityConfig.SettingClass.CategoryTrip = "Категория не выбрана";
                SecurityConfig.SettingClass.TestStart = false;
            }
            catch (Exception ex)
            {
                // Conversion, range and missing-node errors all end here with false, and
                // GetSettings then sets codErr to 1.
                WriteLog("Ошибка загрузки настроек программы", ex.ToString());

                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates or truncates config.xml and writes all 15 setting nodes with their default
        /// values. The SecurityTests folder must already exist, because StreamWriter does not
        /// create directories. The general and advanced values are the same ones that
        /// SetDefaultConfig and SetDefaultAdvancedConfig write back later.
        /// </summary>
        public static bool CreateConfig()
        {
            try
            {
                var xCreateWrite = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                                    "\\SecurityTests\\config.xml");
                xCreateWrite.Write(
                    "<config>\r\n" + "    <result state=\"EndOfTest\" second=\"1\" />\r\n" + "    <propusk check=\"False\" />\r\n" +
                    "    <more check=\"False\" />\r\n" + "    <timer check=\"False\" minute=\"1\" />\r\n" + "    <oneclick check=\"False\" />\r\n" +
                    "    <autoend check=\"False\"/> \r\n" + "    <update check=\"True\"/> \r\n" + "    <questend check=\"True\"/>\r\n" +
                    "    <splash sleep=\"1500\" />\r\n" + "    <sqlite name=\"securityDB.sqlite\" advanced=\"UsingUTF8Encoding=true\" />\r\n" +
                    "    <application visualstyles=\"True\" />\r\n" + "    <quest oldtype=\"False\" />\r\n" +
                    "    <memorypos check=\"False\" max=\"True\" size=\"0,0,0,0\" />\r\n" +
                    "    <color init=\"-986896\" choose=\"-7876885\" true=\"-16711809\" false=\"-40121\" question=\"-1\" answer=\"-1\" />\r\n" +
                    "    <font qName=\"Arial\" qSize=\"12\" qStyle=\"Bold\" aName=\"Arial\" aSize=\"12\" aStyle=\"Regular\" qColor=\"-16777216\" aColor=\"-16777216\" />\r\n" +
                    "</config>");
                // The file content reaches disk only on Close. An exception in Write skips this
                // line and is logged by the catch.
                xCreateWrite.Close();
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка создания файла конфигурации", ex.ToString());

                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets the general test options in the file to the same values CreateConfig writes.
        /// SettingClass is not touched, so these values take effect only when GetSettings runs
        /// again.
        /// </summary>
        public static bool SetDefaultConfig()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                // The enum name round-trips through the switch in CheckSettings.
                xmlElement.SelectSingleNode("result").Attributes["state"].Value = SecurityConfig.ResultEnum.EndOfTest.ToString();
                xmlElement.SelectSingleNode("result").Attributes["second"].Value = 1.ToString();
                // The chained assignment writes the rightmost value, "False", to all five check
                // attributes.
                xmlElement.SelectSingleNode("propusk").Attributes["check"].Value =
                    xmlElement.SelectSingleNode("more").Attributes["check"].Value =
                    xmlElement.SelectSingleNode("oneclick").Attributes["check"].Value =
                    xmlElement.SelectSingleNode("autoend").Attributes["check"].Value =
                    xmlElement.SelectSingleNode("timer").Attributes["check"].Value = false.ToString();
                xmlElement.SelectSingleNode("timer").Attributes["minute"].Value = 1.ToString();
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (дефолтные общие настройки)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resets colors, fonts, visual styles and window-position memory in the file. Named colors
        /// are stored as their signed ARGB integers, which CheckSettings reads back with
        /// Color.FromArgb. For system colors such as Control and Window, ToArgb gives the system
        /// value current at the time of this call.
        /// </summary>
        public static bool SetDefaultConfigFace()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                xmlElement.SelectSingleNode("color").Attributes["init"].Value = Color.FromName("Control").ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["choose"].Value = Color.FromName("SkyBlue").ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["true"].Value = Color.FromName("SpringGreen").ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["false"].Value = Color.FromName("Tomato").ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["question"].Value =
                    xmlElement.SelectSingleNode("color").Attributes["answer"].Value = Color.FromName("Window").ToArgb().ToString();
                // Each chained assignment here gives both the question and answer attribute the
                // same value.
                xmlElement.SelectSingleNode("font").Attributes["qName"].Value =
                    xmlElement.SelectSingleNode("font").Attributes["aName"].Value = "Arial";
                xmlElement.SelectSingleNode("font").Attributes["qStyle"].Value = "Bold";
                xmlElement.SelectSingleNode("font").Attributes["aStyle"].Value = "Regular";
                xmlElement.SelectSingleNode("font").Attributes["qSize"].Value =
                    xmlElement.SelectSingleNode("font").Attributes["aSize"].Value = "12";
                xmlElement.SelectSingleNode("font").Attributes["qColor"].Value =
                    xmlElement.SelectSingleNode("font").Attributes["aColor"].Value = Color.FromName("Black").ToArgb().ToString();
                xmlElement.SelectSingleNode("application").Attributes["visualstyles"].Value = "True";
                xmlElement.SelectSingleNode("memorypos").Attributes["check"].Value = "False";
                xmlElement.SelectSingleNode("memorypos").Attributes["max"].Value = "True";
                // Matches the size string CreateConfig writes, which CheckSettings splits into
                // four parts.
                xmlElement.SelectSingleNode("memorypos").Attributes["size"].Value = "0,0,0,0";
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (дефолтные настройки интерфейса)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the in-memory StylesStruct and the VisualStyles and Position flags back to the
        /// file, the reverse of part of CheckSettings. The memorypos max and size attributes are
        /// left as they are. A color whose ARGB is 0 is saved as 0 and turns back into its default
        /// on the next load.
        /// </summary>
        public static bool SetConfigFace()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                // Colors are saved as signed ARGB integers, the form Color.FromArgb expects in
                // CheckSettings.
                xmlElement.SelectSingleNode("color").Attributes["init"].Value = SecurityConfig.SettingClass.StylesStruct.Init.ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["choose"].Value =
                    SecurityConfig.SettingClass.StylesStruct.Choose.ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["true"].Value =
                    SecurityConfig.SettingClass.StylesStruct.IsTrue.ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["false"].Value =
                    SecurityConfig.SettingClass.StylesStruct.IsFalse.ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["question"].Value =
                    SecurityConfig.SettingClass.StylesStruct.Question.ToArgb().ToString();
                xmlElement.SelectSingleNode("color").Attributes["answer"].Value =
                    SecurityConfig.SettingClass.StylesStruct.Answer.ToArgb().ToString();
                xmlElement.SelectSingleNode("font").Attributes["qName"].Value =
                    SecurityConfig.SettingClass.StylesStruct.QName;
                xmlElement.SelectSingleNode("font").Attributes["aName"].Value =
                    SecurityConfig.SettingClass.StylesStruct.AName;
                xmlElement.SelectSingleNode("font").Attributes["qStyle"].Value =
                    SecurityConfig.SettingClass.StylesStruct.QStyle;
                xmlElement.SelectSingleNode("font").Attributes["aStyle"].Value =
                    SecurityConfig.SettingClass.StylesStruct.AStyle;
                xmlElement.SelectSingleNode("font").Attributes["qSize"].Value =
                    SecurityConfig.SettingClass.StylesStruct.QSize.ToString();
                xmlElement.SelectSingleNode("font").Attributes["aSize"].Value =
                    SecurityConfig.SettingClass.StylesStruct.ASize.ToString();
                xmlElement.SelectSingleNode("font").Attributes["qColor"].Value =
                    SecurityConfig.SettingClass.StylesStruct.QColor.ToArgb().ToString();
                xmlElement.SelectSingleNode("font").Attributes["aColor"].Value =
                    SecurityConfig.SettingClass.StylesStruct.AColor.ToArgb().ToString();
                // "True" and "False" match bool.ToString, so Convert.ToBoolean reads them back.
                if (SecurityConfig.SettingClass.VisualStyles)
                    xmlElement.SelectSingleNode("application").Attributes["visualstyles"].Value = "True";
                else
                    xmlElement.SelectSingleNode("application").Attributes["visualstyles"].Value = "False";
                if (SecurityConfig.SettingClass.Position)
                    xmlElement.SelectSingleNode("memorypos").Attributes["check"].Value = "True";
                else
                    xmlElement.SelectSingleNode("memorypos").Attributes["check"].Value = "False";
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (настройки интерфейса)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the general test options. iCheck maps index 0 to propusk, 1 to more, 2 to timer, 3
        /// to oneclick and 4 to autoend; iCount maps index 0 to the result seconds and 1 to the
        /// timer minutes. Shorter arrays throw IndexOutOfRangeException, which is logged and
        /// returns false. Values are not range-checked here, so saving 11 seconds succeeds, but the
        /// next GetSettings rejects the file.
        /// </summary>
        public static bool SetConfig(SecurityConfig.ResultEnum iRes, bool[] iCheck, int[] iCount)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                // CheckSettings accepts only the three enum names it matches, so any other value
                // of iRes produces a file that fails on the next load.
                xmlElement.SelectSingleNode("result").Attributes["state"].Value = iRes.ToString();
                xmlElement.SelectSingleNode("result").Attributes["second"].Value = iCount[0].ToString();
                xmlElement.SelectSingleNode("propusk").Attributes["check"].Value = iCheck[0].ToString();
                xmlElement.SelectSingleNode("more").Attributes["check"].Value = iCheck[1].ToString();
                xmlElement.SelectSingleNode("oneclick").Attributes["check"].Value = iCheck[3].ToString();
                xmlElement.SelectSingleNode("autoend").Attributes["check"].Value = iCheck[4].ToString();
                xmlElement.SelectSingleNode("timer").Attributes["check"].Value = iCheck[2].ToString();
                xmlElement.SelectSingleNode("timer").Attributes["minute"].Value = iCount[1].ToString();
                // Save rewrites the whole document, so attributes this method does not touch are
                // kept as they were loaded.
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (сохранение общих параметров)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the database name and options, the splash delay and three flags with no checks. A
        /// name with no matching file in the db folder, or a delay outside 100 to 5000, makes the
        /// next GetSettings fail.
        /// </summary>
        public static bool SetAdvancedConfig(string iName, string iAdvance, int iSleep, bool iUpd, bool iQEnd, bool iQOld)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value = iName;
                xmlElement.SelectSingleNode("sqlite").Attributes["advanced"].Value = iAdvance;
                xmlElement.SelectSingleNode("splash").Attributes["sleep"].Value = iSleep.ToString();
                xmlElement.SelectSingleNode("update").Attributes["check"].Value = iUpd.ToString();
                xmlElement.SelectSingleNode("questend").Attributes["check"].Value = iQEnd.ToString();
                xmlElement.SelectSingleNode("quest").Attributes["oldtype"].Value = iQOld.ToString();

                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (сохранение дополнительных параметров)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes back the same advanced defaults that CreateConfig puts in a new file.
        /// </summary>
        public static bool SetDefaultAdvancedConfig()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                xmlElement.SelectSingleNode("sqlite").Attributes["name"].Value = "securityDB.sqlite";
                xmlElement.SelectSingleNode("sqlite").Attributes["advanced"].Value = "UsingUTF8Encoding=true";
                xmlElement.SelectSingleNode("splash").Attributes["sleep"].Value = "1500";
                xmlElement.SelectSingleNode("update").Attributes["check"].Value = "True";
                xmlElement.SelectSingleNode("questend").Attributes["check"].Value = "True";
                xmlElement.SelectSingleNode("quest").Attributes["oldtype"].Value = "False";

                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек (дефолтные дополнительные настройки)", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes into a ticket node. That node is not among the 15 that CreateConfig writes, so it
        /// is added to such a file first; CheckSettings leaves it out of its 15-node count.
        /// </summary>
        public static bool SaveGenerate(int iCount, string iDate)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                // A file made by CreateConfig has no ticket node, so one is added with both
                // attributes present. That lets the Attributes lookups below find them before they
                // are overwritten.
                if (xmlElement.SelectSingleNode("ticket") == null)
                {
                    XmlElement ticket = xDoc.CreateElement("ticket");
                    ticket.SetAttribute("date", "");
                    ticket.SetAttribute("count", "0");
                    xmlElement.AppendChild(ticket);
                }
                // SelectSingleNode returns the first ticket node, so only that one is updated if
                // several exist.
                xmlElement.SelectSingleNode("ticket").Attributes["date"].Value = iDate;
                xmlElement.SelectSingleNode("ticket").Attributes["count"].Value = iCount.ToString();

                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                WriteLog("Ошибка при работе с файлом настроек", ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reopens the shared connection and reads every PREDMET row with its question count for
        /// the current category. For each row it draws that many random matching questions from
        /// QUESTIONS_OHR and loads each question's answers. The result is sorted by question ID and
        /// stored in OhranaTest. Open throws if ConnectDB is already open, and that failure is
        /// logged and returns false.
        /// </summary>
        public static bool GetDataTestOhr()
        {
            try
            {
                SecurityConfig.SettingClass.ConnectDB.Open();
                SecurityConfig.OhranaTest.Clear();

                // The count column is the category's enum name in upper case; category r4, for
                // example, selects column R4.
                SQLiteCommand command =
                    new SQLiteCommand(string.Format("SELECT ID, NAME, {0} FROM PREDMET", SecurityConfig.SettingClass.Category.ToString().ToUpper()), SecurityConfig.SettingClass.ConnectDB);
                SQLiteDataReader reader = command.ExecuteReader();

                List<SecurityConfig.PredmetStruct> iPredmets = new List<SecurityConfig.PredmetStruct>();

                while (reader.Read())
                {
                    // The third column is the per-predmet question count used later as the LIMIT.
                    iPredmets.Add(new SecurityConfig.PredmetStruct(Convert.ToInt32(reader[0]), reader[1].ToString(), Convert.ToInt32(reader[2])));
                }
                reader.Close();

                List<SecurityConfig.QuestionStruct> iQuestSet = new List<SecurityConfig.QuestionStruct>();
                List<SecurityConfig.AnswerStruct> iAnswStruct = new List<SecurityConfig.AnswerStruct>();

                string sCat = "";

                // Only r4 and r5 add a flag filter; any other category draws questions whatever
                // their R4 and R5 values.
                if (SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.r4)
                    sCat = " AND R4 = '1'";
                else if (SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.r5)
                    sCat = " AND R5 = '1'";

                string sOldQuest = "";

                // The two conditions split IDs into disjoint ranges, below 214 and above 213, so
                // every question belongs to exactly one of the two sets.
                if (SecurityConfig.SettingClass.OldQuest)
                    sOldQuest = " AND ID < 214 ";
                else
                    sOldQuest = " AND ID > 213 ";

                foreach (var cPredmet in iPredmets)
                {
                    // ORDER BY RANDOM() LIMIT n takes a random sample of n rows. If fewer rows
                    // match, all of them come back, and a count of 0 gives none.
                    command.CommandText = "SELECT ID, PREDMET_ID, TEXT_Q FROM QUESTIONS_OHR WHERE PREDMET_ID = " + cPredmet.IdPredmet + sCat + sOldQuest + 
                        " ORDER BY RANDOM() LIMIT " + cPredmet.QCount;
                    reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        // A second command is needed because the first one's reader is still open
                        // on the questions. The question ID is bound as a parameter.
                        SQLiteCommand command1 = new SQLiteCommand(
                            "SELECT ID, NUM, TEXT_A, IS_TRUE FROM ANSWER WHERE QUESTIONS_ID = @questionId", SecurityConfig.SettingClass.ConnectDB);
                        command1.Parameters.AddWithValue("@questionId", reader[0]);
                        SQLiteDataReader reader1 = command1.ExecuteReader();

                        // One list is reused for every question and emptied before that question's
                        // answers are read.
                        iAnswStruct.Clear();

                        while (reader1.Read())
                        {
                            iAnswStruct.Add(new SecurityConfig.AnswerStruct(Convert.ToInt32(reader1[0]), Convert.ToInt32(reader1[1]),
                                reader1[2].ToString(), Convert.ToBoolean(reader1[3])));
                        }

                        reader1.Close();

                        // The last argument is null because these questions carry an answer list
                        // instead of a yes/no flag.
                        iQuestSet.Add(new SecurityConfig.QuestionStruct(Convert.ToInt32(reader[0]), Convert.ToInt32(reader[1]), reader[2].ToString(),
                            iAnswStruct, null));
                    }

                    reader.Close();
                }

                SecurityConfig.OhranaTest.IsOhr = true;
                SecurityConfig.OhranaTest.PredmetSet = new List<SecurityConfig.PredmetStruct>(iPredmets);
                
                // Sampling decides which questions are used, but the final order follows question
                // ID, not the order in which predmets were read.
                iQuestSet.Sort(delegate(SecurityConfig.QuestionStruct quest1, SecurityConfig.QuestionStruct quest2)
                          {
                              return quest1.IdQuestion.CompareTo(quest2.IdQuestion);
                          });

                SecurityConfig.OhranaTest.Questions = new List<SecurityConfig.QuestionStruct>(iQuestSet);
                // Counters start at question 1 with no errors. QCount is the number actually
                // loaded, which is lower than the sum of the PREDMET counts when too few questions
                // match.
                SecurityConfig.OhranaTest.RealQuest = 1;
                SecurityConfig.OhranaTest.RealError = 0;
                SecurityConfig.OhranaTest.QCount = SecurityConfig.OhranaTest.Questions.Count;
                // The allowed error count comes from SettingClass.ErrCount, which this file does
                // not set.
                SecurityConfig.OhranaTest.ErrorCount = SecurityConfig.SettingClass.ErrCount;

                SecurityConfig.SettingClass.ConnectDB.Close();
            }
            catch (Exception ex)
            {
                // Closing here puts the shared connection back into the closed state that the next
                // Open expects.
                SecurityConfig.SettingClass.ConnectDB.Close();
                WriteLog("Ошибка выборки данных для теста категории частный охранник", ex.ToString());

                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the groups whose count for the current category is above zero, then draws each
        /// group's questions one at a time with LIMIT 1. Each draw excludes the nonzero STAT values
        /// already drawn in that group, so a group never yields two questions with the same nonzero
        /// STAT. Questions with STAT 0 are excluded by their own ID instead.
        /// </summary>
        public static bool GetDataTestOth()
        {
            try
            {
                SecurityConfig.SettingClass.ConnectDB.Open();
                SecurityConfig.OhranaTest.Clear();

                SQLiteCommand command =
                    new SQLiteCommand(String.Format("SELECT ID, {0} FROM 'GROUP' WHERE {0} > 0", SecurityConfig.SettingClass.Category),
                        SecurityConfig.SettingClass.ConnectDB);
                SQLiteDataReader reader = command.ExecuteReader();

                List<SecurityConfig.GroupStruct> iGroups = new List<SecurityConfig.GroupStruct>();

                while (reader.Read())
                {
                    iGroups.Add(new SecurityConfig.GroupStruct(Convert.ToInt32(reader[0]), Convert.ToInt32(reader[1])));
                }
                reader.Close();

                List<SecurityConfig.QuestionStruct> iQuestSet = new List<SecurityConfig.QuestionStruct>();

                foreach (var iGroup in iGroups)
                {
                    // Both exclusion lists start empty for each group, so exclusions apply only
                    // within one group.
                    int queryIter = 1;
                    StringBuilder sbStats = new StringBuilder("");
                    StringBuilder sbIds = new StringBuilder("");

                    while (queryIter <= iGroup.Count)
                    {
                        // Each STAT is appended with a leading comma, so only the very first one
                        // leaves a comma at the start. For example, after stat 7 the builder holds
                        // ",7"; it becomes "7" here, and stat 9 then gives "7,9". On the first
                        // draw the list is empty, and SQLite treats NOT IN () as true.
                        if (sbStats.ToString().IndexOf(',') == 0)
                            sbStats.Remove(0, 1);

                        // Remove(0, 1) drops the first character of the enum name, so category r4
                        // gives CATEGORY_ID 4. The fourth placeholder is either empty or the ID
                        // clause built below.
                        command.CommandText = string.Format("SELECT ID, TEXT_Q, IS_YES, STAT FROM QUESTIONS_OTH " +
                                                            "WHERE CATEGORY_ID = {0} " + "AND GROUP_ID = {1} " + "AND STAT NOT IN ({2}) " +
                                                            "{3} " + "ORDER BY RANDOM() LIMIT 1", SecurityConfig.SettingClass.Category.ToString().Remove(0, 1),
                            iGroup.Id, sbStats, sbIds);
                        reader = command.ExecuteReader();

                        // With LIMIT 1 this list holds at most one item. When no candidate is left
                        // it is empty, but the draw still counts, so a group can yield fewer
                        // questions than its count.
                        List<SecurityConfig.GenerateStruct> iGenerateStruct = new List<SecurityConfig.GenerateStruct>();

                        while (reader.Read())
                        {
                            iGenerateStruct.Add(new SecurityConfig.GenerateStruct(Convert.ToInt32(reader[0]), reader[1].ToString(),
                                Convert.ToBoolean(reader[2]), Convert.ToInt32(reader[3])));
                        }

                        reader.Close();

                        foreach (var iGenerate in iGenerateStruct)
                        {
                            // These questions have an empty answer list and carry the IS_YES flag
                            // instead.
                            iQuestSet.Add(new SecurityConfig.QuestionStruct(iGenerate.Id, iGroup.Id, iGenerate.Text,
                                new List<SecurityConfig.AnswerStruct>(), iGenerate.IsYes));

                            // Questions with a nonzero STAT are excluded through their STAT;
                            // questions with STAT 0 are excluded through their ID.
                            if (iGenerate.Stat != 0)
                                sbStats.Append("," + iGenerate.Stat);
                            else if (sbIds.ToString().IndexOf('A') == 0)
                            {
                                // When the ID clause already exists, its closing parenthesis is
                                // swapped for the new ID. For example, "AND ID NOT IN (12)"
                                // followed by ID 15 becomes "AND ID NOT IN (12,15)".
                                sbIds.Remove(sbIds.Length - 1, 1);
                                sbIds.Append("," + iGenerate.Id + ")");
                            }
                            else
                                sbIds.Append("AND ID NOT IN (" + iGenerate.Id + ")");
                        }

                        queryIter++;
                    }
                }

                // This set has no predmets, and IsOhr set to false marks it as the yes/no kind.
                SecurityConfig.OhranaTest.IsOhr = false;
                SecurityConfig.OhranaTest.PredmetSet = new List<SecurityConfig.PredmetStruct>();

                iQuestSet.Sort(delegate(SecurityConfig.QuestionStruct quest1, SecurityConfig.QuestionStruct quest2)
                          {
                              return quest1.IdQuestion.CompareTo(quest2.IdQuestion);
                          });

                SecurityConfig.OhranaTest.Questions = new List<SecurityConfig.QuestionStruct>(iQuestSet);
                SecurityConfig.OhranaTest.RealQuest = 1;
                SecurityConfig.OhranaTest.RealError = 0;
                int iCount = SecurityConfig.OhranaTest.Questions.Count;
                // Unlike GetDataTestOhr, this method also stores the loaded count in
                // SettingClass.QuestCount.
                SecurityConfig.SettingClass.QuestCount = iCount;
                SecurityConfig.OhranaTest.QCount = iCount;
                SecurityConfig.OhranaTest.ErrorCount = SecurityConfig.SettingClass.ErrCount;

                SecurityConfig.SettingClass.ConnectDB.Close();
            }
            catch (Exception ex)
            {
                SecurityConfig.SettingClass.ConnectDB.Close();
                WriteLog("Ошибка выборки данных для теста остальных категорий", ex.ToString());

                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the MD5 digest as 32 lowercase hex characters, two per byte. Encoding.Default
        /// depends on the system code page, so text outside ASCII can hash differently on machines
        /// with different code pages. This method has no catch, so an exception reaches the caller.
        /// </summary>
        public static string GetMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.Default.GetBytes(input));
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Saves the update flag to the file first and updates SettingClass.Update only after the
        /// save succeeds, so a failed save leaves the in-memory value unchanged.
        /// </summary>
        public static void CheckUpdNULL(bool iUpd)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                xmlElement.SelectSingleNode("update").Attributes["check"].Value = iUpd.ToString();
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");

                SecurityConfig.SettingClass.Update = iUpd;
            }
            catch
            {
                // The catch takes no exception object, so only these two fixed strings are logged,
                // with no exception details.
                WriteLog("Ошибка записи размеров и позиции главного окна", "Ошибка при работе с файлом config.xml MainForm.OnClosing()");
            }
        }
    }
}
