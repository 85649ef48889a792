-- Sample data: paid registrations of each course group the print pages branch on.
REPLACE INTO tbl_Course (PK_Course_ID, Course_Type, Course_Code, Course_Name, Year_Part, Year_Part_No, EXAM_FEE) VALUES
 (21, 'UG', 'BSC', 'B.SC.', 'B.SC. PART-II', 2, 1000);
REPLACE INTO tbl_Paper (PK_Paper_ID, FK_Course_ID, Subject_Code, Subject, Paper_Code, Paper_Name, Paper_Type) VALUES
 (301, 3, 'EV', 'ENVIRONMENTAL STUDIES', '0301', 'ELEMENTARY COMPUTER', 'COMPULSORY'),
 (311, 3, 'HIS', 'HISTORY', '3101', 'HISTORY PAPER-V', 'MAIN'),
 (703, 7, 'PHY', 'PHYSICS', '7102', 'PHYSICS PRACTICAL', 'PRACTICAL'),
 (704, 7, 'CHE', 'CHEMISTRY', '7202', 'CHEMISTRY PRACTICAL', 'PRACTICAL'),
 (2103, 21, 'PHY', 'PHYSICS', '2102', 'PHYSICS PRACTICAL-II', 'PRACTICAL');
REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Roll_No, Enrollment_No, Course_Type, FK_Course_ID, Course_Code,
  Course_Name, Year_Part, Student_Type, Student_Name_English, Student_Name_Hindi, Father_Name_English, Mother_Name_English, College_Code,
  College_Name, DOB, Gender, Category, Medium, Mobile_No, House_No, District_City, State, PinCode, EXAM_FEE, ENROLL_FEE, Late_Fee,
  Payment_Mode, Bank_Ref_No, TransactionID, TransactionDate, Payment_Status) VALUES
 (41, '4001', 'REF4001', '200101', 'EN4001', 'UG', 2, 'BA', 'B.A.', 'B.A. PART-II', 'REGULAR', 'PART TWO STUDENT', 'पार्ट दो', 'F41', 'M41', 'C001',
  'GOVT. COLLEGE RENRONO', '2002-02-02', 'MALE', 'SC', 'HINDI', '9000004001', '12', 'RENRONO', 'RAJASTHAN', '305001', 900, 0, 100, 'Payment Gateway ICICI', 'IC4001', 'TXN4001', '2026-08-01 10:00:00', 'E000'),
 (42, '4002', 'REF4002', '300101', 'EN4002', 'UG', 3, 'BA', 'B.A.', 'B.A. PART-III', 'EX-STUDENT', 'PART THREE STUDENT', '', 'F42', 'M42', 'C001',
  'GOVT. COLLEGE RENRONO', '2001-03-03', 'FEMALE', 'ST', 'ENGLISH', '9000004002', '', '', '', '', 900, 0, 0, 'Payment Gateway RPP', 'RP4002', 'TXN4002', '2026-08-02 10:00:00', 'SUCCESS'),
 (43, '4003', 'REF4003', NULL, NULL, 'UG', 7, 'BSC', 'B.SC.', 'B.SC. PART-I', 'NON-COLLEGIATE', 'PRIVATE SCIENCE STUDENT', '', 'F43', 'M43', 'C001',
  'GOVT. COLLEGE RENRONO', '2004-04-04', 'MALE', 'OBC', 'HINDI', '9000004003', '', '', '', '', 900, 150, 0, 'Emitra', 'EM4003', 'TXN4003', '2026-08-03 10:00:00', 'SUCCESS'),
 (44, '4004', 'REF4004', '410101', 'EN4004', 'PG', 41, 'MAHIN', 'M.A. HINDI', 'M.A.(FINAL) HINDI', 'REGULAR', 'PG FINAL STUDENT', '', 'F44', 'M44', 'C001',
  'GOVT. COLLEGE RENRONO', '2000-05-05', 'FEMALE', 'GEN', 'HINDI', '9000004004', '', '', '', '', 1200, 0, 0, 'Payment Gateway ICICI', 'IC4004', 'TXN4004', '2026-08-04 10:00:00', 'E000'),
 (45, '4005', 'REF4005', NULL, NULL, 'UG', 21, 'BSC', 'B.SC.', 'B.SC. PART-II', 'NON-COLLEGIATE', 'PRIVATE PART TWO', '', 'F45', 'M45', 'C001',
  'GOVT. COLLEGE RENRONO', '2003-06-06', 'MALE', 'GEN', 'HINDI', '9000004005', '', '', '', '', 1000, 0, 0, 'Emitra', 'EM4005', 'TXN4005', '2026-08-05 10:00:00', 'SUCCESS');
REPLACE INTO tbl_Registration_Paper (PK_Registration_Paper_ID, FK_Registration_ID, FK_Paper_ID, P_Type) VALUES
 (41, 41, 201, 'C'), (42, 41, 211, 'M'), (43, 41, 111, 'D'),
 (44, 42, 301, 'C'), (45, 42, 311, 'M'), (46, 42, 221, 'D'),
 (47, 43, 701, 'M'), (48, 43, 703, 'M'), (49, 43, 704, 'M'),
 (50, 44, 411, 'M'), (51, 44, 401, 'D'),
 (52, 45, 2103, 'M');
REPLACE INTO tbl_PreQualification (PK_PreQualification_ID, FK_Registration_ID, Exam_Name, Board_Name, PassingYear, Subject, ObtMarks, MaxMarks, Rollno, SubjectName, Result_Status) VALUES
 (41, 41, 'B.A. PART-I', 'RENRONO UNIVERSITY', '2025', 'HIS GEO', '250', '400', '100155', 'ARTS', 'PASS'),
 (42, 44, 'M.A.(PREVIOUS)HINDI', 'RENRONO UNIVERSITY', '2025', 'HINDI', '300', '500', '400155', 'HINDI', 'PASS');
