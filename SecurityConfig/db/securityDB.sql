-- Question bank of SecurityTests: the schema that the program reads, with a small SAMPLE set of
-- questions (not the official bank). The start script builds db/securityDB.sqlite from it.

-- Subjects of the guard tests; R4, R5, R6 hold each subject's quota of questions for r4, r5, r6.
CREATE TABLE PREDMET (ID INTEGER PRIMARY KEY, NAME TEXT NOT NULL, R4 INTEGER NOT NULL, R5 INTEGER NOT NULL, R6 INTEGER NOT NULL);
-- Guard questions: R4, R5 and R6 mark the grades a question is asked for; IDs up to 213 are the
-- old set, from 214 on the new one. OTVET takes the given answer in the printed report.
CREATE TABLE QUESTIONS_OHR (ID INTEGER PRIMARY KEY, PREDMET_ID INTEGER NOT NULL REFERENCES PREDMET (ID), TEXT_Q TEXT NOT NULL,
    R4 INTEGER NOT NULL, R5 INTEGER NOT NULL, R6 INTEGER NOT NULL, OTVET INTEGER);
CREATE TABLE ANSWER (ID INTEGER PRIMARY KEY, QUESTIONS_ID INTEGER NOT NULL REFERENCES QUESTIONS_OHR (ID), NUM INTEGER NOT NULL,
    TEXT_A TEXT NOT NULL, IS_TRUE INTEGER NOT NULL);
-- Questions in a test and errors allowed, by category: ID 1..3 are r4..r6, ID 4..11 are K3..K10.
CREATE TABLE ERRORS (ID INTEGER PRIMARY KEY, QUEST_COUNT INTEGER NOT NULL, ERR_COUNT INTEGER NOT NULL);
-- Groups of the periodic-check questions; K3..K10 hold each group's quota for that category.
CREATE TABLE "GROUP" (ID INTEGER PRIMARY KEY, K3 INTEGER NOT NULL, K4 INTEGER NOT NULL, K5 INTEGER NOT NULL, K6 INTEGER NOT NULL,
    K7 INTEGER NOT NULL, K8 INTEGER NOT NULL, K9 INTEGER NOT NULL, K10 INTEGER NOT NULL);
-- Periodic-check questions, answered Yes (IS_YES 1) or No; questions of a group that share a
-- non-zero STAT exclude one another in one test. OTVET takes the given answer in the report.
CREATE TABLE QUESTIONS_OTH (ID INTEGER PRIMARY KEY, CATEGORY_ID INTEGER NOT NULL, GROUP_ID INTEGER NOT NULL REFERENCES "GROUP" (ID),
    TEXT_Q TEXT NOT NULL, IS_YES INTEGER NOT NULL, STAT INTEGER NOT NULL, OTVET INTEGER);

INSERT INTO PREDMET VALUES (1, 'Правовая подготовка', 2, 3, 3);
INSERT INTO PREDMET VALUES (2, 'Специальная подготовка', 2, 3, 3);

