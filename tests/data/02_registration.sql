-- Sample data: registration masters (open forms, student types, colleges' courses, subjects, places, boards).
UPDATE tbl_Course SET EXAM_FEE = 900, PRAC_FEE = 0, ENROLL_FEE = 150, ELIG_FEE = 50, SPORT_FEE = 50, DEVP_FEE = 50 WHERE Course_Type = 'UG';
UPDATE tbl_Course SET EXAM_FEE = 1200, ENROLL_FEE = 0, ELIG_FEE = 100, SPORT_FEE = 100, DEVP_FEE = 100 WHERE Course_Type = 'PG';
REPLACE INTO tbl_Course (PK_Course_ID, Course_Type, Course_Code, Course_Name, Year_Part, Year_Part_No, EXAM_FEE, ELIG_FEE, SPORT_FEE, DEVP_FEE) VALUES
 (41, 'PG', 'MAHIN', 'M.A. HINDI', 'M.A.(FINAL) HINDI', 2, 1200, 100, 100, 100);
UPDATE tbl_Course SET P_DUE_FEE = 300 WHERE Course_Type = 'PG';

DELETE FROM tbl_Open_Form;
INSERT INTO tbl_Open_Form (Page_Name, OPEN_COURSE, Course_Type, Course_Code, Form_Remark, Open_Date, Late_Fee_Date, End_Date, Late_Fee) VALUES
 ('Examination_Registration_Fresh.aspx', 'B.A. PART-I (FRESH)', 'UG', 'BA', 'Regular and non-collegiate', CURDATE() - INTERVAL 2 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() + INTERVAL 30 DAY, 100),
 ('Examination_Registration_Senior.aspx', 'B.A. PART-II / III', 'UG', 'BA', 'Senior students', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() + INTERVAL 30 DAY, 100),
 ('Examination_Registration_Form.aspx', 'B.SC. PART-I', 'UG', 'BSC', 'All students', CURDATE() - INTERVAL 10 DAY, CURDATE() - INTERVAL 1 DAY, CURDATE() + INTERVAL 30 DAY, 250),
 ('Examination_Registration_PG_Senior.aspx', 'M.A. HINDI', 'PG', 'MAHIN', 'PG senior', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() + INTERVAL 30 DAY, 200),
 ('Examination_Registration.aspx', 'B.A. (ALL PARTS)', 'UG', 'BA', '', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() + INTERVAL 30 DAY, 100),
 ('Examination_Registration_PG_Senior_SUPP.aspx', 'M.A. HINDI (SUPPLEMENTARY)', 'PG', 'MAHIN', 'Supplementary', CURDATE() - INTERVAL 10 DAY, CURDATE() + INTERVAL 20 DAY, CURDATE() + INTERVAL 30 DAY, 200),
 ('Examination_Registration_Fresh.aspx', 'B.COM. PART-I (CLOSED)', 'UG', 'BCOM', '', CURDATE() - INTERVAL 60 DAY, CURDATE() - INTERVAL 40 DAY, CURDATE() - INTERVAL 30 DAY, 100);

REPLACE INTO tbl_Student_Type (Course_Code, Student_Type) VALUES
 ('BA', 'REGULAR'), ('BA', 'NON-COLLEGIATE'), ('BA', 'EX-STUDENT'), ('BSC', 'REGULAR'), ('MAHIN', 'REGULAR'), ('MAHIN', 'NON-COLLEGIATE');

REPLACE INTO tbl_College_Course (College_Code, FK_Course_ID) VALUES
 ('C001', 1), ('C001', 2), ('C001', 3), ('C001', 7), ('C001', 40), ('C001', 41), ('C002', 1), ('C002', 2);

REPLACE INTO tbl_Subject (FK_Course_ID, Subject_Code, Subject, Sub_Group, Subject_Code_Deny) VALUES
 (1, 'HIS', 'HISTORY', 'GROUP-A', ''), (1, 'GEO', 'GEOGRAPHY', 'GROUP-A', '[ECO]'), (1, 'ECO', 'ECONOMICS', 'GROUP-B', ''),
 (2, 'HIS', 'HISTORY', 'GROUP-A', ''), (2, 'GEO', 'GEOGRAPHY', 'GROUP-A', ''),
 (3, 'HIS', 'HISTORY', 'GROUP-A', ''), (3, 'GEO', 'GEOGRAPHY', 'GROUP-A', ''),
 (7, 'PHY', 'PHYSICS', 'GROUP-A', ''), (7, 'CHE', 'CHEMISTRY', 'GROUP-A', ''),
 (40, 'HIN', 'HINDI', 'GROUP-A', ''), (41, 'HIN', 'HINDI', 'GROUP-A', '');

REPLACE INTO tbl_Paper (PK_Paper_ID, FK_Course_ID, Subject_Code, Subject, Paper_Code, Paper_Name, Paper_Type) VALUES
 (131, 1, 'ECO', 'ECONOMICS', '1301', 'ECONOMICS PAPER-I', 'MAIN'),
 (201, 2, 'EV', 'ENVIRONMENTAL STUDIES', '0201', 'ENVIRONMENTAL STUDIES', 'COMPULSORY'),
 (211, 2, 'HIS', 'HISTORY', '2101', 'HISTORY PAPER-III', 'MAIN'),
 (221, 2, 'GEO', 'GEOGRAPHY', '2201', 'GEOGRAPHY PAPER-III', 'MAIN'),
 (701, 7, 'PHY', 'PHYSICS', '7101', 'PHYSICS PAPER-I', 'MAIN'),
 (702, 7, 'CHE', 'CHEMISTRY', '7201', 'CHEMISTRY PAPER-I', 'MAIN'),
 (401, 40, 'HIN', 'HINDI', '4001', 'HINDI PAPER-I', 'MAIN'),
 (411, 41, 'HIN', 'HINDI', '4101', 'HINDI PAPER-V', 'MAIN');

REPLACE INTO tbl_State (State_Name) VALUES ('RAJASTHAN'), ('GUJARAT');
REPLACE INTO tbl_District (District_ID, District_Name, State_Name) VALUES (1, 'RENRONO', 'RAJASTHAN'), (2, 'AJMER', 'RAJASTHAN'), (3, 'SURAT', 'GUJARAT');
REPLACE INTO tbl_Tehsil (Tehsil_Code, Tehsil) VALUES ('T01', 'RENRONO'), ('T02', 'NASIRABAD');
REPLACE INTO tbl_Board (Board_Name) VALUES ('BOARD OF SECONDARY EDUCATION RAJASTHAN'), ('CBSE');
