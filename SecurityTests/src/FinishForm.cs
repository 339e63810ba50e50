/*
 * Shows the outcome of a finished test and lets the user print it. The constructor reads the
 * shared SecurityConfig.OhranaTest state (error limit, actual errors, question count and the
 * question list) and fills the labels with pass or fail, the error count and the right and wrong
 * percentages. Closing the form hands a DialogResult back to the caller: Yes from the error-review
 * button, Retry from the repeat button. Printing rebuilds the question set from the database,
 * writes the user's answers into it, and passes it to a FastReport report. Some report parameters
 * are read back from label text, so printing depends on what the constructor wrote.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using FastReport;

namespace SecurityTests
{
    /// <summary>
    /// Modal result dialog. The caller decides what to do next from DialogResult: Yes means review
    /// errors and Retry means run the test again.
    /// </summary>
    public class FinishForm
        : Form
    {
        GroupBox resultBox;
        Label zachLab;
        GroupBox catBox;
        GroupBox advancedBox;
        Label timerLab;
        Label tempLab1;
        Button closeBut;
        Button viewErrorBut;
        Button againBut;
        Label errLab;
        Label categoryLab;
        Label tempLab3;
        Label tempLab2;
        Button printBut;
        Label trueLab;
        Label falseLab;
        Panel resPanel;
        Label tempLab5;
        Label tempLab4;

        private IContainer components;

        /// <summary>
        /// Releases the designer container only when called with disposing true, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The placeholder texts "-", "0,00%" and "00:00" are overwritten by the
        /// constructor. againBut has no Click handler: its DialogResult of Retry closes the form by
        /// itself when it is shown modally.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FinishForm));
            this.resultBox = new GroupBox();
            this.errLab = new Label();
            this.zachLab = new Label();
            this.catBox = new GroupBox();
            this.categoryLab = new Label();
            this.advancedBox = new GroupBox();
            this.trueLab = new Label();
            this.falseLab = new Label();
            this.tempLab3 = new Label();
            this.tempLab2 = new Label();
            this.timerLab = new Label();
            this.tempLab1 = new Label();
            this.closeBut = new Button();
            this.viewErrorBut = new Button();
            this.againBut = new Button();
            this.printBut = new Button();
            this.resPanel = new Panel();
            this.tempLab5 = new Label();
            this.tempLab4 = new Label();
            this.resultBox.SuspendLayout();
            this.catBox.SuspendLayout();
            this.advancedBox.SuspendLayout();
            this.resPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // resultBox
            // 
            this.resultBox.Controls.Add(this.errLab);
            this.resultBox.Controls.Add(this.zachLab);
            this.resultBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.resultBox.Location = new Point(12, 12);
            this.resultBox.Name = "resultBox";
            this.resultBox.Size = new Size(200, 100);
            this.resultBox.TabIndex = 4;
            this.resultBox.TabStop = false;
            this.resultBox.Text = "Результат:";
            // 
            // errLab
            // 
            this.errLab.Cursor = Cursors.Default;
            this.errLab.Font = new Font("Segoe UI", 12.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.errLab.ForeColor = Color.Red;
            this.errLab.Location = new Point(6, 55);
            this.errLab.Name = "errLab";
            this.errLab.Size = new Size(188, 42);
            this.errLab.TabIndex = 1;
            this.errLab.Text = "-";
            this.errLab.TextAlign = ContentAlignment.TopCenter;
            // 
            // zachLab
            // 
            this.zachLab.Cursor = Cursors.Default;
            this.zachLab.Font = new Font("Segoe UI", 16.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.zachLab.ForeColor = Color.Red;
            this.zachLab.Location = new Point(6, 16);
            this.zachLab.Name = "zachLab";
            this.zachLab.Size = new Size(188, 39);
            this.zachLab.TabIndex = 0;
            this.zachLab.Text = "-";
            this.zachLab.TextAlign = ContentAlignment.BottomCenter;
            // 
            // catBox
            // 
            this.catBox.Controls.Add(this.categoryLab);
            this.catBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.catBox.Location = new Point(218, 12);
            this.catBox.Name = "catBox";
            this.catBox.Size = new Size(416, 100);
            this.catBox.TabIndex = 5;
            this.catBox.TabStop = false;
            this.catBox.Text = "Категория:";
            // 
            // categoryLab
            // 
            this.categoryLab.BackColor = SystemColors.Window;
            this.categoryLab.BorderStyle = BorderStyle.FixedSingle;
            this.categoryLab.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.categoryLab.Location = new Point(6, 16);
            this.categoryLab.Name = "categoryLab";
            this.categoryLab.Size = new Size(404, 75);
            this.categoryLab.TabIndex = 0;
            this.categoryLab.Text = "-";
            this.categoryLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // advancedBox
            // 
            this.advancedBox.Controls.Add(this.trueLab);
            this.advancedBox.Controls.Add(this.falseLab);
            this.advancedBox.Controls.Add(this.tempLab3);
            this.advancedBox.Controls.Add(this.tempLab2);
            this.advancedBox.Controls.Add(this.timerLab);
            this.advancedBox.Controls.Add(this.tempLab1);
            this.advancedBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.advancedBox.Location = new Point(12, 118);
            this.advancedBox.Name = "advancedBox";
            this.advancedBox.Size = new Size(200, 136);
            this.advancedBox.TabIndex = 7;
            this.advancedBox.TabStop = false;
            this.advancedBox.Text = "Дополнительная информация:";
            // 
            // trueLab
            // 
            this.trueLab.AutoSize = true;
            this.trueLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.trueLab.ForeColor = Color.Green;
            this.trueLab.Location = new Point(138, 59);
            this.trueLab.Name = "trueLab";
            this.trueLab.Size = new Size(41, 13);
            this.trueLab.TabIndex = 3;
            this.trueLab.Text = "0,00%";
            // 
            // falseLab
            // 
            this.falseLab.AutoSize = true;
            this.falseLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.falseLab.ForeColor = Color.Red;
            this.falseLab.Location = new Point(138, 83);
            this.falseLab.Name = "falseLab";
            this.falseLab.Size = new Size(41, 13);
            this.falseLab.TabIndex = 5;
            this.falseLab.Text = "0,00%";
            // 
            // tempLab3
            // 
            this.tempLab3.AutoSize = true;
            this.tempLab3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.tempLab3.Location = new Point(19, 83);
            this.tempLab3.Name = "tempLab3";
            this.tempLab3.Size = new Size(104, 13);
            this.tempLab3.TabIndex = 4;
            this.tempLab3.Text = "Неверных ответов:";
            // 
            // tempLab2
            // 
            this.tempLab2.AutoSize = true;
            this.tempLab2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.tempLab2.Location = new Point(19, 59);
            this.tempLab2.Name = "tempLab2";
            this.tempLab2.Size = new Size(91, 13);
            this.tempLab2.TabIndex = 2;
            this.tempLab2.Text = "Верных ответов:";
            // 
            // timerLab
            // 
            this.timerLab.AutoSize = true;
            this.timerLab.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.timerLab.Location = new Point(99, 26);
            this.timerLab.Name = "timerLab";
            this.timerLab.Size = new Size(39, 13);
            this.timerLab.TabIndex = 1;
            this.timerLab.Text = "00:00";
            // 
            // tempLab1
            // 
            this.tempLab1.AutoSize = true;
            this.tempLab1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.tempLab1.Location = new Point(19, 26);
            this.tempLab1.Name = "tempLab1";
            this.tempLab1.Size = new Size(74, 13);
            this.tempLab1.TabIndex = 0;
            this.tempLab1.Text = "Время теста:";
            // 
            // closeBut
            // 
            this.closeBut.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.closeBut.Location = new Point(500, 260);
            this.closeBut.Name = "closeBut";
            this.closeBut.Size = new Size(135, 37);
            this.closeBut.TabIndex = 3;
            this.closeBut.Text = "Закрыть";
            this.closeBut.UseVisualStyleBackColor = true;
            this.closeBut.Click += new EventHandler(this.closeBut_Click);
            // 
            // viewErrorBut
            // 
            this.viewErrorBut.DialogResult = DialogResult.Yes;
            this.viewErrorBut.Location = new Point(359, 260);
            this.viewErrorBut.Name = "viewErrorBut";
            this.viewErrorBut.Size = new Size(135, 37);
            this.viewErrorBut.TabIndex = 2;
            this.viewErrorBut.Text = "Просмотр ошибок";
            this.viewErrorBut.UseVisualStyleBackColor = true;
            this.viewErrorBut.Click += new EventHandler(this.viewErrorBut_Click);
            // 
            // againBut
            // 
            this.againBut.DialogResult = DialogResult.Retry;
            this.againBut.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.againBut.Location = new Point(12, 260);
            this.againBut.Name = "againBut";
            this.againBut.Size = new Size(135, 37);
            this.againBut.TabIndex = 0;
            this.againBut.Text = "Ещё раз";
            this.againBut.UseVisualStyleBackColor = true;
            // 
            // printBut
            // 
            this.printBut.Location = new Point(218, 260);
            this.printBut.Name = "printBut";
            this.printBut.Size = new Size(135, 37);
            this.printBut.TabIndex = 1;
            this.printBut.Text = "Печать";
            this.printBut.UseVisualStyleBackColor = true;
            this.printBut.Click += new EventHandler(this.printBut_Click);
            // 
            // resPanel
            // 
            this.resPanel.BorderStyle = BorderStyle.FixedSingle;
            this.resPanel.Controls.Add(this.tempLab5);
            this.resPanel.Controls.Add(this.tempLab4);
            this.resPanel.Location = new Point(218, 125);
            this.resPanel.Name = "resPanel";
            this.resPanel.Size = new Size(416, 129);
            this.resPanel.TabIndex = 6;
            // 
            // tempLab5
            // 
            this.tempLab5.Font = new Font("Tahoma", 12.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.tempLab5.Location = new Point(10, 69);
            this.tempLab5.Name = "tempLab5";
            this.tempLab5.Size = new Size(399, 21);
            this.tempLab5.TabIndex = 1;
            this.tempLab5.Text = "ознакомьтесь с результатом";
            this.tempLab5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tempLab4
            // 
            this.tempLab4.Font = new Font("Segoe UI", 16.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.tempLab4.Location = new Point(5, 37);
            this.tempLab4.Name = "tempLab4";
            this.tempLab4.Size = new Size(404, 30);
            this.tempLab4.TabIndex = 0;
            this.tempLab4.Text = "Тест окончен!";
            this.tempLab4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FinishForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(647, 306);
            this.Controls.Add(this.resPanel);
            this.Controls.Add(this.printBut);
            this.Controls.Add(this.againBut);
            this.Controls.Add(this.viewErrorBut);
            this.Controls.Add(this.closeBut);
            this.Controls.Add(this.advancedBox);
            this.Controls.Add(this.catBox);
            this.Controls.Add(this.resultBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(manager.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinishForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SecurityTests - Результат теста";
            this.resultBox.ResumeLayout(false);
            this.catBox.ResumeLayout(false);
            this.advancedBox.ResumeLayout(false);
            this.advancedBox.PerformLayout();
            this.resPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// iEndTest 0 scores against all QCount questions, 1 against answered questions only; any
        /// other value is shown as a timeout fail.
        /// </summary>
        public FinishForm(string iTimer, int iEndTest)
        {
            // Plural form for the error count. It only reads config, so it can run before the
            // controls exist.
            string errStr = " ошибок";
            // Only an exact count of 1 takes the singular and 2 to 4 the second form; every other
            // count, 0 included, keeps " ошибок".
            switch (SecurityConfig.OhranaTest.RealError)
            {
                case 1:
                    errStr = " ошибка";
                    break;
                case 2:
                    errStr = " ошибки";
                    break;
                case 3:
                    errStr = " ошибки";
                    break;
                case 4:
                    errStr = " ошибки";
                    break;
            }

            // The label fields are null until this call, so every assignment to them must come
            // after it.
            InitializeComponent();

            // Modes 0 and 1 are scored from RealError. Any other mode skips scoring, so the
            // percentage labels keep their designer "0,00%".
            if (iEndTest == 0 || iEndTest == 1)
            {
                // Errors equal to ErrorCount still pass; only exceeding it fails.
                if (SecurityConfig.OhranaTest.RealError > SecurityConfig.OhranaTest.ErrorCount) zachLab.Text = "Не зачёт";
                else
                {
                    // The chained assignment turns both result labels green on a pass. On a fail
                    // they stay red from the designer.
                    this.zachLab.ForeColor = this.errLab.ForeColor = Color.Green;
                    zachLab.Text = "Зачёт";
                }
                errLab.Text = SecurityConfig.OhranaTest.RealError.ToString() + errStr;
                if (iEndTest == 0)
                {
                    // Share = (QCount - RealError) / (QCount / 100), rounded to 2 places; 20
                    // questions with 3 errors give 85.00. A QCount of 0 throws
                    // DivideByZeroException.
                    trueLab.Text = Decimal.Round((Convert.ToDecimal(SecurityConfig.OhranaTest.QCount) - Convert.ToDecimal(SecurityConfig.OhranaTest.RealError)) / (Convert.ToDecimal(SecurityConfig.OhranaTest.QCount) / 100), 2).ToString();
                    // Parses trueLab back under the current culture, so "%" may only be added
                    // after this line; 85.00 gives "15%".
                    falseLab.Text = (100 - Convert.ToDouble(trueLab.Text)).ToString() + "%";
                }
                else if (iEndTest == 1)
                {
                    // A question counts as answered when its RealTrue is not null. Unanswered
                    // questions are left out of the mode-1 base.
                    int allAns = 0;
                    foreach (SecurityConfig.QuestionStruct quest in SecurityConfig.OhranaTest.Questions)
                    {
                        if (quest.RealTrue != null)
                            allAns++;
                    }
                    // Same formula with allAns as the base; 10 answered with 2 errors give 80.00.
                    // With nothing answered there is no share, and both show 0%.
                    trueLab.Text = (allAns == 0) ? "0" : Decimal.Round((Convert.ToDecimal(allAns) - Convert.ToDecimal(SecurityConfig.OhranaTest.RealError)) / (Convert.ToDecimal(allAns) / 100), 2).ToString();
                    falseLab.Text = (allAns == 0) ? "0%" : (100 - Convert.ToDouble(trueLab.Text)).ToString() + "%";
                }
                // Appended once here, after both branches have parsed trueLab as a number.
                trueLab.Text += "%";
            }
            else
            {
                // printBut_Click compares errLab against this exact string to tag the printed
                // result as a timeout.
                zachLab.Text = "Не зачёт";
                errLab.Text = "Время вышло";
            }
            // Category and time are set in every mode, including timeout.
            categoryLab.Text = SecurityConfig.SettingClass.CategoryTrip;
            timerLab.Text = iTimer;
        }

        private void closeBut_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so the caller sees neither Yes nor Retry.
            this.Close();
        }

        private void viewErrorBut_Click(object sender, EventArgs e)
        {
            // Sets the same Yes as the button's designer DialogResult, then closes explicitly so
            // the caller opens error review.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Lists this test's questions from the database with the given answers written into each
        /// row.
        /// </summary>
        private void printBut_Click(object sender, EventArgs e)
        {
            // Builds the question data, attaches it to a report template and opens the preview.
            Report rpt = new Report();

            EnvironmentSettings ev = new EnvironmentSettings();
            ev.PreviewSettings.Buttons = FastReport.PreviewButtons.Print | FastReport.PreviewButtons.Save | FastReport.PreviewButtons.Find |
                FastReport.PreviewButtons.Zoom | FastReport.PreviewButtons.PageSetup | FastReport.PreviewButtons.Watermark |
                FastReport.PreviewButtons.Navigator | FastReport.PreviewButtons.Close;

            string query;

            // Both the question table and, further down, the report template are chosen by IsOhr.
            if (SecurityConfig.OhranaTest.IsOhr == true)
                query = "SELECT * FROM QUESTIONS_OHR WHERE ID = ";
            else
                query = "SELECT * FROM QUESTIONS_OTH WHERE ID = ";

            // Acts as a first-item flag while building the query. It is reused below as the row
            // index.
            int count = 1;
            // Yields "ID = a OR ID = b ...": only the first ID goes without " OR".
            foreach (SecurityConfig.QuestionStruct quest in SecurityConfig.OhranaTest.Questions)
            {
                if (count == 1)
                    query += quest.IdQuestion;
                else
                    query += " OR ID = " + quest.IdQuestion;
                count++;
            }

            query += " ORDER BY ID;";

            // The second statement makes Fill add ANSWER as a second table after the questions.
            if (SecurityConfig.OhranaTest.IsOhr == true)
                query += "SELECT * FROM ANSWER;";

            // The shared connection is opened only for the fill and the row edits, and closed at
            // the end of them.
            SecurityConfig.SettingClass.ConnectDB.Open();
            SQLiteDataAdapter da = new SQLiteDataAdapter(query, SecurityConfig.SettingClass.ConnectDB);

            DataSet ds = new DataSet();
            da.Fill(ds);

            // The extra "num" column is added to the questions table but is not filled in this
            // method.
            ds.Tables[0].Columns.Add("num", typeof(int));

            if (SecurityConfig.OhranaTest.IsOhr == true)
            {
                // Each row is compared against every question, so the work grows as rows ×
                // questions. If two questions share an ID, the last one in the list wins.
                for (count = 0; count < ds.Tables[0].Rows.Count; count++)
                {
                    foreach (SecurityConfig.QuestionStruct qs in SecurityConfig.OhranaTest.Questions)
                    {
                        // Rows are matched by ID text and columns are taken by position: column 0
                        // must be the ID, and column 6 is overwritten with the given answer.
                        if (ds.Tables[0].Rows[count][0].ToString() == qs.IdQuestion.ToString())
                        {
                            // The given answer is stored unchanged in column 6.
                            ds.Tables[0].Rows[count][6] = qs.RealOtvet;
                        }
                    }
                }
            }
            else
            {
                // The same matching as above, but column 6 gets a coded value instead of the raw
                // answer.
                for (count = 0; count < ds.Tables[0].Rows.Count; count++)
                {
                    foreach (SecurityConfig.QuestionStruct qs in SecurityConfig.OhranaTest.Questions)
                    {
                        if (ds.Tables[0].Rows[count][0].ToString() == qs.IdQuestion.ToString())
                        {
                            // Stored as 1 for answer 1, 0 for answer 2 and -1 for any other value.
                            ds.Tables[0].Rows[count][6] = -1;
                            if (qs.RealOtvet == 1)
                                ds.Tables[0].Rows[count][6] = 1;
                            else if (qs.RealOtvet == 2)
                                ds.Tables[0].Rows[count][6] = 0;
                        }
                    }
                }
            }

            SecurityConfig.SettingClass.ConnectDB.Close();

            // The relative paths resolve against the process working directory, not the
            // executable's folder.
            if (SecurityConfig.OhranaTest.IsOhr == true)
                rpt.Load("rpt\\view_result_ohr.frx");
            else
                rpt.Load("rpt\\view_result_oth.frx");

            // The report's data bands must refer to the name "mainView".
            rpt.RegisterData(ds, "mainView");
            // Only the non-ohr report receives isGun: K4, K6 and K8 get the second text,
            // K9 and K10 an empty one, all others keep this default.
            string isGun = "(с применением оружия)";
            // Decided before the parameters are set, but only sent to the report at the end for
            // the non-ohr template.
            if (SecurityConfig.OhranaTest.IsOhr == false)
            {
                if (SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.K4 ||
                            SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.K6 ||
                            SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.K8)
                {
                    isGun = "(только спецсредства)";
                }
                else if (
                        SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.K9 ||
                        SecurityConfig.SettingClass.Category == SecurityConfig.CategoryEnum.K10
                        )
                {
                    isGun = "";
                }
            }
            // Every parameter is passed as a string, including the counts.
            rpt.SetParameterValue("category", SecurityConfig.SettingClass.CategoryTrip);
            rpt.SetParameterValue("questCount", SecurityConfig.OhranaTest.QCount.ToString());
            rpt.SetParameterValue("errorCount", SecurityConfig.OhranaTest.RealError.ToString());

            // Timeout is detected from the label text, which must match the literal set in the
            // constructor's timeout branch.
            if (this.errLab.Text == "Время вышло")
                rpt.SetParameterValue("result", this.zachLab.Text + " (время вышло)");
            else
                rpt.SetParameterValue("result", this.zachLab.Text);

            // This is the iTimer text the constructor put in timerLab.
            rpt.SetParameterValue("testTime", this.timerLab.Text);
            if (SecurityConfig.OhranaTest.IsOhr == false)
            {
                rpt.SetParameterValue("isGun", isGun);
            }

            // Opens the report preview.
            rpt.Show();
        }
    }
}
