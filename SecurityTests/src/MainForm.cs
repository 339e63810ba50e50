using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using SecurityConfig;
using SecurityEngine;

namespace SecurityTests
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Plain names of the categories, by CategoryEnum value.
        /// </summary>
        private static readonly string[] categoryNames =
        {
            "Категория не выбрана",
            "Частный охранник 4 разряда",
            "Частный охранник 5 разряда",
            "Частный охранник 6 разряда",
            "Периодическая проверка, категория K3",
            "Периодическая проверка, категория K4",
            "Периодическая проверка, категория K5",
            "Периодическая проверка, категория K6",
            "Периодическая проверка, категория K7",
            "Периодическая проверка, категория K8",
            "Периодическая проверка, категория K9",
            "Периодическая проверка, категория K10"
        };

        /// <summary>
        /// Seconds since the test began.
        /// </summary>
        private int seconds;
        /// <summary>
        /// The finished test is shown read-only with its mistakes.
        /// </summary>
        private bool viewErrors;
        /// <summary>
        /// The answer that shows its colour until colorTimer ticks.
        /// </summary>
        private RadioButton colorRadio;

        /// <summary>
        /// Fills the category menu, takes the colours and fonts of the question and answers, and
        /// opens where the window was closed (or maximized) when memorypos is on.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            foreach (CategoryEnum category in Enum.GetValues(typeof(CategoryEnum)))
            {
                if (category == CategoryEnum.none)
                    continue;
                ToolStripMenuItem item = new ToolStripMenuItem(categoryNames[(int)category]);
                item.Tag = category;
                item.Click += new EventHandler(categoryItem_Click);
                categoryMenu.DropDownItems.Add(item);
            }

            StylesStruct styles = SettingClass.StylesStruct;
            questionPanel.BackColor = styles.Question;
            questionLab.Font = new Font(styles.QName, styles.QSize, (FontStyle)Enum.Parse(typeof(FontStyle), styles.QStyle));
            questionLab.ForeColor = styles.QColor;
            answersPanel.BackColor = styles.Answer;
            answersPanel.Font = new Font(styles.AName, styles.ASize, (FontStyle)Enum.Parse(typeof(FontStyle), styles.AStyle));
            answersPanel.ForeColor = styles.AColor;

            if (SettingClass.Position)
            {
                if (SettingClass.IsMax)
                    WindowState = FormWindowState.Maximized;
                else
                {
                    StartPosition = FormStartPosition.Manual;
                    Bounds = new Rectangle(Convert.ToInt32(SettingClass.Size[0]), Convert.ToInt32(SettingClass.Size[1]),
                        Convert.ToInt32(SettingClass.Size[2]), Convert.ToInt32(SettingClass.Size[3]));
                }
            }
        }

        /// <summary>
        /// When memorypos is on, writes to config.xml whether the window is maximized and its
        /// normal bounds.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!SettingClass.Position)
                return;
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.Load(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
                XmlElement xmlElement = xDoc.DocumentElement;

                Rectangle bounds = (WindowState == FormWindowState.Normal) ? Bounds : RestoreBounds;
                xmlElement.SelectSingleNode("memorypos").Attributes["max"].Value = (WindowState == FormWindowState.Maximized).ToString();
                xmlElement.SelectSingleNode("memorypos").Attributes["size"].Value =
                    bounds.Left + "," + bounds.Top + "," + bounds.Width + "," + bounds.Height;
                xDoc.Save(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                          "\\SecurityTests\\config.xml");
            }
            catch (Exception ex)
            {
                Engine.WriteLog("Ошибка записи размеров и позиции главного окна", ex.ToString());
            }
        }

        private void categoryItem_Click(object sender, EventArgs e)
        {
            SettingClass.Category = (CategoryEnum)((ToolStripMenuItem)sender).Tag;
            ShowCategory();
            startItem.Enabled = true;
        }

        /// <summary>
        /// Names the current category in CategoryTrip and the window title.
        /// </summary>
        private void ShowCategory()
        {
            SettingClass.CategoryTrip = categoryNames[(int)SettingClass.Category];
            this.Text = "SecurityTests - " + SettingClass.CategoryTrip;
        }

        private void startItem_Click(object sender, EventArgs e)
        {
            StartForm startForm = new StartForm();
            if (startForm.ShowDialog() == DialogResult.OK)
            {
                // StartForm may have switched the category (K3↔K4, K5↔K6, K7↔K8).
                ShowCategory();
                StartTest();
            }
        }

        private void aboutItem_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void iguanaItem_Click(object sender, EventArgs e)
        {
            new IguanaForm().ShowDialog();
        }

        /// <summary>
        /// Builds a test of the chosen category, one button per question, and shows question 1.
        /// </summary>
        private void StartTest()
        {
            bool built = (SettingClass.Category <= CategoryEnum.r6) ? Engine.GetDataTestOhr() : Engine.GetDataTestOth();
            if (!built)
            {
                MessageBox.Show("Не удаётся сформировать тест (подробнее см. log-файл)", "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            viewErrors = false;
            questButtonsPanel.Controls.Clear();
            for (int i = 1; i <= OhranaTest.QCount; i++)
            {
                Button button = new Button();
                button.Size = new Size(40, 30);
                button.Text = i.ToString();
                button.Tag = i;
                button.BackColor = SettingClass.StylesStruct.Init;
                button.Click += new EventHandler(questButton_Click);
                questButtonsPanel.Controls.Add(button);
            }

            seconds = 0;
            ShowTime();
            testTimer.Start();
            ShowQuestion(1);
        }

        /// <summary>
        /// Shows question n with its answers: the answer list of a guard test, or Да (1) and Нет (2).
        /// </summary>
        private void ShowQuestion(int n)
        {
            OhranaTest.RealQuest = n;
            QuestionStruct quest = OhranaTest.Questions[n - 1];
            questLab.Text = "Вопрос " + n + " из " + OhranaTest.QCount;
            questionLab.Text = quest.TextQuestion;

            answersPanel.Controls.Clear();
            int count = (OhranaTest.IsOhr == true) ? quest.Answers.Count : 2;
            for (int i = 1; i <= count; i++)
            {
                RadioButton radio = new RadioButton();
                radio.AutoSize = true;
                radio.MaximumSize = new Size(answersPanel.ClientSize.Width - 40, 0);
                radio.Text = (OhranaTest.IsOhr == true) ? quest.Answers[i - 1].TextAnswer : ((i == 1) ? "Да" : "Нет");
                radio.Tag = i;
                radio.Checked = quest.RealOtvet == i;
                radio.Enabled = quest.RealTrue == null && !viewErrors;
                if (viewErrors && i == RightAnswer(quest))
                    radio.BackColor = SettingClass.StylesStruct.IsTrue;
                else if (viewErrors && i == quest.RealOtvet)
                    radio.BackColor = SettingClass.StylesStruct.IsFalse;
                radio.Click += new EventHandler(radio_Click);
                answersPanel.Controls.Add(radio);
            }
            UpdateButtons();
        }

        private static int RightAnswer(QuestionStruct quest)
        {
            if (OhranaTest.IsOhr == true)
                return quest.Answers.FindIndex(answer => answer.IsTrue) + 1;
            return (quest.IsYes == true) ? 1 : 2;
        }

        /// <summary>
        /// Moving away from a question needs an answer unless skipping is allowed; a question is
        /// answered once.
        /// </summary>
        private void UpdateButtons()
        {
            bool answered = OhranaTest.Questions[OhranaTest.RealQuest - 1].RealTrue != null;
            questButtonsPanel.Enabled = nextBut.Enabled =
                (viewErrors || answered || SettingClass.ProcessSet.PropuskQuest) && !colorTimer.Enabled;
            answerBut.Enabled = !answered && !viewErrors;
        }

        private void questButton_Click(object sender, EventArgs e)
        {
            ShowQuestion((int)((Button)sender).Tag);
        }

        /// <summary>
        /// Goes to the next unanswered question after this one (any next question when viewing).
        /// </summary>
        private void nextBut_Click(object sender, EventArgs e)
        {
            for (int i = 1; i <= OhranaTest.QCount; i++)
            {
                int n = (OhranaTest.RealQuest - 1 + i) % OhranaTest.QCount + 1;
                if (viewErrors || OhranaTest.Questions[n - 1].RealTrue == null)
                {
                    ShowQuestion(n);
                    return;
                }
            }
        }

        private void radio_Click(object sender, EventArgs e)
        {
            if (SettingClass.ProcessSet.OneClickCheck)
                Answer((int)((RadioButton)sender).Tag);
        }

        private void answerBut_Click(object sender, EventArgs e)
        {
            foreach (RadioButton radio in answersPanel.Controls)
            {
                if (radio.Checked)
                    Answer((int)radio.Tag);
            }
        }

        /// <summary>
        /// Records answer n of the current question, counts a wrong one and tells the result as
        /// the settings say: not until the end, by a message, or by a colour for some seconds.
        /// </summary>
        private void Answer(int n)
        {
            if (viewErrors || OhranaTest.Questions[OhranaTest.RealQuest - 1].RealTrue != null)
                return;

            OhranaTest.SetRealOtvet(n);
            bool right = OhranaTest.Questions[OhranaTest.RealQuest - 1].RealTrue == true;
            if (!right)
                OhranaTest.RealError++;

            questButtonsPanel.Controls[OhranaTest.RealQuest - 1].BackColor = SettingClass.StylesStruct.Choose;
            foreach (Control radio in answersPanel.Controls)
                radio.Enabled = false;

            switch (SettingClass.ResultSet.ResEnum)
            {
                case ResultEnum.Message:
                    MessageBox.Show(right ? "Ответ верный" : "Ответ неверный", "Результат ответа", MessageBoxButtons.OK,
                        right ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                    break;
                case ResultEnum.Color:
                    colorRadio = (RadioButton)answersPanel.Controls[n - 1];
                    colorRadio.BackColor = right ? SettingClass.StylesStruct.IsTrue : SettingClass.StylesStruct.IsFalse;
                    colorTimer.Interval = SettingClass.ResultSet.SecondForColor * 1000;
                    colorTimer.Start();
                    break;
            }
            UpdateButtons();
            if (!colorTimer.Enabled)
                AfterAnswer();
        }

        private void colorTimer_Tick(object sender, EventArgs e)
        {
            colorTimer.Stop();
            colorRadio.BackColor = answersPanel.BackColor;
            UpdateButtons();
            AfterAnswer();
        }

        /// <summary>
        /// Ends the test on too many errors (more than allowed with MoreEnd, more than 2 with
        /// AutoEnd) or once every question is answered; else moves on when an answer should do so.
        /// </summary>
        private void AfterAnswer()
        {
            if ((SettingClass.ProcessSet.MoreEnd && OhranaTest.RealError > OhranaTest.ErrorCount)
                || (SettingClass.ProcessSet.AutoEnd && OhranaTest.RealError > 2))
                Finish(1);
            else if (OhranaTest.Questions.TrueForAll(quest => quest.RealTrue != null))
                Finish(0);
            else if (SettingClass.ProcessSet.OneClickCheck)
                nextBut_Click(nextBut, EventArgs.Empty);
        }

        private void testTimer_Tick(object sender, EventArgs e)
        {
            seconds++;
            ShowTime();
            if (SettingClass.ProcessSet.TimerTest && seconds >= SettingClass.ProcessSet.MinuteForTimer * 60)
                Finish(2);
        }

        /// <summary>
        /// The clock counts down from the time limit when there is one, else up.
        /// </summary>
        private void ShowTime()
        {
            int shown = SettingClass.ProcessSet.TimerTest ? SettingClass.ProcessSet.MinuteForTimer * 60 - seconds : seconds;
            timeLab.Text = "Время: " + FormatTime(shown);
        }

        private static string FormatTime(int time)
        {
            return string.Format("{0:00}:{1:00}", time / 60, time % 60);
        }

        /// <summary>
        /// Shows the result; from there the test starts again, shows its mistakes, or is closed.
        /// </summary>
        private void Finish(int iEndTest)
        {
            testTimer.Stop();
            colorTimer.Stop();

            FinishForm finishForm = new FinishForm(FormatTime(seconds), iEndTest);
            switch (finishForm.ShowDialog())
            {
                case DialogResult.Retry:
                    StartTest();
                    break;
                case DialogResult.Yes:
                    viewErrors = true;
                    for (int i = 0; i < OhranaTest.QCount; i++)
                        questButtonsPanel.Controls[i].BackColor = (OhranaTest.Questions[i].RealTrue == true)
                            ? SettingClass.StylesStruct.IsTrue : SettingClass.StylesStruct.IsFalse;
                    ShowQuestion(1);
                    break;
                default:
                    questButtonsPanel.Controls.Clear();
                    answersPanel.Controls.Clear();
                    questLab.Text = timeLab.Text = questionLab.Text = "";
                    answerBut.Enabled = nextBut.Enabled = false;
                    break;
            }
        }
    }
}