INSERT INTO QUESTIONS_OHR VALUES (1, 1, 'Какой документ подтверждает правовой статус частного охранника?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (2, 1, 'Вправе ли частный охранник проводить оперативно-розыскные мероприятия?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (3, 1, 'Обязан ли частный охранник оказать первую помощь лицу, получившему телесные повреждения при применении специальных средств?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (4, 2, 'Можно ли применять специальные средства в отношении женщин с видимыми признаками беременности?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (5, 2, 'Что из перечисленного относится к специальным средствам частного охранника?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (6, 2, 'Допускается ли применение огнестрельного оружия при значительном скоплении людей?', 0, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (214, 1, 'Обязан ли частный охранник иметь при себе удостоверение при оказании охранных услуг?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (215, 1, 'Должен ли частный охранник предупреждать о намерении применить оружие, если промедление создаёт непосредственную опасность его жизни?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (216, 1, 'Кому частный охранник обязан сообщить о ставшем ему известным готовящемся преступлении?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (217, 2, 'Как должен действовать частный охранник перед применением специальных средств?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (218, 2, 'Разрешается ли наносить удары резиновой палкой по голове?', 1, 1, 1, NULL);
INSERT INTO QUESTIONS_OHR VALUES (219, 2, 'В каком случае частный охранник вправе применить огнестрельное оружие?', 0, 1, 1, NULL);

INSERT INTO ANSWER VALUES (1, 1, 1, 'Удостоверение частного охранника.', 1);
INSERT INTO ANSWER VALUES (2, 1, 2, 'Паспорт гражданина.', 0);
INSERT INTO ANSWER VALUES (3, 1, 3, 'Трудовой договор.', 0);
INSERT INTO ANSWER VALUES (4, 2, 1, 'Вправе.', 0);
INSERT INTO ANSWER VALUES (5, 2, 2, 'Не вправе.', 1);
INSERT INTO ANSWER VALUES (6, 2, 3, 'Вправе по договору с клиентом.', 0);
INSERT INTO ANSWER VALUES (7, 3, 1, 'Обязан.', 1);
INSERT INTO ANSWER VALUES (8, 3, 2, 'Не обязан.', 0);
INSERT INTO ANSWER VALUES (9, 3, 3, 'Только по просьбе пострадавшего.', 0);
INSERT INTO ANSWER VALUES (10, 4, 1, 'Можно.', 0);
INSERT INTO ANSWER VALUES (11, 4, 2, 'Нельзя, кроме случаев вооружённого или группового нападения.', 1);
INSERT INTO ANSWER VALUES (12, 4, 3, 'Можно, если она не выполняет требования охранника.', 0);
INSERT INTO ANSWER VALUES (13, 5, 1, 'Резиновая палка и наручники.', 1);
INSERT INTO ANSWER VALUES (14, 5, 2, 'Служебный пистолет.', 0);
INSERT INTO ANSWER VALUES (15, 5, 3, 'Травматический пистолет.', 0);
INSERT INTO ANSWER VALUES (16, 6, 1, 'Допускается.', 0);
INSERT INTO ANSWER VALUES (17, 6, 2, 'Не допускается, если могут пострадать посторонние лица.', 1);
INSERT INTO ANSWER VALUES (18, 6, 3, 'Допускается только для предупредительного выстрела.', 0);
INSERT INTO ANSWER VALUES (19, 214, 1, 'Обязан.', 1);
INSERT INTO ANSWER VALUES (20, 214, 2, 'Не обязан.', 0);
INSERT INTO ANSWER VALUES (21, 214, 3, 'Только в ночное время.', 0);
INSERT INTO ANSWER VALUES (22, 215, 1, 'Должен всегда.', 0);
INSERT INTO ANSWER VALUES (23, 215, 2, 'Должен, если есть время для предупредительного выстрела.', 0);
INSERT INTO ANSWER VALUES (24, 215, 3, 'Не должен.', 1);
INSERT INTO ANSWER VALUES (25, 216, 1, 'В правоохранительные органы.', 1);
INSERT INTO ANSWER VALUES (26, 216, 2, 'Только руководителю охранной организации.', 0);
INSERT INTO ANSWER VALUES (27, 216, 3, 'Никому не обязан.', 0);
INSERT INTO ANSWER VALUES (28, 217, 1, 'Предупредить о намерении их применить, дав время выполнить свои требования.', 1);
INSERT INTO ANSWER VALUES (29, 217, 2, 'Применить их без предупреждения.', 0);
INSERT INTO ANSWER VALUES (30, 217, 3, 'Вызвать полицию и ждать её прибытия.', 0);
INSERT INTO ANSWER VALUES (31, 218, 1, 'Разрешается.', 0);
INSERT INTO ANSWER VALUES (32, 218, 2, 'Запрещается.', 1);
INSERT INTO ANSWER VALUES (33, 218, 3, 'Разрешается при задержании.', 0);
INSERT INTO ANSWER VALUES (34, 219, 1, 'Для отражения нападения, когда его жизнь подвергается непосредственной опасности.', 1);
INSERT INTO ANSWER VALUES (35, 219, 2, 'Для задержания лица, совершившего мелкое хищение.', 0);
INSERT INTO ANSWER VALUES (36, 219, 3, 'Для пресечения нарушения пропускного режима.', 0);

INSERT INTO ERRORS VALUES (1, 4, 1);
INSERT INTO ERRORS VALUES (2, 6, 1);
INSERT INTO ERRORS VALUES (3, 6, 1);
INSERT INTO ERRORS VALUES (4, 5, 1);
INSERT INTO ERRORS VALUES (5, 5, 1);
INSERT INTO ERRORS VALUES (6, 5, 1);
INSERT INTO ERRORS VALUES (7, 5, 1);
INSERT INTO ERRORS VALUES (8, 5, 1);
INSERT INTO ERRORS VALUES (9, 5, 1);
INSERT INTO ERRORS VALUES (10, 5, 1);
INSERT INTO ERRORS VALUES (11, 5, 1);

-- Group 1: legal grounds, group 2: special means and first aid.
INSERT INTO "GROUP" VALUES (1, 3, 3, 3, 3, 3, 3, 3, 3);
INSERT INTO "GROUP" VALUES (2, 2, 2, 2, 2, 2, 2, 2, 2);

-- The same sample questions for every category 3..10.
WITH CATEGORY (ID) AS (VALUES (3), (4), (5), (6), (7), (8), (9), (10)),
SAMPLE (GROUP_ID, TEXT_Q, IS_YES, STAT) AS (VALUES
    (1, 'Частный охранник вправе применять специальные средства для отражения нападения, непосредственно угрожающего его жизни и здоровью.', 1, 1),
    (1, 'Частный охранник вправе применять специальные средства для пресечения преступления против охраняемого имущества, когда правонарушитель оказывает физическое сопротивление.', 1, 1),
    (1, 'Частный охранник вправе проводить оперативно-розыскные мероприятия.', 0, 0),
    (1, 'Частный охранник обязан иметь при себе удостоверение частного охранника при оказании охранных услуг.', 1, 0),
    (2, 'Резиновую палку разрешается применять для нанесения ударов по голове.', 0, 0),
    (2, 'Наручники разрешается применять для задержания лица, застигнутого при совершении преступления против охраняемой собственности и пытающегося скрыться.', 1, 0),
    (2, 'Первая помощь при артериальном кровотечении из раны конечности начинается с наложения жгута выше раны.', 1, 0))
INSERT INTO QUESTIONS_OTH (CATEGORY_ID, GROUP_ID, TEXT_Q, IS_YES, STAT)
SELECT CATEGORY.ID, GROUP_ID, TEXT_Q, IS_YES, STAT FROM CATEGORY, SAMPLE ORDER BY CATEGORY.ID;
