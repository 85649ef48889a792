-- Sample data: exam centres and the colleges' verification of forms.
UPDATE tbl_College SET Exam_Centre = 'GOVT. COLLEGE RENRONO (CENTRE 101)' WHERE College_Code = 'C001';
UPDATE tbl_Registration SET College_Verify_Status = 'VERIFIED', Vcode = CONCAT('V', Form_No) WHERE Form_No IN ('2001', '2002', '4001', '4003');
UPDATE tbl_Registration SET College_Verify_Status = 'NOT VERIFIED', Vcode = CONCAT('V', Form_No) WHERE Form_No = '4002';
REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Roll_No, Course_Type, FK_Course_ID, Course_Code, Course_Name,
  Year_Part, Student_Type, Student_Name_English, Father_Name_English, College_Code, College_Name, DOB, Gender, Category, Mobile_No,
  Ordnance_Type, TransactionID, College_Verify_Status, Vcode) VALUES
 (51, '30005791', 'REF30005791', '700155', 'UG', 7, 'BSC', 'B.SC.', 'B.SC. PART-I', 'EX-STUDENT', 'CHEMISTRY SUPP STUDENT', 'F51', 'C001',
  'GOVT. COLLEGE RENRONO', '2003-07-07', 'MALE', 'GEN', '9000005791', 'SUPP', 'TXN5791', 'VERIFIED', 'V5791');
REPLACE INTO tbl_Registration_Paper (PK_Registration_Paper_ID, FK_Registration_ID, FK_Paper_ID, P_Type) VALUES (53, 51, 702, 'M');
