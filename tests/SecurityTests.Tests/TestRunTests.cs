/*
 * Runs whole tests through MainForm as a user would. Begin loads the settings, applies the rules,
 * picks a category from the menu and starts through StartForm; each answer checks a radio button
 * in answersPanel and clicks answerBut, and nextBut moves on. The result form opens modally when a
 * test ends, so OnFinish registers its handler before the answering starts, and the handler fills
 * the array the test reads afterwards. Other tests call the Engine loaders directly to check how
 * questions are drawn, build StartForm or FinishForm alone, or capture the report text Print makes
 * on standard output. Dispose removes every form still open after each test.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SecurityConfig;
using Xunit;

namespace SecurityTests.Tests
{
    /// <summary>
    /// A test taken through the main window, its rules, its result and its print.
    /// </summary>
    public class TestRunTests : IDisposable
    {
        /// <summary>
        /// Set only by Begin; tests that never call Begin leave it null, and the helpers that read
        /// answersPanel need it.
        /// </summary>
        private MainForm main;

        public void Dispose()
        {
            // The list is a copy, because disposing forms changes Application.OpenForms while it
            // is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        /// <summary>
        /// Starts the program's settings with these rules, picks the category from the menu and
        /// starts the test through StartForm.
        /// </summary>
        private void Begin(CategoryEnum category, ProcessStruct rules, ResultEnum result = ResultEnum.EndOfTest, bool special = false)
        {
            Env.Started();
            SettingClass.ProcessSet = rules;
            SettingClass.ResultSet = new ResultStruct(result, 1);
            main = new MainForm();
            main.Show();
            // The menu item index is the category's enum value minus one.
            Env.Field<ToolStripMenuItem>(main, "categoryMenu").DropDownItems[(int)category - 1].PerformClick();
            // StartForm is modal, so its handler must exist before startItem is clicked. The
            // handler optionally picks the special radio and then starts the test.
            Env.OnDialog<StartForm>(form =>
            {
                if (special)
                    Env.Field<RadioButton>(form, "specRadio").Checked = true;
                Env.Click(form, "startBut");
            });
            Env.Click(main, "startItem");
        }

        private static ProcessStruct Rules(bool skip = false, bool moreEnd = false, bool timer = false, bool oneClick = false, bool autoEnd = false)
        {
            // The fourth value is the timer's minute count, 1; with the timer on, the clock reads
            // "01:00".
            return new ProcessStruct(skip, moreEnd, timer, 1, oneClick, autoEnd);
        }

        private QuestionStruct Current
        {
            // RealQuest counts from 1, so the list index is one less.
            get { return OhranaTest.Questions[OhranaTest.RealQuest - 1]; }
        }

        private int RightAnswer
        {
            // In a guard test the right answer is the 1-based position of the first answer flagged
            // true; otherwise it is a yes/no question, where yes is radio 1 and no is radio 2.
            get { return (OhranaTest.IsOhr == true) ? Current.Answers.FindIndex(a => a.IsTrue) + 1 : ((Current.IsYes == true) ? 1 : 2); }
        }

        private RadioButton Radio(int n)
        {
            return (RadioButton)Env.Field<FlowLayoutPanel>(main, "answersPanel").Controls[n - 1];
        }

        private void Answer(bool right)
        {
            // A wrong answer is RightAnswer % 2 + 1: right 1 gives 2, right 2 gives 1, right 3
            // gives 2. The result never equals the right answer, and it is always one of the first
            // two radios.
            int n = right ? RightAnswer : RightAnswer % 2 + 1;
            Radio(n).Checked = true;
            Env.Click(main, "answerBut");
        }

        /// <summary>
        /// Reads the result form when it opens and leaves it by the given button.
        /// </summary>
        private string[] OnFinish(string button)
        {
            // The six label texts are stored in order: result, errors, right share, wrong share,
            // time, category. Until the form opens they stay null, so result[0] == null means the
            // test has not ended yet.
            string[] result = new string[6];
            Env.OnDialog<FinishForm>(form =>
            {
                string[] labels = { "zachLab", "errLab", "trueLab", "falseLab", "timerLab", "categoryLab" };
                for (int i = 0; i < labels.Length; i++)
                    result[i] = Env.Field<Label>(form, labels[i]).Text;
                Env.Click(form, button);
            });
            return result;
        }

        private static void Pump(Func<bool> done)
        {
            // Handles window messages so timers can fire, until the condition holds or 10 seconds
            // pass. A timeout does not fail here; the assertions that follow catch it.
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 10)
                Application.DoEvents();
        }

        [Fact]
        public void GuardTestCountsErrorsAndShowsMistakes()
        {
            // Category r4 has 4 questions with 1 allowed error, and the first radio shows the
            // first answer's text.
            Begin(CategoryEnum.r4, Rules());
            Assert.Equal(4, OhranaTest.QCount);
            Assert.Equal(1, OhranaTest.ErrorCount);
            Assert.Equal(Current.Answers[0].TextAnswer, Radio(1).Text);

            string[] result = OnFinish("viewErrorBut");
            // Only question 2 is answered wrongly. No nextBut follows the fourth answer, since the
            // result form is expected to be open by then.
            for (int i = 1; i <= 4; i++)
            {
                Answer(i != 2);
                if (i < 4)
                    Env.Click(main, "nextBut");
            }

            // 3 right out of 4 gives 75% and 1 wrong gives 25%; the single error is within the
            // allowed 1, so the test is passed.
            Assert.Equal(new[] { "Зачёт", "1 ошибка", "75%", "25%" }, result.Take(4));
            Assert.Equal(1, OhranaTest.RealError);
            Control.ControlCollection buttons = Env.Field<FlowLayoutPanel>(main, "questButtonsPanel").Controls;
            // After viewErrorBut the question buttons are coloured, so the second one (question 2)
            // shows IsFalse and the first shows IsTrue. Clicking the second reopens question 2 for
            // review with the radios disabled, the right answer in IsTrue and the given one in
            // IsFalse.
            Assert.Equal(SettingClass.StylesStruct.IsFalse, buttons[1].BackColor);
            Assert.Equal(SettingClass.StylesStruct.IsTrue, buttons[0].BackColor);
            ((Button)buttons[1]).PerformClick();
            Assert.Equal(2, OhranaTest.RealQuest);
            Assert.False(Radio(1).Enabled);
            Assert.Equal(SettingClass.StylesStruct.IsTrue, Radio(RightAnswer).BackColor);
            Assert.Equal(SettingClass.StylesStruct.IsFalse, Radio(Current.RealOtvet).BackColor);
        }

        [Fact]
        public void PeriodicTestAsksYesNoAndStartsAgain()
        {
            // Category K3 asks 5 yes/no questions.
            Begin(CategoryEnum.K3, Rules(skip: true));
            Assert.Equal(5, OhranaTest.QCount);
            Assert.Equal(new[] { "Да", "Нет" }, new[] { Radio(1).Text, Radio(2).Text });

            string[] result = OnFinish("againBut");
            for (int i = 1; i <= 5; i++)
            {
                Answer(false);
                Env.Click(main, "nextBut");
            }

            // All 5 wrong gives 0% right and 100% wrong. againBut then restarts with the same
            // count, every answer cleared to null and the error count back to 0.
            Assert.Equal(new[] { "Не зачёт", "5 ошибок", "0%", "100%" }, result.Take(4));
            Assert.Equal(5, OhranaTest.QCount);
            Assert.True(OhranaTest.Questions.All(q => q.RealTrue == null));
            Assert.Equal(0, OhranaTest.RealError);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SkippingFollowsTheRule(bool skip)
        {
            Begin(CategoryEnum.r5, Rules(skip: skip));

            // nextBut is clicked with nothing answered: with skipping on, the test moves to
            // question 2 and the question buttons are enabled; with it off, it stays on question
            // 1.
            Env.Click(main, "nextBut");

            Assert.Equal(skip ? 2 : 1, OhranaTest.RealQuest);
            Assert.Equal(skip, Env.Field<FlowLayoutPanel>(main, "questButtonsPanel").Enabled);
        }

        /// <summary>
        /// MoreEnd ends past the allowed errors (1 for r6), AutoEnd past 2; with neither all 6
        /// questions are answered.
        /// </summary>
        [Theory]
        [InlineData(true, false, 2, "2 ошибки")]
        [InlineData(false, true, 3, "3 ошибки")]
        [InlineData(false, false, 6, "6 ошибок")]
        public void TooManyErrorsEndTheTest(bool moreEnd, bool autoEnd, int endsAt, string errorText)
        {
            Begin(CategoryEnum.r6, Rules(skip: true, moreEnd: moreEnd, autoEnd: autoEnd));
            string[] result = OnFinish("closeBut");

            int errors = 0;
            // The loop ends only when the result handler has filled result[0]. That handler runs
            // inside the modal loop of the click that ended the test, so the value is set as soon
            // as that click returns.
            while (result[0] == null)
            {
                Answer(false);
                errors++;
                Env.Click(main, "nextBut");
            }

            Assert.Equal(endsAt, errors);
            Assert.Equal(new[] { "Не зачёт", errorText, "0%", "100%" }, result.Take(4));
        }

        [Fact]
        public void ResultNamesTheSwitchedCategory()
        {
            // Choosing special on K3 switches the category to K4 when the test starts. The result
            // label names K4, and the main window title is the program name followed by that
            // label.
            Begin(CategoryEnum.K3, Rules(skip: true), special: true);
            string[] result = OnFinish("closeBut");
            Assert.Equal(CategoryEnum.K4, SettingClass.Category);

            for (int i = 1; i <= OhranaTest.QCount; i++)
            {
                Answer(true);
                Env.Click(main, "nextBut");
            }

            Assert.Equal("Периодическая проверка, категория K4", result[5]);
            Assert.Equal("SecurityTests - " + result[5], main.Text);
        }

        [Fact]
        public void OneClickAnswersAndMovesOn()
        {
            Begin(CategoryEnum.K5, Rules(oneClick: true));

            // With one click on, clicking a radio both answers and moves on; no answerBut is
            // needed.
            Radio(RightAnswer).PerformClick();

            Assert.Equal(2, OhranaTest.RealQuest);
            Assert.True(OhranaTest.Questions[0].RealTrue);
        }

        [Fact]
        public void TimeLimitEndsTheTest()
        {
            Begin(CategoryEnum.K7, Rules(timer: true));
            Assert.Equal("Время: 01:00", Env.Field<Label>(main, "timeLab").Text);
            string[] result = OnFinish("closeBut");

            // The private seconds counter is set to 58 on a 1-minute limit, so Pump has to wait
            // only a few timer ticks, not a full minute, before the limit ends the test.
            main.GetType().GetField("seconds", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(main, 58);
            Pump(() => result[0] != null);

            // The error label reads the timeout text rather than a count, and the time label shows
            // the full limit.
            Assert.Equal(new[] { "Не зачёт", "Время вышло" }, result.Take(2));
            Assert.Equal("01:00", result[4]);
        }

        [Fact]
        public void ColourShowsTheResultForSomeSeconds()
        {
            // In colour mode Begin stores 1 second. A wrong answer colours the chosen radio
            // IsFalse and disables nextBut until the old colour comes back.
            Begin(CategoryEnum.r4, Rules(), ResultEnum.Color);
            Color before = Radio(1).BackColor;

            Answer(false);
            RadioButton chosen = Radio(Current.RealOtvet);
            Assert.Equal(SettingClass.StylesStruct.IsFalse, chosen.BackColor);
            Assert.False(Env.Field<Button>(main, "nextBut").Enabled);

            Pump(() => chosen.BackColor != SettingClass.StylesStruct.IsFalse);
            Assert.Equal(before, chosen.BackColor);
            Assert.True(Env.Field<Button>(main, "nextBut").Enabled);
        }

        [Theory]
        [InlineData(CategoryEnum.r4, false, 4, new[] { 214, 215, 216, 217, 218 })]
        [InlineData(CategoryEnum.r6, true, 6, new[] { 1, 2, 3, 4, 5, 6 })]
        public void GuardTestTakesSubjectQuotasFromOneSet(CategoryEnum category, bool old, int count, int[] ids)
        {
            Env.Started();
            SettingClass.Category = category;
            SettingClass.OldQuest = old;

            Assert.True(SecurityEngine.Engine.GetDataTestOhr());

            int[] drawn = OhranaTest.Questions.Select(q => q.IdQuestion).ToArray();
            // The drawn ids must come in ascending order, and half of them must come from subject
            // 1.
            Assert.Equal(drawn.OrderBy(id => id), drawn);
            // xUnit's Subset takes the expected superset first, so every drawn id must be in the
            // row's list.
            Assert.Subset(new System.Collections.Generic.HashSet<int>(ids), new System.Collections.Generic.HashSet<int>(drawn));
            Assert.Equal(count, drawn.Length);
            Assert.Equal(count / 2, OhranaTest.Questions.Count(q => q.IdPredmet == 1));
            Assert.Equal(3, OhranaTest.Questions[0].Answers.Count);
        }

        [Fact]
        public void PeriodicTestKeepsStatPairApart()
        {
            Env.Started();
            SettingClass.Category = CategoryEnum.K10;
            // Five runs, because the draw can differ each time. Each must give 5 questions with
            // ids 50 to 56, exactly one question starting with the given text and 3 from subject
            // 1.
            for (int run = 0; run < 5; run++)
            {
                Assert.True(SecurityEngine.Engine.GetDataTestOth());
                Assert.Equal(5, OhranaTest.QCount);
                Assert.All(OhranaTest.Questions, q => Assert.InRange(q.IdQuestion, 50, 56));
                Assert.Single(OhranaTest.Questions, q => q.TextQuestion.StartsWith("Частный охранник вправе применять"));
                Assert.Equal(3, OhranaTest.Questions.Count(q => q.IdPredmet == 1));
            }
        }

        [Theory]
        [InlineData(CategoryEnum.K3, true, CategoryEnum.K4)]
        [InlineData(CategoryEnum.K6, false, CategoryEnum.K5)]
        [InlineData(CategoryEnum.K9, true, CategoryEnum.K9)]
        public void StartFormShowsCountsAndSwitchesGunOrSpecial(CategoryEnum category, bool special, CategoryEnum started)
        {
            Env.Started();
            // Every ERRORS row except the category's own one gets ERR_COUNT 3. A start that stays
            // in the category then reads 1 error, while a switched category reads 3.
            Env.Sql("UPDATE ERRORS SET ERR_COUNT = 3 WHERE ID <> " + (int)category);
            SettingClass.Category = category;
            SettingClass.ProcessSet = Rules(skip: true);
            using (StartForm form = new StartForm())
            {
                // The labels show 5 questions, 1 allowed error and "да" for skipping, since
                // skipping is on.
                Assert.Equal(new[] { "5", "1", "да" }, new[] { "countLab", "oshLab", "propuskLab" }.Select(name => Env.Field<Label>(form, name).Text));
                Assert.Equal(5, SettingClass.QuestCount);
                if (special)
                    Env.Field<RadioButton>(form, "specRadio").Checked = true;
                else
                    Env.Field<RadioButton>(form, "gunRadio").Checked = true;
                form.Show();
                Env.Click(form, "startBut");
            }
            // K3 with special switches to K4, K6 with the gun radio switches to K5, and K9 with
            // special stays K9.
            Assert.Equal(started, SettingClass.Category);
            Assert.Equal(started == category ? 1 : 3, SettingClass.ErrCount);
        }

        [Fact]
        public void EarlyEndWithNothingAnsweredShowsNoShare()
        {
            Env.Started();
            SettingClass.Category = CategoryEnum.K3;
            Assert.True(SecurityEngine.Engine.GetDataTestOth());

            // With no question answered, both shares read 0%.
            using (FinishForm form = new FinishForm("00:03", 1))
                Assert.Equal(new[] { "0%", "0%" }, new[] { "trueLab", "falseLab" }.Select(name => Env.Field<Label>(form, name).Text));
        }

        [Fact]
        public void StartFormFallsBackWithoutErrorsRow()
        {
            Env.Started();
            // With the row this test deletes gone, the form falls back to 10 questions and 1
            // error.
            Env.Sql("DELETE FROM ERRORS WHERE ID = 2");
            SettingClass.Category = CategoryEnum.r5;
            using (StartForm form = new StartForm())
            {
                Assert.Equal("10", Env.Field<Label>(form, "countLab").Text);
                Assert.Equal("1", Env.Field<Label>(form, "oshLab").Text);
                Assert.Equal(1, SettingClass.ErrCount);
            }
        }

        /// <summary>
        /// Prints a test answered with answer 2 throughout and returns the report's text.
        /// </summary>
        private static string Print(CategoryEnum category)
        {
            Env.Started();
            SettingClass.Category = category;
            SettingClass.CategoryTrip = category.ToString();
            SettingClass.ErrCount = 1;
            // Categories up to r6 take the guard loader and later ones the periodic loader, so
            // this relies on the enum's order.
            Assert.True((category <= CategoryEnum.r6) ? SecurityEngine.Engine.GetDataTestOhr() : SecurityEngine.Engine.GetDataTestOth());
            // Answer 2 is stored on each question by moving RealQuest, and RealError is then
            // counted from the answers that came out wrong.
            for (OhranaTest.RealQuest = 1; OhranaTest.RealQuest <= OhranaTest.QCount; OhranaTest.RealQuest++)
                OhranaTest.SetRealOtvet(2);
            OhranaTest.RealError = OhranaTest.Questions.Count(q => q.RealTrue == false);

            TextWriter console = Console.Out;
            StringWriter report = new StringWriter();
            // The report's Show writes its text to standard output. Redirecting the console
            // captures it, and the finally block restores the original writer even when the print
            // fails.
            Console.SetOut(report);
            try
            {
                FinishForm form = new FinishForm("00:42", 0);
                form.Show();
                Env.Click(form, "printBut");
            }
            finally
            {
                Console.SetOut(console);
            }
            return report.ToString();
        }

        /// <summary>
        /// The given answer written into column 6 of each question's row.
        /// </summary>
        private static string[] GivenAnswers(string report)
        {
            // For each question, picks the single report line starting with its id and " | " and
            // takes field 6 of that line split on " | ". Single fails when a question has no line
            // or more than one.
            return OhranaTest.Questions.Select(q => report.Split('\n').Single(line => line.StartsWith(q.IdQuestion + " | ")).Split(new[] { " | " }, StringSplitOptions.None)[6]).ToArray();
        }

        [Fact]
        public void PrintGivesGuardReportTheAnswers()
        {
            string report = Print(CategoryEnum.r4);

            // The guard report uses its own template and passes testTime and questCount 4 but no
            // isGun parameter; every given answer reads "2".
            Assert.Contains("Отчёт: view_result_ohr.frx", report);
            Assert.Contains("testTime = 00:42", report);
            Assert.Contains("questCount = 4", report);
            Assert.DoesNotContain("isGun", report);
            Assert.All(GivenAnswers(report), answer => Assert.Equal("2", answer));
        }

        [Theory]
        [InlineData(CategoryEnum.K3, "(с применением оружия)")]
        [InlineData(CategoryEnum.K8, "(только спецсредства)")]
        [InlineData(CategoryEnum.K10, "")]
        public void PrintGivesPeriodicReportTheAnswersAndGunText(CategoryEnum category, string isGun)
        {
            // The periodic report passes isGun as a whole line, empty for K10, and every given
            // answer column is expected to read "0".
            string report = Print(category);

            Assert.Contains("Отчёт: view_result_oth.frx", report);
            Assert.Contains("isGun = " + isGun + Environment.NewLine, report);
            Assert.All(GivenAnswers(report), answer => Assert.Equal("0", answer));
        }
    }
}
