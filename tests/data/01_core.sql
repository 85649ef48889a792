-- Sample data: courses, colleges, papers and a few registrations.
REPLACE INTO tbl_Course (PK_Course_ID, Course_Type, Course_Code, Course_Name, Year_Part, Year_Part_No) VALUES
 (1, 'UG', 'BA', 'B.A.', 'B.A. PART-I', 1),
 (2, 'UG', 'BA', 'B.A.', 'B.A. PART-II', 2),
 (3, 'UG', 'BA', 'B.A.', 'B.A. PART-III', 3),
 (7, 'UG', 'BSC', 'B.SC.', 'B.SC. PART-I', 1),
 (40, 'PG', 'MAHIN', 'M.A. HINDI', 'M.A.(PREVIOUS)HINDI', 1);

REPLACE INTO tbl_College (College_Code, College_Name, District_ID, Gender) VALUES
 ('C001', 'GOVT. COLLEGE RENRONO', 1, 'CO-ED'),
 ('C002', 'GIRLS COLLEGE RENRONO', 1, 'FEMALE');

REPLACE INTO tbl_Paper (PK_Paper_ID, FK_Course_ID, Subject_Code, Subject, Paper_Code, Paper_Name, Paper_Type) VALUES
 (101, 1, 'HL', 'HINDI LITERATURE', '0101', 'HINDI LITERATURE PAPER-I', 'COMPULSORY'),
 (102, 1, 'EL', 'ENGLISH LITERATURE', '0102', 'GENERAL ENGLISH', 'COMPULSORY'),
 (111, 1, 'HIS', 'HISTORY', '1101', 'HISTORY PAPER-I', 'MAIN'),
 (112, 1, 'HIS', 'HISTORY', '1102', 'HISTORY PAPER-II', 'MAIN'),
 (121, 1, 'GEO', 'GEOGRAPHY', '1201', 'GEOGRAPHY PAPER-I', 'MAIN');

REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Roll_No, Enrollment_No, Course_Type, FK_Course_ID,
  Course_Code, Course_Name, Year_Part, Student_Type, Student_Name_English, Father_Name_English, Mother_Name_English,
  College_Code, College_Name, DOB, Gender, Category, Medium, Mobile_No, EXAM_FEE, Payment_Mode, Payment_Status, TransactionID, TransactionDate) VALUES
 (1, '2001', 'REF2001', '100101', 'EN2001', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'ASHA VERMA', 'RAMESH VERMA', 'SITA VERMA',
  'C002', 'GIRLS COLLEGE RENRONO', '2003-05-14', 'FEMALE', 'OBC', 'HINDI', '9000000001', 1200, 'Paymentgateway', 'SUCCESS', 'TXN2001', '2026-07-01 10:00:00'),
 (2, '2002', 'REF2002', '400101', 'EN2002', 'PG', 40, 'MAHIN', 'M.A. HINDI', 'M.A.(PREVIOUS)HINDI', 'REGULAR', 'VIKRAM SINGH', 'MAHENDRA SINGH', 'KAMLA DEVI',
  'C001', 'GOVT. COLLEGE RENRONO', '2001-01-20', 'MALE', 'GEN', 'ENGLISH', '9000000002', 1500, 'Paymentgateway', 'SUCCESS', 'TXN2002', '2026-07-02 10:00:00'),
 (3, '2003', 'REF2003', NULL, NULL, 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'NEHA JAIN', 'SURESH JAIN', 'MEENA JAIN',
  'C001', 'GOVT. COLLEGE RENRONO', '2004-08-09', 'FEMALE', 'GEN', 'HINDI', '9000000003', 1200, 'Emitra', NULL, NULL, NULL);

REPLACE INTO tbl_Registration_Paper (PK_Registration_Paper_ID, FK_Registration_ID, FK_Paper_ID, P_Type) VALUES
 (1, 1, 101, 'C'), (2, 1, 102, 'C'), (3, 1, 111, 'M'), (4, 1, 112, 'M'),
 (5, 3, 101, 'C'), (6, 3, 121, 'M');

REPLACE INTO tbl_Provisional (ProvisionalSrNo, FK_Registration_ID) VALUES (501, 1), (502, 2);
