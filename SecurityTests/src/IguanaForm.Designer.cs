namespace SecurityTests
{
    partial class IguanaForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IguanaForm));
            this.reklamaBox = new System.Windows.Forms.TextBox();
            this.tempLab7 = new System.Windows.Forms.Label();
            this.advGroupBox = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.openExamen = new System.Windows.Forms.LinkLabel();
            this.openEducation = new System.Windows.Forms.LinkLabel();
            this.tempLab1 = new System.Windows.Forms.Label();
            this.tempLab2 = new System.Windows.Forms.Label();
            this.tempLab3 = new System.Windows.Forms.Label();
            this.tempLab4 = new System.Windows.Forms.Label();
            this.tempLab5 = new System.Windows.Forms.Label();
            this.examenPic = new System.Windows.Forms.PictureBox();
            this.educationPic = new System.Windows.Forms.PictureBox();
            this.tempLab6 = new System.Windows.Forms.Label();
            this.closeBut = new System.Windows.Forms.Button();
            this.initPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.siteLink = new System.Windows.Forms.LinkLabel();
            this.iguanaPic = new System.Windows.Forms.PictureBox();
            this.advGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.examenPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.educationPic)).BeginInit();
            this.initPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iguanaPic)).BeginInit();
            this.SuspendLayout();
            // 
            // reklamaBox
            // 
            this.reklamaBox.BackColor = System.Drawing.SystemColors.Window;
            this.reklamaBox.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.reklamaBox.Location = new System.Drawing.Point(12, 122);
            this.reklamaBox.Multiline = true;
            this.reklamaBox.Name = "reklamaBox";
            this.reklamaBox.ReadOnly = true;
            this.reklamaBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.reklamaBox.Size = new System.Drawing.Size(640, 151);
            this.reklamaBox.TabIndex = 1;
            this.reklamaBox.Text = resources.GetString("reklamaBox.Text");
            // 
            // tempLab7
            // 
            this.tempLab7.AutoSize = true;
            this.tempLab7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab7.Location = new System.Drawing.Point(12, 106);
            this.tempLab7.Name = "tempLab7";
            this.tempLab7.Size = new System.Drawing.Size(185, 13);
            this.tempLab7.TabIndex = 3;
            this.tempLab7.Text = "Информация об организации:";
            // 
            // advGroupBox
            // 
            this.advGroupBox.BackColor = System.Drawing.SystemColors.Control;
            this.advGroupBox.Controls.Add(this.label3);
            this.advGroupBox.Controls.Add(this.label2);
            this.advGroupBox.Controls.Add(this.openExamen);
            this.advGroupBox.Controls.Add(this.openEducation);
            this.advGroupBox.Controls.Add(this.tempLab1);
            this.advGroupBox.Controls.Add(this.tempLab2);
            this.advGroupBox.Controls.Add(this.tempLab3);
            this.advGroupBox.Controls.Add(this.tempLab4);
            this.advGroupBox.Controls.Add(this.tempLab5);
            this.advGroupBox.Controls.Add(this.examenPic);
            this.advGroupBox.Controls.Add(this.educationPic);
            this.advGroupBox.Controls.Add(this.tempLab6);
            this.advGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.advGroupBox.Location = new System.Drawing.Point(12, 279);
            this.advGroupBox.Name = "advGroupBox";
            this.advGroupBox.Size = new System.Drawing.Size(640, 110);
            this.advGroupBox.TabIndex = 4;
            this.advGroupBox.TabStop = false;
            this.advGroupBox.Text = "Дополнительная информация:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(91, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(502, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Узнать действующие цены на обучение и экзамен, можно на сайте организации (см. з" +
                "аголовок)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Внимание!";
            // 
            // openExamen
            // 
            this.openExamen.AutoSize = true;
            this.openExamen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.openExamen.LinkColor = System.Drawing.Color.SeaGreen;
            this.openExamen.Location = new System.Drawing.Point(425, 47);
            this.openExamen.Name = "openExamen";
            this.openExamen.Size = new System.Drawing.Size(72, 17);
            this.openExamen.TabIndex = 1;
            this.openExamen.TabStop = true;
            this.openExamen.Text = "Открыть";
            this.openExamen.VisitedLinkColor = System.Drawing.Color.SeaGreen;
            this.openExamen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openExamen_LinkClicked);
            // 
            // openEducation
            // 
            this.openEducation.AutoSize = true;
            this.openEducation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.openEducation.LinkColor = System.Drawing.Color.SeaGreen;
            this.openEducation.Location = new System.Drawing.Point(309, 21);
            this.openEducation.Name = "openEducation";
            this.openEducation.Size = new System.Drawing.Size(72, 17);
            this.openEducation.TabIndex = 0;
            this.openEducation.TabStop = true;
            this.openEducation.Text = "Открыть";
            this.openEducation.VisitedLinkColor = System.Drawing.Color.SeaGreen;
            this.openEducation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.openEducation_LinkClicked);
            // 
            // tempLab1
            // 
            this.tempLab1.AutoSize = true;
            this.tempLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab1.Location = new System.Drawing.Point(295, 50);
            this.tempLab1.Name = "tempLab1";
            this.tempLab1.Size = new System.Drawing.Size(124, 13);
            this.tempLab1.TabIndex = 7;
            this.tempLab1.Text = "(актуален на 2012 год):";
            // 
            // tempLab2
            // 
            this.tempLab2.AutoSize = true;
            this.tempLab2.Location = new System.Drawing.Point(121, 50);
            this.tempLab2.Name = "tempLab2";
            this.tempLab2.Size = new System.Drawing.Size(178, 13);
            this.tempLab2.TabIndex = 6;
            this.tempLab2.Text = "квалификационный экзамен";
            // 
            // tempLab3
            // 
            this.tempLab3.AutoSize = true;
            this.tempLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab3.Location = new System.Drawing.Point(15, 50);
            this.tempLab3.Name = "tempLab3";
            this.tempLab3.Size = new System.Drawing.Size(109, 13);
            this.tempLab3.TabIndex = 5;
            this.tempLab3.Text = "Прейскурант цен на";
            // 
            // tempLab4
            // 
            this.tempLab4.AutoSize = true;
            this.tempLab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab4.Location = new System.Drawing.Point(179, 25);
            this.tempLab4.Name = "tempLab4";
            this.tempLab4.Size = new System.Drawing.Size(124, 13);
            this.tempLab4.TabIndex = 4;
            this.tempLab4.Text = "(актуален на 2012 год):";
            // 
            // tempLab5
            // 
            this.tempLab5.AutoSize = true;
            this.tempLab5.Location = new System.Drawing.Point(121, 25);
            this.tempLab5.Name = "tempLab5";
            this.tempLab5.Size = new System.Drawing.Size(61, 13);
            this.tempLab5.TabIndex = 3;
            this.tempLab5.Text = "обучение";
            // 
            // examenPic
            // 
            this.examenPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.examenPic.Image = ((System.Drawing.Image)(resources.GetObject("examenPic.Image")));
            this.examenPic.Location = new System.Drawing.Point(503, 38);
            this.examenPic.Name = "examenPic";
            this.examenPic.Size = new System.Drawing.Size(32, 32);
            this.examenPic.TabIndex = 3;
            this.examenPic.TabStop = false;
            this.examenPic.Click += new System.EventHandler(this.examenPic_Click);
            // 
            // educationPic
            // 
            this.educationPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.educationPic.Image = ((System.Drawing.Image)(resources.GetObject("educationPic.Image")));
            this.educationPic.Location = new System.Drawing.Point(387, 12);
            this.educationPic.Name = "educationPic";
            this.educationPic.Size = new System.Drawing.Size(32, 32);
            this.educationPic.TabIndex = 2;
            this.educationPic.TabStop = false;
            this.educationPic.Click += new System.EventHandler(this.educationPic_Click);
            // 
            // tempLab6
            // 
            this.tempLab6.AutoSize = true;
            this.tempLab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tempLab6.Location = new System.Drawing.Point(15, 25);
            this.tempLab6.Name = "tempLab6";
            this.tempLab6.Size = new System.Drawing.Size(109, 13);
            this.tempLab6.TabIndex = 2;
            this.tempLab6.Text = "Прейскурант цен на";
            // 
            // closeBut
            // 
            this.closeBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.closeBut.Location = new System.Drawing.Point(530, 395);
            this.closeBut.Name = "closeBut";
            this.closeBut.Size = new System.Drawing.Size(122, 30);
            this.closeBut.TabIndex = 0;
            this.closeBut.Text = "Закрыть";
            this.closeBut.UseVisualStyleBackColor = true;
            this.closeBut.Click += new System.EventHandler(this.closeBut_Click);
            // 
            // initPanel
            // 
            this.initPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("initPanel.BackgroundImage")));
            this.initPanel.Controls.Add(this.label1);
            this.initPanel.Controls.Add(this.siteLink);
            this.initPanel.Controls.Add(this.iguanaPic);
            this.initPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.initPanel.Location = new System.Drawing.Point(0, 0);
            this.initPanel.Name = "initPanel";
            this.initPanel.Size = new System.Drawing.Size(664, 87);
            this.initPanel.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(12, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Наш сайт:";
            // 
            // siteLink
            // 
            this.siteLink.AutoSize = true;
            this.siteLink.BackColor = System.Drawing.Color.Transparent;
            this.siteLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.siteLink.LinkColor = System.Drawing.Color.SeaGreen;
            this.siteLink.Location = new System.Drawing.Point(85, 57);
            this.siteLink.Name = "siteLink";
            this.siteLink.Size = new System.Drawing.Size(119, 17);
            this.siteLink.TabIndex = 0;
            this.siteLink.TabStop = true;
            this.siteLink.Text = "www.training-center.example";
            this.siteLink.VisitedLinkColor = System.Drawing.Color.SeaGreen;
            this.siteLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.siteLink_LinkClicked);
            // 
            // iguanaPic
            // 
            this.iguanaPic.BackColor = System.Drawing.Color.Transparent;
            this.iguanaPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iguanaPic.Image = ((System.Drawing.Image)(resources.GetObject("iguanaPic.Image")));
            this.iguanaPic.Location = new System.Drawing.Point(0, 0);
            this.iguanaPic.Name = "iguanaPic";
            this.iguanaPic.Size = new System.Drawing.Size(664, 87);
            this.iguanaPic.TabIndex = 0;
            this.iguanaPic.TabStop = false;
            // 
            // IguanaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 437);
            this.Controls.Add(this.initPanel);
            this.Controls.Add(this.closeBut);
            this.Controls.Add(this.advGroupBox);
            this.Controls.Add(this.tempLab7);
            this.Controls.Add(this.reklamaBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IguanaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SecurityTests - Образовательная организация \"Альфа-Обучение\"";
            this.advGroupBox.ResumeLayout(false);
            this.advGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.examenPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.educationPic)).EndInit();
            this.initPanel.ResumeLayout(false);
            this.initPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.iguanaPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox reklamaBox;
        private System.Windows.Forms.Label tempLab7;
        private System.Windows.Forms.GroupBox advGroupBox;
        private System.Windows.Forms.Button closeBut;
        private System.Windows.Forms.Label tempLab6;
        private System.Windows.Forms.Label tempLab1;
        private System.Windows.Forms.Label tempLab2;
        private System.Windows.Forms.Label tempLab3;
        private System.Windows.Forms.Label tempLab4;
        private System.Windows.Forms.Label tempLab5;
        private System.Windows.Forms.PictureBox examenPic;
        private System.Windows.Forms.PictureBox educationPic;
        private System.Windows.Forms.LinkLabel openExamen;
        private System.Windows.Forms.LinkLabel openEducation;
        private System.Windows.Forms.Panel initPanel;
        private System.Windows.Forms.PictureBox iguanaPic;
        private System.Windows.Forms.LinkLabel siteLink;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
