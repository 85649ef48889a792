-- Sample data: what each year part requires, and students who keep or break it.
UPDATE tbl_Course SET Subject_Count = 2, Main_Paper_Count = 3 WHERE PK_Course_ID = 1;
UPDATE tbl_Course SET Subject_Count = 2, Main_Paper_Count = 2 WHERE PK_Course_ID IN (2, 3, 7, 21);
UPDATE tbl_Course SET Subject_Count = 1, Main_Paper_Count = 1 WHERE PK_Course_ID IN (40, 41);
-- the discrepancy pages spell these year parts with a trailing space
UPDATE tbl_Course SET Year_Part = CONCAT(Year_Part, ' ') WHERE PK_Course_ID IN (2, 3);
REPLACE INTO tbl_Course (PK_Course_ID, Course_Type, Course_Code, Course_Name, Year_Part, Year_Part_No, Subject_Count, Main_Paper_Count) VALUES
 (60, 'UG', 'BSCBED', 'B.SC. B.ED.', 'B.SC. B.ED. PART-I', 1, 2, 2),
 (61, 'UG', 'BSCBED', 'B.SC. B.ED.', 'B.SC. B.ED. PART-II', 2, 2, 2),
 (62, 'UG', 'BSCBED', 'B.SC. B.ED.', 'B.SC. B.ED. PART-III', 3, 2, 2),
 (70, 'UG', 'BAHPS', 'B.A. (HONS.) POL SCIENCE', 'B.A. (HONS.) POL SCIENCE PART-I', 1, 1, 2);
REPLACE INTO tbl_Paper (PK_Paper_ID, FK_Course_ID, Subject_Code, Subject, Paper_Code, Paper_Name, Paper_Type) VALUES
 (321, 3, 'GEO', 'GEOGRAPHY', '3201', 'GEOGRAPHY PAPER-V', 'MAIN');
REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Course_Type, FK_Course_ID, Course_Code, Year_Part, Student_Type,
  Student_Name_English, Father_Name_English, College_Code, College_Name, DOB, Gender, Category, Mobile_No, Ordnance_Type) VALUES
 (71, '7001', 'REF7001', 'UG', 1, 'BA', 'B.A. PART-I', 'REGULAR', 'COMPLETE FRESHER', 'F71', 'C001', 'GOVT. COLLEGE RENRONO', '2005-01-01', 'MALE', 'GEN', '9000007001', 'FRESH'),
 (72, '7002', 'REF7002', 'UG', 1, 'BA', 'B.A. PART-I', 'NON-COLLEGIATE', 'PRIVATE FRESHER', 'F72', 'C001', 'GOVT. COLLEGE RENRONO', '2005-01-02', 'MALE', 'GEN', '9000007002', 'FRESH'),
 (73, '7003', 'REF7003', 'PG', 40, 'MAHIN', 'M.A.(PREVIOUS)HINDI', 'REGULAR', 'COMPLETE PG STUDENT', 'F73', 'C001', 'GOVT. COLLEGE RENRONO', '2001-01-03', 'MALE', 'GEN', '9000007003', NULL),
 (74, '7004', 'REF7004', 'UG', 3, 'BA', 'B.A. PART-III', 'REGULAR', 'COMPLETE FINAL YEAR', 'F74', 'C001', 'GOVT. COLLEGE RENRONO', '2002-01-04', 'MALE', 'GEN', '9000007004', NULL),
 (75, '7060', 'REF7060', 'UG', 60, 'BSCBED', 'B.SC. B.ED. PART-I', 'REGULAR', 'NO SUBJECT BSC BED ONE', 'F75', 'C001', 'GOVT. COLLEGE RENRONO', '2005-01-05', 'FEMALE', 'GEN', '9000007060', NULL),
 (76, '7061', 'REF7061', 'UG', 61, 'BSCBED', 'B.SC. B.ED. PART-II', 'REGULAR', 'NO SUBJECT BSC BED TWO', 'F76', 'C001', 'GOVT. COLLEGE RENRONO', '2004-01-06', 'FEMALE', 'GEN', '9000007061', NULL),
 (77, '7062', 'REF7062', 'UG', 62, 'BSCBED', 'B.SC. B.ED. PART-III', 'REGULAR', 'NO SUBJECT BSC BED THREE', 'F77', 'C001', 'GOVT. COLLEGE RENRONO', '2003-01-07', 'FEMALE', 'GEN', '9000007062', NULL),
 (78, '7070', 'REF7070', 'UG', 70, 'BAHPS', 'B.A. (HONS.) POL SCIENCE PART-I', 'REGULAR', 'NO SUBJECT HONOURS', 'F78', 'C001', 'GOVT. COLLEGE RENRONO', '2005-01-08', 'MALE', 'GEN', '9000007070', NULL),
 (79, '7007', 'REF7007', 'UG', 7, 'BSC', 'B.SC. PART-I', 'REGULAR', 'COMPLETE SCIENCE STUDENT', 'F79', 'C001', 'GOVT. COLLEGE RENRONO', '2005-01-09', 'MALE', 'GEN', '9000007007', NULL);
REPLACE INTO tbl_Registration_Paper (PK_Registration_Paper_ID, FK_Registration_ID, FK_Paper_ID, P_Type) VALUES
 (71, 71, 101, 'C'), (72, 71, 102, 'C'), (73, 71, 111, 'M'), (74, 71, 112, 'M'), (75, 71, 131, 'M'),
 (76, 72, 101, 'C'), (77, 72, 111, 'M'), (78, 72, 112, 'M'),
 (79, 73, 401, 'M'),
 (80, 74, 301, 'C'), (81, 74, 311, 'M'), (82, 74, 321, 'M'),
 (83, 79, 701, 'M'), (84, 79, 702, 'M'), (85, 79, 703, 'M'), (86, 79, 704, 'M');
