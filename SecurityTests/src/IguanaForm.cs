/*
 * Shows an information window about the training organization. The constructor builds the designer
 * layout and, if visual styles are turned off in the settings, swaps the header image for a solid
 * color. The two price links open documents from the docs folder through the shell, and the icons
 * next to them call the same handlers. If a document cannot be opened, the error is logged through
 * Engine.WriteLog and shown to the user in a message box.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using SecurityEngine;

namespace SecurityTests
{
    public partial class IguanaForm : Form
    {
        public IguanaForm()
        {
            InitializeComponent();

            // The designer's background image would paint over BackColor, so it is set to null
            // first; only then does the solid color from StylesStruct.Init show.
            if (!SecurityConfig.SettingClass.VisualStyles)
            {
                initPanel.BackgroundImage = null;
                initPanel.BackColor = SecurityConfig.SettingClass.StylesStruct.Init;
            }
        }

        private void closeBut_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void openEducation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The path is relative, so it depends on the process working directory.
                // Process.Start opens the file with whatever program is associated with its type.
                Process.Start(@"docs\education_price.rtf");
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or no associated program, is logged with its
                // full exception text. The form stays open afterwards.
                Engine.WriteLog("Ошибка открытия прайса обучения", ex.ToString());
                MessageBox.Show("Не удаётся открыть прайс (подробнее см. log-файл). Возможно отсутствуют нужные файлы в папке docs", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void openExamen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(@"docs\examen_price.rtf");
            }
            catch (Exception ex)
            {
                Engine.WriteLog("Ошибка открытия прайса экзамена", ex.ToString());
                MessageBox.Show("Не удаётся открыть прайс (подробнее см. log-файл). Возможно отсутствуют нужные файлы в папке docs", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void educationPic_Click(object sender, EventArgs e)
        {
            // A new empty Link is built only to fill the event arguments; the handler uses neither
            // sender nor e.
            openEducation_LinkClicked(openEducation, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
        }

        private void examenPic_Click(object sender, EventArgs e)
        {
            openExamen_LinkClicked(openExamen, new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()));
        }

        private void siteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address goes to the shell, which opens it in the default browser.
            Process.Start("http://www.training-center.example");
        }
    }
}
