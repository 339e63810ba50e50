using System;
using System.Collections.Generic;

using System.Data.SQLite;
using System.Drawing;

namespace SecurityConfig
{
    /// <summary>
    /// Класс настроек
    /// </summary>
    public static class SettingClass
    {
        /// <summary>
        /// Сон в splash
        /// </summary>
        private static int splashSleep;
        public static int SplashSleep
        {
            get { return SettingClass.splashSleep; }
            set { SettingClass.splashSleep = value; }
        }
        /// <summary>
        /// Поведение после ответа
        /// </summary>
        private static ResultStruct resultSet;
        public static ResultStruct ResultSet
        {
            get { return SettingClass.resultSet; }
            set { SettingClass.resultSet = value; }
        }
        /// <summary>
        /// Поведение процесса
        /// </summary>
        private static ProcessStruct processSet;
        public static ProcessStruct ProcessSet
        {
            get { return SettingClass.processSet; }
            set { SettingClass.processSet = value; }
        }
        /// <summary>
        /// Строка подключения
        /// </summary>
        private static string sqliteConnectString;
        public static string SqliteConnectString
        {
            get { return SettingClass.sqliteConnectString; }
            set { SettingClass.sqliteConnectString = value; }
        }
        /// <summary>
        /// Подключение к БД
        /// </summary>
        private static SQLiteConnection connectDB;
        /// <summary>
        /// Holds one shared SQLiteConnection; this class does not open or dispose it.
        /// </summary>
        public static SQLiteConnection ConnectDB
        {
            get { return SettingClass.connectDB; }
            set { SettingClass.connectDB = value; }
        }
        /// <summary>
        /// Категория сдачи
        /// </summary>
        private static CategoryEnum category;
        public static CategoryEnum Category
        {
            get { return SettingClass.category; }
            set { SettingClass.category = value; }
        }
        /// <summary>
        /// Стили
        /// </summary>
        private static bool visualStyles;
        public static bool VisualStyles
        {
            get { return SettingClass.visualStyles; }
            set { SettingClass.visualStyles = value; }
        }
        /// <summary>
        /// Временная себереж. категории сдачи при смене билета
        /// </summary>
        private static string categoryTrip;
        public static string CategoryTrip
        {
            get { return SettingClass.categoryTrip; }
            set { SettingClass.categoryTrip = value; }
        }
        /// <summary>
        /// Для min и max
        /// </summary>
        private static bool testStart;
        public static bool TestStart
        {
            get { return SettingClass.testStart; }
            set { SettingClass.testStart = value; }
        }
        /// <summary>
        /// Пусть к db
        /// </summary>
        private static string dbName;
        public static string DbName
        {
            get { return SettingClass.dbName; }
            set { SettingClass.dbName = value; }
        }
        /// <summary>
        /// Подключенная advancedDb db
        /// </summary>
        private static string advancedDb;
        public static string AdvancedDb
        {
            get { return SettingClass.advancedDb; }
            set { SettingClass.advancedDb = value; }
        }
        /// <summary>
        /// Стил
        /// </summary>
        private static StylesStruct stylesStruct;
        public static StylesStruct StylesStruct
        {
            get { return SettingClass.stylesStruct; }
            set { SettingClass.stylesStruct = value; }
        }
        /// <summary>
        /// Позиция окна
        /// </summary>
        private static bool position;
        public static bool Position
        {
            get { return SettingClass.position; }
            set { SettingClass.position = value; }
        }
        /// <summary>
        /// Размер окна
        /// </summary>
        private static string[] size;
        /// <summary>
        /// The window size is kept as strings; this class does not parse or check them.
        /// </summary>
        public static string[] Size
        {
            get { return SettingClass.size; }
            set { SettingClass.size = value; }
        }
        /// <summary>
        /// Максимальное ли окно
        /// </summary>
        private static bool isMax;
        public static bool IsMax
        {
            get { return SettingClass.isMax; }
            set { SettingClass.isMax = value; }
        }
        /// <summary>
        /// Показать Апдейт или нет
        /// </summary>
        private static bool update;
        public static bool Update
        {
            get { return SettingClass.update; }
            set { SettingClass.update = value; }
        }
        /// <summary>
        /// Не было ли завершения баз вопросов
        /// </summary>
        private static bool questEnd;
        public static bool QuestEnd
        {
            get { return SettingClass.questEnd; }
            set { SettingClass.questEnd = value; }
        }
        /// <summary>
        /// Была ли старая БД при первом запуске
        /// </summary>
        private static bool oldQuest;
        public static bool OldQuest
        {
            get { return SettingClass.oldQuest; }
            set { SettingClass.oldQuest = value; }
        }
        /// <summary>
        /// Реальное Количество вопросов под выбранную схему
        /// Для Ох категории
        /// </summary>
        private static int questCount;
        public static int QuestCount
        {
            get { return SettingClass.questCount; }
            set { SettingClass.questCount = value; }
        }
        /// <summary>
        /// Количество вопросов на экзамен
        /// Для Ох категории
        /// </summary>
        private static int errCount;
        public static int ErrCount
        {
            get { return SettingClass.errCount; }
            set { SettingClass.errCount = value; }
        }
        /// <summary>
        /// Версия программы
        /// </summary>
        private static string version;
        public static string Version
        {
            get { return SettingClass.version; }
            set { SettingClass.version = value; }
        }

