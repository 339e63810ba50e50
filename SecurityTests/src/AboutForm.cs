/*
 * Shows a fixed-size about dialog whose product text is loaded from an RTF file and checked
 * against a stored hash of its plain text. A load error or a hash mismatch replaces that text with
 * a bold error message. The header panel follows the visual-style setting, and links open through
 * the shell.
 */
namespace SecurityTests
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using SecurityConfig;
    using SecurityEngine;
    using System.Diagnostics;

    public class AboutForm : Form
    {
        private Button closeBut;
        private RichTextBox aboutRich;
        private IContainer components;
        private Label copyrightLab;
        private Panel initPanel;
        private PictureBox initPic;
        private LinkLabel siteLink;
        private Label svedLab;
        private Label versionLab;

        public AboutForm()
        {
            // This must run first, because the file load and the style check both use controls
            // that it creates.
            this.InitializeComponent();
            try
            {
                // The relative path resolves against the process's current directory, so starting
                // the program from another folder ends in the catch block.
                this.aboutRich.LoadFile(@"docs\about.rtf");
                // The hash covers only the plain Text of the loaded RTF, so formatting changes
                // pass the check while any change to the visible wording fails it and triggers the
                // fallback below.
                if (Engine.GetMd5Hash(this.aboutRich.Text) != "6f6b70ca0f36d6b7aed8657cc7fc9d46")
                {
                    // The catch block below takes this exception at once, so its message never
                    // appears; it only sends a mismatch to the same fallback as a missing file.
                    throw new Exception("Неверное содержимое файла");
                }
            }
            catch
            {
                this.aboutRich.Text = "Ошибка загрузки файла сведений о программе! Возможно отсутствует файл /docs/about.rtf либо данный файл был изменён";
                // Building the font from the current one keeps its family and size and makes it
                // bold.
                this.aboutRich.Font = new Font(this.aboutRich.Font, FontStyle.Bold);
            }
            // Without visual styles the banner image is dropped and the panel takes the style's
            // solid colour instead.
            if (!SettingClass.VisualStyles)
            {
                this.initPanel.BackgroundImage = null;
                this.initPanel.BackColor = SettingClass.StylesStruct.Init;
            }
        }

        private void aboutRich_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the clicked link text with the shell's default handler for it.
            Process.Start(e.LinkText);
        }

        private void closeBut_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager componentManager =
                new System.ComponentModel.ComponentResourceManager(typeof (AboutForm));
            this.versionLab = new Label();
            this.copyrightLab = new Label();
            this.svedLab = new Label();
            this.aboutRich = new RichTextBox();
            this.closeBut = new Button();
            this.initPic = new PictureBox();
            this.initPanel = new Panel();
            this.siteLink = new LinkLabel();
            ((ISupportInitialize) this.initPic).BeginInit();
            this.initPanel.SuspendLayout();
            this.SuspendLayout();
            this.versionLab.AutoSize = true;
            this.versionLab.Location = new Point(12, 63);
            this.versionLab.Name = "versionLab";
            this.versionLab.Size = new Size(282, 13);
            this.versionLab.TabIndex = 4;
            this.versionLab.Text = "SecurityTests версия 1.1 (Final Release сборка 1.1.27.5)";
            this.copyrightLab.AutoSize = true;
            this.copyrightLab.Location = new Point(12, 86);
            this.copyrightLab.Name = "copyrightLab";
            this.copyrightLab.Size = new Size(342, 13);
            this.copyrightLab.TabIndex = 5;
            this.copyrightLab.Text = "Copyright © 2011-2012 by John Sample. Все права защищены.";
            this.svedLab.AutoSize = true;
            this.svedLab.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.svedLab.Location = new Point(12, 117);
            this.svedLab.Name = "svedLab";
            this.svedLab.Size = new Size(117, 13);
            this.svedLab.TabIndex = 6;
            this.svedLab.Text = "Сведения о продукте:";
            this.aboutRich.BackColor = SystemColors.Window;
            this.aboutRich.Location = new Point(15, 133);
            this.aboutRich.Name = "aboutRich";
            this.aboutRich.ReadOnly = true;
            this.aboutRich.Size = new Size(352, 128);
            this.aboutRich.TabIndex = 0;
            this.aboutRich.Text = "";
            this.aboutRich.LinkClicked += new LinkClickedEventHandler(this.aboutRich_LinkClicked);
            this.closeBut.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.closeBut.Location = new Point(245, 267);
            this.closeBut.Name = "closeBut";
            this.closeBut.Size = new Size(122, 30);
            this.closeBut.TabIndex = 2;
            this.closeBut.Text = "Закрыть";
            this.closeBut.UseVisualStyleBackColor = true;
            this.closeBut.Click += new EventHandler(this.closeBut_Click);
            this.initPic.BackColor = Color.Transparent;
            this.initPic.Dock = DockStyle.Fill;
            this.initPic.Image = (Image) componentManager.GetObject("initPic.Image");
            this.initPic.Location = new Point(0, 0);
            this.initPic.Name = "initPic";
            this.initPic.Size = new Size(379, 52);
            this.initPic.TabIndex = 6;
            this.initPic.TabStop = false;
            this.initPanel.BackgroundImage = (Image) componentManager.GetObject("initPanel.BackgroundImage");
            this.initPanel.Controls.Add(this.initPic);
            this.initPanel.Dock = DockStyle.Top;
            this.initPanel.Location = new Point(0, 0);
            this.initPanel.Name = "initPanel";
            this.initPanel.Size = new Size(379, 52);
            this.initPanel.TabIndex = 3;
            this.siteLink.AutoSize = true;
            this.siteLink.LinkColor = Color.SeaGreen;
            this.siteLink.Location = new Point(12, 276);
            this.siteLink.Name = "siteLink";
            this.siteLink.Size = new Size(93, 13);
            this.siteLink.TabIndex = 1;
            this.siteLink.TabStop = true;
            this.siteLink.Text = "www.vendor-site.example";
            this.siteLink.VisitedLinkColor = Color.SeaGreen;
            this.siteLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.siteLink_LinkClicked);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(379, 309);
            this.Controls.Add(this.siteLink);
            this.Controls.Add(this.initPanel);
            this.Controls.Add(this.closeBut);
            this.Controls.Add(this.aboutRich);
            this.Controls.Add(this.svedLab);
            this.Controls.Add(this.copyrightLab);
            this.Controls.Add(this.versionLab);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) componentManager.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "О программе SecurityTests";
            ((ISupportInitialize) this.initPic).EndInit();
            this.initPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void siteLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The address is fixed here, so changing only siteLink.Text does not change where the
            // link goes.
            Process.Start("http://www.vendor-site.example");
        }
    }
}
