namespace SecurityTests
{
    partial class UploadForm
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadForm));
            this.siteBut = new System.Windows.Forms.Button();
            this.continueBut = new System.Windows.Forms.Button();
            this.tempLab = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.oldVersionLabel = new System.Windows.Forms.Label();
            this.gardPic = new System.Windows.Forms.PictureBox();
            this.hideFormBox = new System.Windows.Forms.CheckBox();
            this.changeList = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.gardPic)).BeginInit();
            this.SuspendLayout();
            // 
            // siteBut
            // 
            this.siteBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.siteBut.Location = new System.Drawing.Point(12, 137);
            this.siteBut.Name = "siteBut";
            this.siteBut.Size = new System.Drawing.Size(304, 38);
            this.siteBut.TabIndex = 0;
            this.siteBut.Text = "Перейти на сайт для скачивания";
            this.siteBut.UseVisualStyleBackColor = true;
            this.siteBut.Click += new System.EventHandler(this.siteBut_Click);
            // 
            // continueBut
            // 
            this.continueBut.Location = new System.Drawing.Point(12, 181);
            this.continueBut.Name = "continueBut";
            this.continueBut.Size = new System.Drawing.Size(304, 33);
            this.continueBut.TabIndex = 1;
            this.continueBut.Text = "Продолжить работу";
            this.continueBut.UseVisualStyleBackColor = true;
            this.continueBut.Click += new System.EventHandler(this.continueBut_Click);
            // 
            // tempLab
            // 
            this.tempLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab.ForeColor = System.Drawing.Color.SeaGreen;
            this.tempLab.Location = new System.Drawing.Point(91, 10);
            this.tempLab.Name = "tempLab";
            this.tempLab.Size = new System.Drawing.Size(225, 45);
            this.tempLab.TabIndex = 2;
            this.tempLab.Text = "Вышла новая версия программы!";
            this.tempLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // versionLabel
            // 
            this.versionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.versionLabel.ForeColor = System.Drawing.Color.Black;
            this.versionLabel.Location = new System.Drawing.Point(95, 64);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(221, 23);
            this.versionLabel.TabIndex = 3;
            this.versionLabel.Text = "-";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // oldVersionLabel
            // 
            this.oldVersionLabel.AutoSize = true;
            this.oldVersionLabel.Location = new System.Drawing.Point(12, 121);
            this.oldVersionLabel.Name = "oldVersionLabel";
            this.oldVersionLabel.Size = new System.Drawing.Size(162, 13);
            this.oldVersionLabel.TabIndex = 4;
            this.oldVersionLabel.Text = "Текущая версия программы: -";
            // 
            // gardPic
            // 
            this.gardPic.Image = ((System.Drawing.Image)(resources.GetObject("gardPic.Image")));
            this.gardPic.Location = new System.Drawing.Point(12, 10);
            this.gardPic.Name = "gardPic";
            this.gardPic.Size = new System.Drawing.Size(73, 76);
            this.gardPic.TabIndex = 5;
            this.gardPic.TabStop = false;
            // 
            // hideFormBox
            // 
            this.hideFormBox.AutoSize = true;
            this.hideFormBox.Location = new System.Drawing.Point(12, 220);
            this.hideFormBox.Name = "hideFormBox";
            this.hideFormBox.Size = new System.Drawing.Size(268, 17);
            this.hideFormBox.TabIndex = 6;
            this.hideFormBox.Text = "Не проверять наличие обновлений при запуске";
            this.hideFormBox.UseVisualStyleBackColor = true;
            // 
            // changeList
            // 
            this.changeList.AutoSize = true;
            this.changeList.LinkColor = System.Drawing.Color.SeaGreen;
            this.changeList.Location = new System.Drawing.Point(213, 87);
            this.changeList.Name = "changeList";
            this.changeList.Size = new System.Drawing.Size(103, 13);
            this.changeList.TabIndex = 7;
            this.changeList.TabStop = true;
            this.changeList.Text = "Список изменений";
            this.changeList.VisitedLinkColor = System.Drawing.Color.SeaGreen;
            this.changeList.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.changeList_LinkClicked);
            // 
            // UploadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(327, 242);
            this.Controls.Add(this.changeList);
            this.Controls.Add(this.hideFormBox);
            this.Controls.Add(this.gardPic);
            this.Controls.Add(this.oldVersionLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.tempLab);
            this.Controls.Add(this.continueBut);
            this.Controls.Add(this.siteBut);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Проверка обновлений программы";
            ((System.ComponentModel.ISupportInitialize)(this.gardPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button siteBut;
        private System.Windows.Forms.Button continueBut;
        private System.Windows.Forms.Label tempLab;
        private System.Windows.Forms.Label versionLabel;
        private System.Windows.Forms.Label oldVersionLabel;
        private System.Windows.Forms.PictureBox gardPic;
        private System.Windows.Forms.CheckBox hideFormBox;
        private System.Windows.Forms.LinkLabel changeList;
    }
}