        /// <summary>
        /// Установка поведения по умолчанию
        /// </summary>
        public static void SetDefault()
        {
            SettingClass.ResultSet = new ResultStruct(ResultEnum.EndOfTest, 1);
            SettingClass.ProcessSet = new ProcessStruct(false, false, false, 1, false, false);
        }
        /// <summary>
        /// Установка стилей по умолчанию
        /// </summary>
        public static void SetDefaultStyles()
        {
            SettingClass.StylesStruct = new StylesStruct(Color.FromName("Control"),
                Color.FromName("SkyBlue"),
                Color.FromName("SpringGreen"),
                Color.FromName("Tomato"),
                Color.FromName("Window"),
                Color.FromName("Window"),
                "Arial",
                "Arial",
                "Bold",
                "",
                12,
                12,
                Color.FromName("Black"),
                Color.FromName("Black"));
        }
    }
    /// <summary>
    /// Класс для работы ответов
    /// </summary>
    public static class OhranaTest
    {
        /// <summary>
        /// Количество вопросов
        /// </summary>
        private static int qCount;
        public static int QCount
        {
            get { return OhranaTest.qCount; }
            set { OhranaTest.qCount = value; }
        }
        /// <summary>
        /// Количество ошибок при экзамене
        /// </summary>
        private static int errorCount;
        public static int ErrorCount
        {
            get { return OhranaTest.errorCount; }
            set { OhranaTest.errorCount = value; }
        }
        /// <summary>
        /// Текущий выбранный вопрос
        /// </summary>
        private static int realQuest;
        public static int RealQuest
        {
            get { return OhranaTest.realQuest; }
            set { OhranaTest.realQuest = value; }
        }
        /// <summary>
        /// Текущие заработанные ошибки
        /// </summary>
        private static int realError;
        public static int RealError
        {
            get { return OhranaTest.realError; }
            set { OhranaTest.realError = value; }
        }
        /// <summary>
        /// Вопросы
        /// </summary>
        private static List<QuestionStruct> questions;
        public static List<QuestionStruct> Questions
        {
            get { return OhranaTest.questions; }
            set { OhranaTest.questions = value; }
        }
        /// <summary>
        /// Предметы вопросов
        /// </summary>
        private static List<PredmetStruct> predmetSet;
        public static List<PredmetStruct> PredmetSet
        {
            get { return OhranaTest.predmetSet; }
            set { OhranaTest.predmetSet = value; }
        }
        /// <summary>
        /// Если сдача Охранника, то для проверки на вопросы (Да/Нет)
        /// </summary>
        private static bool? isOhr = null;
        public static bool? IsOhr
        {
            get { return OhranaTest.isOhr; }
            set { OhranaTest.isOhr = value; }
        }

