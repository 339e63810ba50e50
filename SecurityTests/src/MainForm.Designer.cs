namespace SecurityTests
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.categoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.startItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iguanaItem = new System.Windows.Forms.ToolStripMenuItem();
            this.questButtonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.timeLab = new System.Windows.Forms.Label();
            this.questLab = new System.Windows.Forms.Label();
            this.questionPanel = new System.Windows.Forms.Panel();
            this.questionLab = new System.Windows.Forms.Label();
            this.answersPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.nextBut = new System.Windows.Forms.Button();
            this.answerBut = new System.Windows.Forms.Button();
            this.testTimer = new System.Windows.Forms.Timer(this.components);
            this.colorTimer = new System.Windows.Forms.Timer(this.components);
            this.mainMenu.SuspendLayout();
            this.infoPanel.SuspendLayout();
            this.questionPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoryMenu,
            this.startItem,
            this.helpMenu});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(784, 24);
            this.mainMenu.TabIndex = 0;
            // 
            // categoryMenu
            // 
            this.categoryMenu.Name = "categoryMenu";
            this.categoryMenu.Size = new System.Drawing.Size(78, 20);
            this.categoryMenu.Text = "Категория";
            // 
            // startItem
            // 
            this.startItem.Enabled = false;
            this.startItem.Name = "startItem";
            this.startItem.Size = new System.Drawing.Size(87, 20);
            this.startItem.Text = "Начать тест";
            this.startItem.Click += new System.EventHandler(this.startItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutItem,
            this.iguanaItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(65, 20);
            this.helpMenu.Text = "Справка";
            // 
            // aboutItem
            // 
            this.aboutItem.Name = "aboutItem";
            this.aboutItem.Size = new System.Drawing.Size(240, 22);
            this.aboutItem.Text = "О программе";
            this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
            // 
            // iguanaItem
            // 
            this.iguanaItem.Name = "iguanaItem";
            this.iguanaItem.Size = new System.Drawing.Size(240, 22);
            this.iguanaItem.Text = "Образовательная организация";
            this.iguanaItem.Click += new System.EventHandler(this.iguanaItem_Click);
            // 
            // questButtonsPanel
            // 
            this.questButtonsPanel.AutoScroll = true;
            this.questButtonsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.questButtonsPanel.Location = new System.Drawing.Point(0, 24);
            this.questButtonsPanel.Name = "questButtonsPanel";
            this.questButtonsPanel.Size = new System.Drawing.Size(784, 76);
            this.questButtonsPanel.TabIndex = 1;
            // 
            // infoPanel
            // 
            this.infoPanel.Controls.Add(this.timeLab);
            this.infoPanel.Controls.Add(this.questLab);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.infoPanel.Location = new System.Drawing.Point(0, 100);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(784, 30);
            this.infoPanel.TabIndex = 2;
            // 
            // timeLab
            // 
            this.timeLab.Dock = System.Windows.Forms.DockStyle.Right;
            this.timeLab.Location = new System.Drawing.Point(634, 0);
            this.timeLab.Name = "timeLab";
            this.timeLab.Size = new System.Drawing.Size(150, 30);
            this.timeLab.TabIndex = 1;
            this.timeLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // questLab
            // 
            this.questLab.Dock = System.Windows.Forms.DockStyle.Left;
            this.questLab.Location = new System.Drawing.Point(0, 0);
            this.questLab.Name = "questLab";
            this.questLab.Size = new System.Drawing.Size(300, 30);
            this.questLab.TabIndex = 0;
            this.questLab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // questionPanel
            // 
            this.questionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.questionPanel.Controls.Add(this.questionLab);
            this.questionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.questionPanel.Location = new System.Drawing.Point(0, 130);
            this.questionPanel.Name = "questionPanel";
            this.questionPanel.Padding = new System.Windows.Forms.Padding(10);
            this.questionPanel.Size = new System.Drawing.Size(784, 140);
            this.questionPanel.TabIndex = 3;
            // 
            // questionLab
            // 
            this.questionLab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.questionLab.Location = new System.Drawing.Point(10, 10);
            this.questionLab.Name = "questionLab";
            this.questionLab.Size = new System.Drawing.Size(762, 118);
            this.questionLab.TabIndex = 0;
            this.questionLab.Text = "Выберите категорию в меню \"Категория\" и нажмите \"Начать тест\".";
            // 
            // answersPanel
            // 
            this.answersPanel.AutoScroll = true;
            this.answersPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.answersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.answersPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.answersPanel.Location = new System.Drawing.Point(0, 270);
            this.answersPanel.Name = "answersPanel";
            this.answersPanel.Padding = new System.Windows.Forms.Padding(10);
            this.answersPanel.Size = new System.Drawing.Size(784, 242);
            this.answersPanel.TabIndex = 4;
            this.answersPanel.WrapContents = false;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.nextBut);
            this.bottomPanel.Controls.Add(this.answerBut);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 512);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(784, 50);
            this.bottomPanel.TabIndex = 5;
            // 
            // nextBut
            // 
            this.nextBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextBut.Enabled = false;
            this.nextBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nextBut.Location = new System.Drawing.Point(640, 8);
            this.nextBut.Name = "nextBut";
            this.nextBut.Size = new System.Drawing.Size(135, 35);
            this.nextBut.TabIndex = 1;
            this.nextBut.Text = "Далее";
            this.nextBut.UseVisualStyleBackColor = true;
            this.nextBut.Click += new System.EventHandler(this.nextBut_Click);
            // 
            // answerBut
            // 
            this.answerBut.Enabled = false;
            this.answerBut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.answerBut.Location = new System.Drawing.Point(10, 8);
            this.answerBut.Name = "answerBut";
            this.answerBut.Size = new System.Drawing.Size(135, 35);
            this.answerBut.TabIndex = 0;
            this.answerBut.Text = "Ответить";
            this.answerBut.UseVisualStyleBackColor = true;
            this.answerBut.Click += new System.EventHandler(this.answerBut_Click);
            // 
            // testTimer
            // 
            this.testTimer.Interval = 1000;
            this.testTimer.Tick += new System.EventHandler(this.testTimer_Tick);
            // 
            // colorTimer
            // 
            this.colorTimer.Tick += new System.EventHandler(this.colorTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.answersPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.questionPanel);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.questButtonsPanel);
            this.Controls.Add(this.mainMenu);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SecurityTests";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.infoPanel.ResumeLayout(false);
            this.questionPanel.ResumeLayout(false);
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem categoryMenu;
        private System.Windows.Forms.ToolStripMenuItem startItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutItem;
        private System.Windows.Forms.ToolStripMenuItem iguanaItem;
        private System.Windows.Forms.FlowLayoutPanel questButtonsPanel;
        private System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label timeLab;
        private System.Windows.Forms.Label questLab;
        private System.Windows.Forms.Panel questionPanel;
        private System.Windows.Forms.Label questionLab;
        private System.Windows.Forms.FlowLayoutPanel answersPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Button nextBut;
        private System.Windows.Forms.Button answerBut;
        private System.Windows.Forms.Timer testTimer;
        private System.Windows.Forms.Timer colorTimer;
    }
}
