/*
 * Update notice window. It shows the new version it is given next to the running ProductVersion.
 * It keeps the change text for the change-list dialog. Continue passes the checkbox choice to
 * Engine.CheckUpdNULL, then closes the window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using SecurityEngine;

namespace SecurityTests
{
    public partial class UploadForm : Form
    {
        private string changeTxt = "";

        public UploadForm(string ver, string changeText)
        {
            InitializeComponent();

            versionLabel.Text = ver;
            oldVersionLabel.Text = "Текущая версия программы: " + Application.ProductVersion;

            // The checkbox is the inverse of SettingClass.Update: ticked means "do not check".
            if (!SecurityConfig.SettingClass.Update)
            {
                hideFormBox.Checked = true;
            }

            changeTxt = changeText;
        }

        private void continueBut_Click(object sender, EventArgs e)
        {
            if (hideFormBox.Checked)
            {
                // The value is inverted again: a ticked box passes false, an unticked box passes
                // true.
                Engine.CheckUpdNULL(false);
            }
            else
            {
                Engine.CheckUpdNULL(true);
            }

            this.Close();
        }

        private void siteBut_Click(object sender, EventArgs e)
        {
            Process.Start("http://training-center.example/?page_id=160");
        }

        private void changeList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChangeListForm changeForm = new ChangeListForm(versionLabel.Text, changeTxt);
            changeForm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            changeForm.Dispose();
        }
    }
}
