-- Sample data: unpaid registrations for the payment flows, and the PG courses' print page.
UPDATE tbl_Course SET RPAGE = 'Print_Form_PG.aspx' WHERE Course_Type = 'PG';
REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Course_Type, FK_Course_ID, Course_Code, Course_Name, Year_Part,
  Student_Type, Student_Name_English, Father_Name_English, Mother_Name_English, College_Code, College_Name, DOB, Gender, Category,
  Medium, Mobile_No, Email_ID, EXAM_FEE, ENROLL_FEE, Payment_Mode, Bank_Ref_No) VALUES
 (31, '3001', 'REF3001', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'ICICI PAYER', 'F1', 'M1', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003001', 'a@b.in', 900, 150, 'Paymentgateway', NULL),
 (32, '3002', 'REF3002', 'PG', 40, 'MAHIN', 'M.A. HINDI', 'M.A.(PREVIOUS)HINDI', 'REGULAR', 'RPP PAYER', 'F2', 'M2', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'FEMALE', 'GEN', 'HINDI', '9000003002', 'c@d.in', 1200, 0, 'Paymentgateway', NULL),
 (33, '3003', 'REF3003', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'NON-COLLEGIATE', 'KIOSK PAYER', 'F3', 'M3', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003003', '', 900, 150, 'Emitra', NULL),
 (34, '3004', 'REF3004', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'BAD CHECKSUM', 'F4', 'M4', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003004', '', 900, 150, 'Emitra', NULL),
 (35, '3005', 'REF3005', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'RPP UNPAID', 'F5', 'M5', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003005', '', 900, 150, 'Payment Gateway RPP', 'RP3005'),
 (36, '3006', 'REF3006', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'ICICI UNPAID', 'F6', 'M6', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003006', '', 900, 150, 'Payment Gateway ICICI', 'IC3006'),
 (37, '3007', 'REF3007', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'EMITRA UNPAID', 'F7', 'M7', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003007', '', 900, 150, 'Emitra', 'EM3007'),
 (38, '3008', 'REF3008', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'RPP STATUS', 'F8', 'M8', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003008', '', 900, 150, 'Payment Gateway RPP', 'RP3008'),
 (39, '3009', 'REF3009', 'UG', 1, 'BA', 'B.A.', 'B.A. PART-I', 'REGULAR', 'RPP BAD CHECKSUM', 'F9', 'M9', 'C001', 'GOVT. COLLEGE RENRONO', '2000-01-01', 'MALE', 'GEN', 'HINDI', '9000003009', '', 900, 150, 'Paymentgateway', NULL);
