/*
 * Lays out the fixed-size start window: a category box, a rules box whose value labels hold
 * placeholder text that the constructor replaces, a check-type radio pair, and a start button. The
 * start button is also the AcceptButton and carries DialogResult.OK, so Enter or a click ends a
 * modal showing with OK.
 */
using System.Windows.Forms;
using System.Drawing;
using SecurityConfig;
using System.ComponentModel;

namespace SecurityTests
{
  partial class StartForm
  {
    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
      // Only the designer container is released here; the base call disposes the form and its
      // child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Обязательный метод для поддержки конструктора - не изменяйте
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(StartForm));
      this.startBut = new Button();
      this.categoryGroup = new GroupBox();
      this.categoryLabel = new Label();
      this.lowGroup = new GroupBox();
      this.oneClickLab = new Label();
      this.tempLab6 = new Label();
      this.countLab = new Label();
      this.tempLab5 = new Label();
      this.moreLab = new Label();
      this.propuskLab = new Label();
      this.timerLab = new Label();
      this.tempLab4 = new Label();
      this.tempLab3 = new Label();
      this.tempLab2 = new Label();
      this.oshLab = new Label();
      this.tempLab1 = new Label();
      this.typeGroup = new GroupBox();
      this.specRadio = new RadioButton();
      this.gunRadio = new RadioButton();
      this.categoryGroup.SuspendLayout();
      this.lowGroup.SuspendLayout();
      this.typeGroup.SuspendLayout();
      this.SuspendLayout();
      // 
      // startBut
      // 
      this.startBut.DialogResult = DialogResult.OK;
      this.startBut.Font = new Font("Arial Black", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.startBut.ForeColor = Color.SeaGreen;
      this.startBut.ImageAlign = ContentAlignment.MiddleLeft;
      this.startBut.Location = new Point(12, 339);
      this.startBut.Name = "startBut";
      this.startBut.Size = new Size(370, 50);
      this.startBut.TabIndex = 0;
      this.startBut.Text = "Начать тест";
      this.startBut.UseVisualStyleBackColor = true;
      this.startBut.Click += new System.EventHandler(this.startBut_Click);
      // 
      // categoryGroup
      // 
      this.categoryGroup.Controls.Add(this.categoryLabel);
      this.categoryGroup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.categoryGroup.Location = new Point(12, 12);
      this.categoryGroup.Name = "categoryGroup";
      this.categoryGroup.Size = new Size(370, 80);
      this.categoryGroup.TabIndex = 1;
      this.categoryGroup.TabStop = false;
      this.categoryGroup.Text = "Категория:";
      // 
      // categoryLabel
      // 
      this.categoryLabel.BackColor = SystemColors.Window;
      this.categoryLabel.BorderStyle = BorderStyle.FixedSingle;
      this.categoryLabel.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.categoryLabel.Location = new Point(6, 16);
      this.categoryLabel.Name = "categoryLabel";
      this.categoryLabel.Size = new Size(358, 59);
      this.categoryLabel.TabIndex = 0;
      this.categoryLabel.Text = "-";
      this.categoryLabel.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // lowGroup
      // 
      this.lowGroup.Controls.Add(this.oneClickLab);
      this.lowGroup.Controls.Add(this.tempLab6);
      this.lowGroup.Controls.Add(this.countLab);
      this.lowGroup.Controls.Add(this.tempLab5);
      this.lowGroup.Controls.Add(this.moreLab);
      this.lowGroup.Controls.Add(this.propuskLab);
      this.lowGroup.Controls.Add(this.timerLab);
      this.lowGroup.Controls.Add(this.tempLab4);
      this.lowGroup.Controls.Add(this.tempLab3);
      this.lowGroup.Controls.Add(this.tempLab2);
      this.lowGroup.Controls.Add(this.oshLab);
      this.lowGroup.Controls.Add(this.tempLab1);
      this.lowGroup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.lowGroup.Location = new Point(12, 98);
      this.lowGroup.Name = "lowGroup";
      this.lowGroup.Size = new Size(370, 175);
      this.lowGroup.TabIndex = 2;
      this.lowGroup.TabStop = false;
      this.lowGroup.Text = "Правила тестирования:";
      // 
      // oneClickLab
      // 
      this.oneClickLab.AutoSize = true;
      this.oneClickLab.BackColor = SystemColors.Window;
      this.oneClickLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.oneClickLab.Location = new Point(314, 153);
      this.oneClickLab.Name = "oneClickLab";
      this.oneClickLab.Size = new Size(24, 13);
      this.oneClickLab.TabIndex = 11;
      this.oneClickLab.Text = "нет";
      // 
      // tempLab6
      // 
      this.tempLab6.AutoSize = true;
      this.tempLab6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab6.Location = new Point(20, 153);
      this.tempLab6.Name = "tempLab6";
      this.tempLab6.Size = new Size(284, 13);
      this.tempLab6.TabIndex = 10;
      this.tempLab6.Text = "Переходить на следующий вопрос при выборе ответа:";
      // 
      // countLab
      // 
      this.countLab.AutoSize = true;
      this.countLab.BackColor = SystemColors.Window;
      this.countLab.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.countLab.ForeColor = SystemColors.ControlText;
      this.countLab.Location = new Point(314, 25);
      this.countLab.Name = "countLab";
      this.countLab.Size = new Size(26, 17);
      this.countLab.TabIndex = 1;
      this.countLab.Text = "10";
      // 
      // tempLab5
      // 
      this.tempLab5.AutoSize = true;
      this.tempLab5.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab5.Location = new Point(20, 25);
      this.tempLab5.Name = "tempLab5";
      this.tempLab5.Size = new Size(207, 17);
      this.tempLab5.TabIndex = 0;
      this.tempLab5.Text = "Количество вопросов в тесте:";
      // 
      // moreLab
      // 
      this.moreLab.AutoSize = true;
      this.moreLab.BackColor = SystemColors.Window;
      this.moreLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.moreLab.Location = new Point(314, 130);
      this.moreLab.Name = "moreLab";
      this.moreLab.Size = new Size(24, 13);
      this.moreLab.TabIndex = 9;
      this.moreLab.Text = "нет";
      // 
      // propuskLab
      // 
      this.propuskLab.AutoSize = true;
      this.propuskLab.BackColor = SystemColors.Window;
      this.propuskLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.propuskLab.Location = new Point(314, 107);
      this.propuskLab.Name = "propuskLab";
      this.propuskLab.Size = new Size(19, 13);
      this.propuskLab.TabIndex = 7;
      this.propuskLab.Text = "да";
      // 
      // timerLab
      // 
      this.timerLab.AutoSize = true;
      this.timerLab.BackColor = SystemColors.Window;
      this.timerLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.timerLab.Location = new Point(314, 84);
      this.timerLab.Name = "timerLab";
      this.timerLab.Size = new Size(45, 13);
      this.timerLab.TabIndex = 5;
      this.timerLab.Text = "30 мин.";
      // 
      // tempLab4
      // 
      this.tempLab4.AutoSize = true;
      this.tempLab4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab4.Location = new Point(20, 130);
      this.tempLab4.Name = "tempLab4";
      this.tempLab4.Size = new Size(247, 13);
      this.tempLab4.TabIndex = 8;
      this.tempLab4.Text = "Закончить тест, если много неверных ответов:";
      // 
      // tempLab3
      // 
      this.tempLab3.AutoSize = true;
      this.tempLab3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab3.Location = new Point(20, 107);
      this.tempLab3.Name = "tempLab3";
      this.tempLab3.Size = new Size(153, 13);
      this.tempLab3.TabIndex = 6;
      this.tempLab3.Text = "Можно пропускать вопросы:";
      // 
      // tempLab2
      // 
      this.tempLab2.AutoSize = true;
      this.tempLab2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab2.Location = new Point(20, 84);
      this.tempLab2.Name = "tempLab2";
      this.tempLab2.Size = new Size(138, 13);
      this.tempLab2.TabIndex = 4;
      this.tempLab2.Text = "Ограничение по времени:";
      // 
      // oshLab
      // 
      this.oshLab.AutoSize = true;
      this.oshLab.BackColor = SystemColors.Window;
      this.oshLab.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.oshLab.ForeColor = SystemColors.ControlText;
      this.oshLab.Location = new Point(314, 52);
      this.oshLab.Name = "oshLab";
      this.oshLab.Size = new Size(17, 17);
      this.oshLab.TabIndex = 3;
      this.oshLab.Text = "1";
      // 
      // tempLab1
      // 
      this.tempLab1.AutoSize = true;
      this.tempLab1.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.tempLab1.Location = new Point(20, 52);
      this.tempLab1.Name = "tempLab1";
      this.tempLab1.Size = new Size(221, 17);
      this.tempLab1.TabIndex = 2;
      this.tempLab1.Text = "Допускается неверных ответов:";
      // 
      // typeGroup
      // 
      this.typeGroup.Controls.Add(this.specRadio);
      this.typeGroup.Controls.Add(this.gunRadio);
      this.typeGroup.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
      this.typeGroup.Location = new Point(12, 279);
      this.typeGroup.Name = "typeGroup";
      this.typeGroup.Size = new Size(370, 54);
      this.typeGroup.TabIndex = 3;
      this.typeGroup.TabStop = false;
      this.typeGroup.Text = "Тип проверки:";
      // 
      // specRadio
      // 
      this.specRadio.AutoSize = true;
      this.specRadio.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.specRadio.Location = new Point(201, 23);
      this.specRadio.Name = "specRadio";
      this.specRadio.Size = new Size(136, 17);
      this.specRadio.TabIndex = 1;
      this.specRadio.Text = "Только спецсредства";
      this.specRadio.UseVisualStyleBackColor = true;
      // 
      // gunRadio
      // 
      this.gunRadio.AutoSize = true;
      this.gunRadio.Checked = true;
      this.gunRadio.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
      this.gunRadio.Location = new Point(57, 23);
      this.gunRadio.Name = "gunRadio";
      this.gunRadio.Size = new Size(79, 17);
      this.gunRadio.TabIndex = 0;
      this.gunRadio.TabStop = true;
      this.gunRadio.Text = "На оружие";
      this.gunRadio.UseVisualStyleBackColor = true;
      // 
      // StartForm
      // 
      this.AcceptButton = this.startBut;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(394, 397);
      this.Controls.Add(this.typeGroup);
      this.Controls.Add(this.lowGroup);
      this.Controls.Add(this.categoryGroup);
      this.Controls.Add(this.startBut);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "StartForm";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "SecurityTests - Старт тестирования";
      this.categoryGroup.ResumeLayout(false);
      this.lowGroup.ResumeLayout(false);
      this.lowGroup.PerformLayout();
      this.typeGroup.ResumeLayout(false);
      this.typeGroup.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private IContainer components;
    private Button startBut;
    private GroupBox categoryGroup;
    private GroupBox lowGroup;
    private Label categoryLabel;
    private Label tempLab4;
    private Label tempLab3;
    private Label tempLab2;
    private Label oshLab;
    private Label tempLab1;
    private Label moreLab;
    private Label propuskLab;
    private Label timerLab;
    private GroupBox typeGroup;
    private RadioButton specRadio;
    private RadioButton gunRadio;
    private Label countLab;
    private Label tempLab5;
    private Label oneClickLab;
    private Label tempLab6;
  }
}