        /// <summary>
        /// Установка текущего вопроса
        /// </summary>
        public static void SetRealOtvet(int iRealOtvet)
        {
            // QuestionStruct is a struct, so the list indexer returns a copy; changes to tmpSet do
            // not reach the list until the copy is written back at the end of the method.
            // RealQuest is 1-based, so RealQuest 3 reads Questions[2]; a RealQuest of 0, which
            // Clear() leaves behind, throws ArgumentOutOfRangeException here, as does a null
            // Questions list.
            QuestionStruct tmpSet = OhranaTest.Questions[OhranaTest.RealQuest - 1];
            tmpSet.RealOtvet = iRealOtvet;
            // The check is "== true", so both false and a null IsOhr (the state after Clear())
            // take the Yes/No branch below; only an explicit true uses the answer list.
            if (IsOhr == true)
            {
                // iRealOtvet is a 1-based answer position: choosing answer 2 reads Answers[1]. It
                // is matched by list position, not by AnswerStruct.Num, and a value of 0 or
                // greater than the answer count throws.
                if (tmpSet.Answers[iRealOtvet - 1].IsTrue == true)
                    tmpSet.RealTrue = true;
                else
                    tmpSet.RealTrue = false;
            }
            else
            {
                // In the Yes/No branch, answer 1 means Yes and answer 2 means No. With IsYes true,
                // choosing 1 is correct; with IsYes false, choosing 2 is correct; a null IsYes or
                // any other answer number is marked wrong.
                if ((tmpSet.IsYes == true && iRealOtvet == 1)
                    || (tmpSet.IsYes == false && iRealOtvet == 2))
                    tmpSet.RealTrue = true;
                else
                    tmpSet.RealTrue = false;
            }
            // Writing the modified copy back is required: without it the chosen answer and
            // RealTrue would be lost, because a struct taken from a List cannot be edited in
            // place. The Answers list is a reference, however, so it is shared between the copy
            // and the stored item.
            Questions[OhranaTest.RealQuest - 1] = tmpSet;
        }
        /// <summary>
        /// Очищение данных
        /// </summary>
        public static void Clear()
        {
            OhranaTest.qCount = 0;
            OhranaTest.errorCount = 0;
            OhranaTest.realQuest = 0;
            OhranaTest.realError = 0;
            OhranaTest.questions = null;
            OhranaTest.predmetSet = null;
            OhranaTest.isOhr = null;
        }
    }
    #region Структуры
    /// <summary>
    /// Структура завершения теста
    /// </summary>
    public struct ResultStruct
    {
        private ResultEnum resEnum;
        /// <summary>
        /// Конец теста или сообщение или цвета показать
        /// </summary>
        public ResultEnum ResEnum
        {
            get { return this.resEnum; }
            set { this.resEnum = value; }
        }

        private int secondForColor;
        /// <summary>
        /// Количество секунд для цвета
        /// </summary>
        public int SecondForColor
        {
            get { return this.secondForColor; }
            set { this.secondForColor = value; }
        }

