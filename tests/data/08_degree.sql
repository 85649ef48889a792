-- Sample data: degree holders of the 2018-19 and 2019-20 sessions (the 2019-20 pages spell year parts with a trailing space).
REPLACE INTO tbl_Degree (PK_Degree_ID, Exam_Session, Roll_No, Enrollment_No, Student_Name_English, Student_Name_Hindi, Year_Part, Division) VALUES
 (1, '2018-19', '800101', 'EN800101', 'RAHUL SHARMA', 'राहुल शर्मा', 'B.A. PART-III', 'FIRST'),
 (2, '2019-20', '900101', 'EN900101', 'POOJA MEENA', 'पूजा मीणा', 'B.SC. PART-III ', 'SECOND');
