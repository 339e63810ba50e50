// Stand-in for the FastReport reporting library, which no package registry here serves.
// It holds only the members that SecurityTests calls. Load reads the template (and throws when
// the file is missing), and Show opens a plain preview window listing the template's name, each
// parameter with its value and every row of every registered table; the same text goes to
// standard output. It does not lay out the template's bands.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FastReport
{
    /// <summary>
    /// Buttons of the preview window.
    /// </summary>
    [Flags]
    public enum PreviewButtons
    {
        None = 0,
        Print = 1,
        Open = 2,
        Save = 4,
        Email = 8,
        Find = 16,
        Zoom = 32,
        Outline = 64,
        PageSetup = 128,
        Edit = 256,
        Watermark = 512,
        Navigator = 1024,
        Close = 2048,
        All = 4095
    }

    public class PreviewSettings
    {
        private PreviewButtons buttons = PreviewButtons.All;
        public PreviewButtons Buttons
        {
            get { return this.buttons; }
            set { this.buttons = value; }
        }
    }

    /// <summary>
    /// Environment settings; as in the library, the preview settings are shared by every report.
    /// </summary>
    public class EnvironmentSettings
    {
        private static readonly PreviewSettings previewSettings = new PreviewSettings();
        public PreviewSettings PreviewSettings
        {
            get { return previewSettings; }
        }
    }

    public class Report
    {
        private string fileName;
        private readonly List<KeyValuePair<string, DataSet>> data = new List<KeyValuePair<string, DataSet>>();
        private readonly List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// Loads the report template; a missing file throws FileNotFoundException.
        /// </summary>
        public void Load(string fileName)
        {
            File.ReadAllText(fileName);
            this.fileName = fileName;
        }

        public void RegisterData(DataSet data, string name)
        {
            this.data.Add(new KeyValuePair<string, DataSet>(name, data));
        }

        public void SetParameterValue(string complexName, object value)
        {
            this.parameters.RemoveAll(p => p.Key == complexName);
            this.parameters.Add(new KeyValuePair<string, object>(complexName, value));
        }

        /// <summary>
        /// Shows the preview window and writes its text to standard output.
        /// </summary>
        public void Show()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("Отчёт: " + Path.GetFileName(this.fileName));
            foreach (KeyValuePair<string, object> parameter in this.parameters)
                text.AppendLine(parameter.Key + " = " + parameter.Value);
            foreach (KeyValuePair<string, DataSet> source in this.data)
            {
                foreach (DataTable table in source.Value.Tables)
                {
                    text.AppendLine(source.Key + "." + table.TableName + ":");
                    foreach (DataRow row in table.Rows)
                        text.AppendLine(string.Join(" | ", row.ItemArray));
                }
            }
            Console.Write(text.ToString());

            Form preview = new Form();
            preview.Text = "Предварительный просмотр - " + Path.GetFileName(this.fileName);
            preview.Size = new Size(800, 600);
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.Text = text.ToString();
            preview.Controls.Add(box);
            if ((new EnvironmentSettings().PreviewSettings.Buttons & PreviewButtons.Close) != 0)
            {
                Button close = new Button();
                close.Text = "Закрыть";
                close.Dock = DockStyle.Bottom;
                close.Click += delegate { preview.Close(); };
                preview.Controls.Add(close);
            }
            preview.Show();
        }
    }
}