        /// <summary>
        /// SecondForColor matters only when ResEnum is Color, judging by its description; it is not
        /// checked for range.
        /// </summary>
        public ResultStruct(ResultEnum iResEnum, int iSecondForColor)
        {
            this.resEnum = iResEnum;
            this.secondForColor = iSecondForColor;
        }
    }
    /// <summary>
    /// Структура процессов
    /// </summary>
    public struct ProcessStruct
    {
        /// <summary>
        /// Пропуск вопросов разрешен
        /// </summary>
        private bool propuskQuest;
        public bool PropuskQuest
        {
            get { return this.propuskQuest; }
            set { this.propuskQuest = value; }
        }
        /// <summary>
        /// Делать все при выборе последнего вопроса
        /// </summary>
        private bool moreEnd;
        public bool MoreEnd
        {
            get { return this.moreEnd; }
            set { this.moreEnd = value; }
        }
        /// <summary>
        /// Таймер разрешен
        /// true - Обратный таймер
        /// false - Наоборот
        /// </summary>
        private bool timerTest;
        public bool TimerTest
        {
            get { return this.timerTest; }
            set { this.timerTest = value; }
        }
        /// <summary>
        /// Количество минут 
        /// </summary>
        private int minuteForTimer;
        public int MinuteForTimer
        {
            get { return this.minuteForTimer; }
            set { this.minuteForTimer = value; }
        }
        /// <summary>
        /// Наводить ответ один раз и он считается выбраным
        /// </summary>
        private bool oneClickCheck;
        public bool OneClickCheck
        {
            get { return this.oneClickCheck; }
            set { this.oneClickCheck = value; }
        }
        /// <summary>
        /// Автоконец теста - при кол-ве ошибок > 2
        /// </summary>
        private bool autoEnd;
        public bool AutoEnd
        {
            get { return this.autoEnd; }
            set { this.autoEnd = value; }
        }

        /// <summary>
        /// Arguments follow the field order; SetDefault passes (false, false, false, 1, false,
        /// false).
        /// </summary>
        public ProcessStruct(bool iPropuskQuest, bool iMoreEnd, bool iTimerTest, int iMinuteForTimer,
            bool iOneClickCheck, bool iAutoEnd)
        {
            this.propuskQuest = iPropuskQuest;
            this.moreEnd = iMoreEnd;
            this.timerTest = iTimerTest;
            this.minuteForTimer = iMinuteForTimer;
            this.oneClickCheck = iOneClickCheck;
            this.autoEnd = iAutoEnd;
        }
    }
    /// <summary>
    /// Структура одного вопроса
    /// </summary>
    public struct QuestionStruct
    {
        /// <summary>
        /// Выбранный ответ
        /// </summary>
        private int realOtvet;
        public int RealOtvet
        {
            get { return this.realOtvet; }
            set { this.realOtvet = value; }
        }
        /// <summary>
        /// Выбранный ответ true или нет
        /// </summary>
        private bool? realTrue;
        /// <summary>
        /// Null means the question has not been answered; SetRealOtvet always sets it to true or
        /// false.
        /// </summary>
        public bool? RealTrue
        {
            get { return this.realTrue; }
            set { this.realTrue = value; }
        }
        /// <summary>
        /// Код вопроса
        /// </summary>
        private int idQuestion;
        public int IdQuestion
        {
            get { return this.idQuestion; }
            set { this.idQuestion = value; }
        }
        /// <summary>
        /// Код предмета
        /// </summary>
        private int idPredmet;
        public int IdPredmet
        {
            get { return this.idPredmet; }
            set { this.idPredmet = value; }
        }
        /// <summary>
        /// Текст вопроса
        /// </summary>
        private string textQuestion;
        public string TextQuestion
        {
            get { return this.textQuestion; }
            set { this.textQuestion = value; }
        }
        /// <summary>
        /// Ответы
        /// </summary>
        private List<AnswerStruct> answers;
        public List<AnswerStruct> Answers
        {
            get { return this.answers; }
            set { this.answers = value; }
        }
        /// <summary>
        /// если категория Охрана то Да или Нет
        /// </summary>
        private bool? isYes;
        /// <summary>
        /// Used only by the Yes/No branch of SetRealOtvet; null there counts every answer as wrong.
        /// </summary>
        public bool? IsYes
        {
            get { return this.isYes; }
            set { this.isYes = value; }
        }
        

