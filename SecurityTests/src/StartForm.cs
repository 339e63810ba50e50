/*
 * Shows the test settings for the current category before a test starts and stores that category's
 * question count and allowed error count in SettingClass. The constructor fills labels from the
 * process settings, maps SettingClass.Category to a row ID and a radio state, then reads that row
 * from the ERRORS table, falling back to 10 questions and 1 error. The click handler may switch
 * Category between paired K categories by the radio choice. It then reruns the constructor so the
 * stored counts match the new category.
 */
using System;
using System.Data.SQLite;
using System.ComponentModel;
using System.Windows.Forms;

namespace SecurityTests
{
  public partial class StartForm : Form
  {
    public StartForm()
    {
      InitializeComponent();

      categoryLabel.Text = SecurityConfig.SettingClass.CategoryTrip;
      timerLab.Text = (SecurityConfig.SettingClass.ProcessSet.TimerTest) ? (SecurityConfig.SettingClass.ProcessSet.MinuteForTimer.ToString() + " мин.") : "нет";
      propuskLab.Text = (SecurityConfig.SettingClass.ProcessSet.PropuskQuest) ? "да" : "нет";
      moreLab.Text = (SecurityConfig.SettingClass.ProcessSet.MoreEnd) ? "да" : "нет";
      oneClickLab.Text = (SecurityConfig.SettingClass.ProcessSet.OneClickCheck) ? "да" : "нет";

      // Stays 0 for a category not listed below, and that ID is still queried. r4 allows only the
      // special-means check, and r5, r6, K9 and K10 allow only the weapon check. K3 to K8 leave
      // both radios enabled so the click handler can swap the pair.
      int categoryId = 0;
      switch (SecurityConfig.SettingClass.Category.ToString())
      {
        case "r4":
          categoryId = (int)SecurityConfig.CategoryEnum.r4;
          specRadio.Checked = true;
          gunRadio.Enabled = false;
          break;

        case "r5":
          categoryId = (int)SecurityConfig.CategoryEnum.r5;
          gunRadio.Checked = true;
          specRadio.Enabled = false;
          break;

        case "r6":
          categoryId = (int)SecurityConfig.CategoryEnum.r6;
          gunRadio.Checked = true;
          specRadio.Enabled = false;
          break;

        case "K3":
          categoryId = (int)SecurityConfig.CategoryEnum.K3;
          gunRadio.Checked = true;
          break;

        case "K4":
          categoryId = (int)SecurityConfig.CategoryEnum.K4;
          specRadio.Checked = true;
          break;

        case "K5":
          categoryId = (int)SecurityConfig.CategoryEnum.K5;
          gunRadio.Checked = true;
          break;

        case "K6":
          categoryId = (int)SecurityConfig.CategoryEnum.K6;
          specRadio.Checked = true;
          break;

        case "K7":
          categoryId = (int)SecurityConfig.CategoryEnum.K7;
          gunRadio.Checked = true;
          break;

        case "K8":
          categoryId = (int)SecurityConfig.CategoryEnum.K8;
          specRadio.Checked = true;
          break;

        case "K9":
          categoryId = (int)SecurityConfig.CategoryEnum.K9;
          gunRadio.Checked = true;
          specRadio.Enabled = false;
          break;

        case "K10":
          categoryId = (int)SecurityConfig.CategoryEnum.K10;
          gunRadio.Checked = true;
          specRadio.Enabled = false;
          break;

        default:
          gunRadio.Checked = true;
          break;
      }

      SQLiteCommand command = new SQLiteCommand("SELECT QUEST_COUNT, ERR_COUNT FROM ERRORS WHERE ID = @id", SecurityConfig.SettingClass.ConnectDB);
      command.Parameters.AddWithValue("@id", categoryId);
      // Open runs outside the try, so a failure to open the connection leaves the constructor with
      // an exception.
      SecurityConfig.SettingClass.ConnectDB.Open();

      // -1 marks a count that was not loaded; the checks after the try replace it with the
      // defaults.
      SecurityConfig.SettingClass.QuestCount = -1;
      SecurityConfig.SettingClass.ErrCount = -1;
      try
      {
        using (SQLiteDataReader dr = command.ExecuteReader())
        {
          // With several rows the last one wins; with none the labels keep their designer text 10
          // and 1, which the conversions below then store.
          while (dr.Read())
          {
            countLab.Text = dr[0].ToString();
            oshLab.Text = dr[1].ToString();
          }
        }

        SecurityConfig.SettingClass.QuestCount = Convert.ToInt32(countLab.Text);
        SecurityConfig.SettingClass.ErrCount = Convert.ToInt32(oshLab.Text);
      }
      catch { }
      finally
      {
        command.Dispose();
        SecurityConfig.SettingClass.ConnectDB.Close();
      }

      if (SecurityConfig.SettingClass.ErrCount == -1) 
      {
        oshLab.Text = "1";
        SecurityConfig.SettingClass.ErrCount = 1;
      }

      if (SecurityConfig.SettingClass.QuestCount == -1) 
      {
        countLab.Text = "10";
        SecurityConfig.SettingClass.QuestCount = 10;
      }
    }

    private void startBut_Click(object sender, EventArgs e)
    {
      // Both radios are enabled only for K3 to K8 and unlisted categories, as set in the
      // constructor; otherwise the category is fixed.
      if (gunRadio.Enabled && specRadio.Enabled)
      { // Если выбрана специальная программа
        if (specRadio.Checked)
        {
          switch (SecurityConfig.SettingClass.Category.ToString())
          {
            case "K3":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K4;
              break;

            case "K5":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K6;
              break;

            case "K7":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K8;
              break;

            default:
              break;
          }
        }
        else
        {
          switch (SecurityConfig.SettingClass.Category.ToString())
          {
            case "K4":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K3;
              break;

            case "K6":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K5;
              break;

            case "K8":
              SecurityConfig.SettingClass.Category = SecurityConfig.CategoryEnum.K7;
              break;

            default:
              break;
          }
        }
        // The counts were loaded for the category the form opened with: a form for the chosen
        // category loads them again.
        new StartForm().Dispose();
      }
      // For example, K5 with the special radio becomes K6, and the throwaway form above loads row
      // K6's counts. Closing here returns OK to a ShowDialog caller through the button's
      // DialogResult.
      Close();
    }
  }
}
