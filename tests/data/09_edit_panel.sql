-- Sample data: an edit panel operator, and a student with qualifications to edit.
REPLACE INTO tbl_Operator (User_Name, Password_Hash, Name) VALUES ('operator1', SHA2('renrono@123', 256), 'EXAM OPERATOR');
REPLACE INTO tbl_Registration (PK_Registration_ID, Form_No, Form_Reference_No, Course_Type, FK_Course_ID, Course_Code, Year_Part, Student_Type,
  Student_Name_English, Student_Name_Hindi, Father_Name_English, Mother_Name_English, College_Code, College_Name, DOB, Gender, Category,
  Sub_Category, Mobile_No, Email_ID, Religion, Medium, State, District_City, PinCode, House_No, Street_Village, Post_Office, Enrollment_No) VALUES
 (91, '9001', 'REF9001', 'UG', 1, 'BA', 'B.A. PART-I', 'REGULAR', 'EDIT ME', 'एडिट', 'EDIT FATHER', 'EDIT MOTHER', 'C001', 'GOVT. COLLEGE RENRONO',
  '2004-09-09', 'MALE', 'GEN', 'GENERAL', '9000009001', 'edit@example.in', 'BUDDHIST', 'HINDI', 'RAJASTHAN', 'AJMER', '305001', '5', 'MAIN ROAD', 'AJMER', 'EN9001');
REPLACE INTO tbl_PreQualification (PK_PreQualification_ID, FK_Registration_ID, Exam_Name, Board_Name, PassingYear, Subject, ObtMarks, MaxMarks, Rollno, SubjectName, Result_Status) VALUES
 (91, 91, 'SECONDARY', 'BOARD OF SECONDARY EDUCATION RAJASTHAN', '2020', 'ALL', '450', '600', '1234567', 'ALL', 'PASS');