        /// <summary>
        /// The answers are copied into a new List, so later changes to the caller's list do not
        /// reach the question. A null iAnswer makes the List constructor throw
        /// ArgumentNullException. RealOtvet starts at 0 and RealTrue at null, which means no answer
        /// has been chosen yet.
        /// </summary>
        public QuestionStruct(int iIdQuestion, int iIdPredmet, string iTextQuestion, List<AnswerStruct> iAnswer, 
            bool? iIsYes = null)
        {
            this.realOtvet = 0;
            this.realTrue = null;
            this.idQuestion = iIdQuestion;
            this.idPredmet = iIdPredmet;
            this.textQuestion = iTextQuestion;
            this.answers = new List<AnswerStruct>(iAnswer);
            this.isYes = iIsYes;
        }
    }
    /// <summary>
    /// Структура одного ответа
    /// </summary>
    public struct AnswerStruct
    {
        /// <summary>
        /// Код ответа
        /// </summary>
        private int idAnswer;
        public int IdAnswer
        {
            get { return this.idAnswer; }
            set { this.idAnswer = value; }
        }
        /// <summary>
        /// Номер ответа
        /// </summary>
        private int num;
        public int Num
        {
            get { return this.num; }
            set { this.num = value; }
        }
        /// <summary>
        /// Текст ответа
        /// </summary>
        private string textAnswer;
        public string TextAnswer
        {
            get { return this.textAnswer; }
            set { this.textAnswer = value; }
        }
        /// <summary>
        /// Этот ответ правильный или нет
        /// </summary>
        private bool isTrue;
        public bool IsTrue
        {
            get { return this.isTrue; }
            set { this.isTrue = value; }
        }

        public AnswerStruct(int iIdAnswer, int iNum, string iTextAnswer, bool iIsTrue)
        {
            this.idAnswer = iIdAnswer;
            this.num = iNum;
            this.textAnswer = iTextAnswer;
            this.isTrue = iIsTrue;
        }
    }
    /// <summary>
    /// Структура предметов
    /// </summary>
    public struct PredmetStruct
    {
        /// <summary>
        /// Код
        /// </summary>
        private int idPredmet;
        public int IdPredmet
        {
            get { return this.idPredmet; }
            set { this.idPredmet = value; }
        }
        /// <summary>
        /// Название
        /// </summary>
        private string textPredmet;
        public string TextPredmet
        {
            get { return this.textPredmet; }
            set { this.textPredmet = value; }
        }
        /// <summary>
        /// Количество вопросов
        /// </summary>
        private int qCount;
        public int QCount
        {
            get { return this.qCount; }
            set { this.qCount = value; }
        }

        public PredmetStruct(int iIdPredmet, string iTextPredmet, int iQCount)
        {
            this.idPredmet = iIdPredmet;
            this.textPredmet = iTextPredmet;
            this.qCount = iQCount;
        }
    }
    /// <summary>
    /// Структура НПА
    /// </summary>
    public struct GenerateStruct
    {
        /// <summary>
        /// id
        /// </summary>
        private int id;
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// текст
        /// </summary>
        private string text;
        public string Text
        {
            get { return this.text; }
            set { this.text = value; }
        }
        /// <summary>
        /// Да/Нет
        /// </summary>
        private bool isYes;
        public bool IsYes
        {
            get { return this.isYes; }
            set { this.isYes = value; }
        }
        /// <summary>
        /// Артикул/Пукнт
        /// </summary>
        private int stat;
        public int Stat
        {
            get { return this.stat; }
            set { this.stat = value; }
        }

