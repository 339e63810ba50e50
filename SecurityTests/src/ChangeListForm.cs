/*
 * Fixed-size dialog that shows a version's change list in a read-only scrolling text box, with a
 * label naming the version and a button that closes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SecurityTests
{
    public class ChangeListForm
        : Form
    {
        Label tempLab1;
        TextBox changeListText;
        Button closeBut;

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ChangeListForm));
            this.tempLab1 = new Label();
            this.changeListText = new TextBox();
            this.closeBut = new Button();
            this.SuspendLayout();
            // 
            // tempLab1
            // 
            this.tempLab1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.tempLab1.Location = new Point(12, 9);
            this.tempLab1.Name = "tempLab1";
            this.tempLab1.Size = new Size(356, 31);
            this.tempLab1.TabIndex = 0;
            this.tempLab1.Text = "Ниже предствален список изменений в новой версии программы - версия :";
            // 
            // changeListText
            // 
            this.changeListText.BackColor = Color.White;
            this.changeListText.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.changeListText.Location = new Point(12, 43);
            this.changeListText.Multiline = true;
            this.changeListText.Name = "changeListText";
            this.changeListText.ReadOnly = true;
            this.changeListText.ScrollBars = ScrollBars.Both;
            this.changeListText.Size = new Size(356, 266);
            this.changeListText.TabIndex = 1;
            // 
            // closeBut
            // 
            this.closeBut.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.closeBut.Location = new Point(246, 315);
            this.closeBut.Name = "closeBut";
            this.closeBut.Size = new Size(122, 30);
            this.closeBut.TabIndex = 3;
            this.closeBut.Text = "Закрыть";
            this.closeBut.UseVisualStyleBackColor = true;
            this.closeBut.Click += new EventHandler(this.closeBut_Click);
            // 
            // ChangeListForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 356);
            this.Controls.Add(this.closeBut);
            this.Controls.Add(this.changeListText);
            this.Controls.Add(this.tempLab1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(manager.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ChangeListForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SecurityTests - Список изменений";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ChangeListForm(string version, string text)
        {
            // Controls are created here, so this must run before their text is set.
            InitializeComponent();

            changeListText.Text = text;
            tempLab1.Text =  "Ниже предствален список изменений в новой версии программы - версия " + version + ":";
            // Puts the caret at the start with nothing selected.
            changeListText.Select(0, 0);
        }

        private void closeBut_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