        public GenerateStruct(int iId, string iText, bool iIsYes, int iStat)
        {
            this.id = iId;
            this.text = iText;
            this.isYes = iIsYes;
            this.stat = iStat;
        }
    }
    /// <summary>
    /// Структура групп - для группировки
    /// </summary>
    public struct GroupStruct
    {
        /// <summary>
        /// id
        /// </summary>
        private int id;
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        private int count;
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        public GroupStruct(int iId, int iCount)
        {
            this.id = iId;
            this.count = iCount;
        }
    }
    /// <summary>
    /// Структура стиля
    /// </summary>
    public struct StylesStruct
    {
        /// <summary>
        /// Цвет вопросника - нет выбранного ответа
        /// </summary>
        private Color init;
        public Color Init
        {
            get { return this.init; }
            set { this.init = value; }
        }
        /// <summary>
        /// Цвет выбранного ответа
        /// </summary>
        private Color choose;
        public Color Choose
        {
            get { return this.choose; }
            set { this.choose = value; }
        }
        /// <summary>
        /// Цвет правильного ответа
        /// </summary>
        private Color isTrue;
        public Color IsTrue
        {
            get { return this.isTrue; }
            set { this.isTrue = value; }
        }
        /// <summary>
        /// Цвет неправильного ответа
        /// </summary>
        private Color isFalse;
        public Color IsFalse
        {
            get { return this.isFalse; }
            set { this.isFalse = value; }
        }
        /// <summary>
        /// Цвет панели текста вопроса
        /// </summary>
        private Color question;
        public Color Question
        {
            get { return this.question; }
            set { this.question = value; }
        }
        /// <summary>
        /// Цвет панели ответов
        /// </summary>
        private Color answer;
        public Color Answer
        {
            get { return this.answer; }
            set { this.answer = value; }
        }
        /// <summary>
        /// Шрифт для текста вопроса
        /// </summary>
        private string qName;
        public string QName
        {
            get { return this.qName; }
            set { this.qName = value; }
        }
        /// <summary>
        /// Размер шрифта
        /// </summary>
        private int qSize;
        public int QSize
        {
            get { return this.qSize; }
            set { this.qSize = value; }
        }
        /// <summary>
        /// Стиль шрифта
        /// </summary>
        private string qStyle;
        public string QStyle
        {
            get { return this.qStyle; }
            set { this.qStyle = value; }
        }
        /// <summary>
        /// Шрифт для текста ответов
        /// </summary>
        private string aName;
        public string AName
        {
            get { return this.aName; }
            set { this.aName = value; }
        }
        /// <summary>
        /// Размер шрифта
        /// </summary>
        private int aSize;
        public int ASize
        {
            get { return this.aSize; }
            set { this.aSize = value; }
        }
        /// <summary>
        /// Стиль шрифта
        /// </summary>
        private string aStyle;
        public string AStyle
        {
            get { return this.aStyle; }
            set { this.aStyle = value; }
        }
        /// <summary>
        /// цвет текста вопроса
        /// </summary>
        private Color qColor;
        public Color QColor
        {
            get { return this.qColor; }
            set { this.qColor = value; }
        }
        /// <summary>
        /// цвет текста ответов
        /// </summary>
        private Color aColor;
        public Color AColor
        {
            get { return this.aColor; }
            set { this.aColor = value; }
        }

        /// <summary>
        /// Note the argument order: the names, then the styles, then the sizes. Swapping the string
        /// or int pairs gives a valid call that silently mixes up question and answer settings.
        /// </summary>
        public StylesStruct(Color iInit, Color iChoose, Color iIsTrue, Color iIsFalse, Color iQuestion, Color iAnswer,
            string iQName, string iAName, string iQStyle, string iAStyle, int iQSize, int iASize, Color iQColor, Color iAColor)
        {
            this.init = iInit;
            this.choose = iChoose;
            this.isTrue = iIsTrue;
            this.isFalse = iIsFalse;
            this.question = iQuestion;
            this.answer = iAnswer;
            this.qName = iQName;
            this.aName = iAName;
            this.qStyle = iQStyle;
            this.aStyle = iAStyle;
            this.qSize = iQSize;
            this.aSize = iASize;
            this.qColor = iQColor;
            this.aColor = iAColor;
        }
    }
    #endregion
    #region Enum
    /// <summary>
    /// Категории сдачи
    /// </summary>
    public enum CategoryEnum
    {
        none = 0,
        r4 = 1,
        r5 = 2,
        r6 = 3,
        K3 = 4,
        K4 = 5,
        K5 = 6,
        K6 = 7,
        K7 = 8,
        K8 = 9,
        K9 = 10,
        K10 = 11
    };
    /// <summary>
    /// Поведение после ответа
    /// </summary>
    public enum ResultEnum
    {
        EndOfTest,
        Message,
        Color,
    }
    #endregion
}
