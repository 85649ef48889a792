-- RenroNo exam portal: MariaDB schema and stored procedures (database renrono).
-- Re-runnable: tables are created when missing, procedures are replaced.

-- ============================== Core tables ==============================

-- One row per course year part; its id is the FK_Course_ID the pages branch on. Subject_Count and
-- Main_Paper_Count are what a student of the year part must register: subjects, and their main papers.
CREATE TABLE IF NOT EXISTS tbl_Course (
  PK_Course_ID INT PRIMARY KEY,
  Course_Type VARCHAR(20) NOT NULL,
  Course_Code VARCHAR(20) NOT NULL,
  Course_Name VARCHAR(100) NOT NULL,
  Year_Part VARCHAR(100) NOT NULL,
  Year_Part_No INT NOT NULL,
  EXAM_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  P_DUE_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  PRAC_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  P_PRAC_TR_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  ENROLL_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  ELIG_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  SPORT_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  DEVP_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  RPAGE VARCHAR(50) NOT NULL DEFAULT 'Print_Form_UG.aspx',
  Subject_Count INT NOT NULL DEFAULT 0,
  Main_Paper_Count INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbl_College (
  College_Code VARCHAR(20) PRIMARY KEY,
  College_Name VARCHAR(200) NOT NULL,
  District_ID INT NULL,
  Gender VARCHAR(20) NOT NULL DEFAULT 'CO-ED',
  Exam_Centre VARCHAR(200) NULL
);

CREATE TABLE IF NOT EXISTS tbl_Paper (
  PK_Paper_ID INT PRIMARY KEY,
  FK_Course_ID INT NOT NULL,
  Subject_Code VARCHAR(20) NOT NULL,
  Subject VARCHAR(100) NOT NULL,
  Paper_Code VARCHAR(20) NOT NULL,
  Paper_Name VARCHAR(200) NOT NULL,
  Paper_Type VARCHAR(20) NOT NULL DEFAULT 'MAIN'
);

CREATE TABLE IF NOT EXISTS tbl_Registration (
  PK_Registration_ID INT AUTO_INCREMENT PRIMARY KEY,
  Form_No VARCHAR(20) NULL UNIQUE,
  Form_Reference_No VARCHAR(30) NULL,
  Roll_No VARCHAR(20) NULL,
  Enrollment_No VARCHAR(30) NULL,
  Course_Type VARCHAR(20) NULL,
  FK_Course_ID INT NOT NULL,
  Course_Code VARCHAR(20) NULL,
  Course_Name VARCHAR(100) NULL,
  Year_Part VARCHAR(100) NULL,
  Student_Type VARCHAR(30) NULL,
  Student_Name_English VARCHAR(100) NULL,
  Student_Name_Hindi VARCHAR(100) NULL,
  Father_Name_English VARCHAR(100) NULL,
  Father_Name_Hindi VARCHAR(100) NULL,
  Mother_Name_English VARCHAR(100) NULL,
  Mother_Name_Hindi VARCHAR(100) NULL,
  College_Code VARCHAR(20) NULL,
  College_Name VARCHAR(200) NULL,
  DOB DATE NULL,
  Gender VARCHAR(20) NULL,
  Category VARCHAR(20) NULL,
  Sub_Category VARCHAR(50) NULL,
  Mobile_No VARCHAR(15) NULL,
  Email_ID VARCHAR(100) NULL,
  Medium VARCHAR(20) NULL,
  House_No VARCHAR(100) NULL,
  Street_Village VARCHAR(100) NULL,
  Post_Office VARCHAR(100) NULL,
  District_City VARCHAR(100) NULL,
  State VARCHAR(100) NULL,
  PinCode VARCHAR(10) NULL,
  Student_Photo MEDIUMTEXT NULL,
  Student_Signature MEDIUMTEXT NULL,
  Practical_Carry VARCHAR(20) NULL,
  Religion VARCHAR(30) NULL,
  Aadhar_No VARCHAR(20) NULL,
  Tehsil_Code VARCHAR(20) NULL,
  Tehsil VARCHAR(100) NULL,
  PH VARCHAR(10) NULL,
  Phy_HandiPerc VARCHAR(10) NULL,
  PhCertificate MEDIUMTEXT NULL,
  Ordnance_Type VARCHAR(20) NULL,
  Exam_Type VARCHAR(20) NULL,
  Last_RollNo VARCHAR(20) NULL,
  Comp_Mark_1 VARCHAR(10) NULL,
  Comp_Mark_2 VARCHAR(10) NULL,
  Comp_Mark_3 VARCHAR(10) NULL,
  marksheet1 MEDIUMTEXT NULL,
  marksheet2 MEDIUMTEXT NULL,
  marksheet3 MEDIUMTEXT NULL,
  marksheet4 MEDIUMTEXT NULL,
  EXAM_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  P_DUE_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  PRAC_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  P_PRAC_TR_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  ENROLL_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  ELIG_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  SPORT_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  DEVP_FEE DECIMAL(10,2) NOT NULL DEFAULT 0,
  Late_Fee DECIMAL(10,2) NOT NULL DEFAULT 0,
  Bank_Ref_No VARCHAR(40) NULL,
  TransactionID VARCHAR(60) NULL,
  Payment_Mode VARCHAR(30) NULL,
  Payment_Status VARCHAR(20) NULL,
  TransactionDate DATETIME NULL,
  Created_IP_Details VARCHAR(60) NULL,
  College_Verify_Status VARCHAR(20) NULL,
  Vcode VARCHAR(20) NULL,
  Updated_By VARCHAR(100) NULL,
  Updated_Date DATETIME NULL,
  Created_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE IF NOT EXISTS tbl_Registration_Paper (
  PK_Registration_Paper_ID INT AUTO_INCREMENT PRIMARY KEY,
  FK_Registration_ID INT NOT NULL,
  FK_Paper_ID INT NOT NULL,
  P_Type VARCHAR(20) NULL,
  Created_IP_Details VARCHAR(60) NULL
);

CREATE TABLE IF NOT EXISTS tbl_PreQualification (
  PK_PreQualification_ID INT AUTO_INCREMENT PRIMARY KEY,
  FK_Registration_ID INT NOT NULL,
  Exam_Name VARCHAR(100) NULL,
  Board_Name VARCHAR(200) NULL,
  PassingYear VARCHAR(10) NULL,
  Subject VARCHAR(200) NULL,
  ObtMarks VARCHAR(10) NULL,
  MaxMarks VARCHAR(10) NULL,
  Rollno VARCHAR(30) NULL,
  SubjectName VARCHAR(200) NULL,
  Result_Status VARCHAR(30) NULL,
  Percentage VARCHAR(10) NULL,
  Updated_By VARCHAR(100) NULL,
  Updated_Date DATETIME NULL
);

-- Provisional certificates issued to registrations; the id is the certificate's serial number.
CREATE TABLE IF NOT EXISTS tbl_Provisional (
  ProvisionalSrNo INT AUTO_INCREMENT PRIMARY KEY,
  FK_Registration_ID INT NOT NULL UNIQUE
);

-- ============================== Registration masters ==============================

-- Forms open on the portal entry: each names the page that takes it and the courses it opens.
CREATE TABLE IF NOT EXISTS tbl_Open_Form (
  PK_Open_Form_ID INT AUTO_INCREMENT PRIMARY KEY,
  Page_Name VARCHAR(100) NOT NULL,
  OPEN_COURSE VARCHAR(200) NOT NULL,
  Course_Type VARCHAR(20) NOT NULL,
  Course_Code VARCHAR(20) NOT NULL,
  Form_Remark VARCHAR(200) NULL,
  Open_Date DATE NOT NULL,
  Late_Fee_Date DATE NOT NULL,
  End_Date DATE NOT NULL,
  Late_Fee DECIMAL(10,2) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbl_Student_Type (
  Course_Code VARCHAR(20) NOT NULL,
  Student_Type VARCHAR(30) NOT NULL,
  PRIMARY KEY (Course_Code, Student_Type)
);

-- Which college teaches which course year part.
CREATE TABLE IF NOT EXISTS tbl_College_Course (
  College_Code VARCHAR(20) NOT NULL,
  FK_Course_ID INT NOT NULL,
  PRIMARY KEY (College_Code, FK_Course_ID)
);

-- Subjects of a course year part; Subject_Code_Deny lists the codes it can't be taken with, as [CODE][CODE].
CREATE TABLE IF NOT EXISTS tbl_Subject (
  FK_Course_ID INT NOT NULL,
  Subject_Code VARCHAR(20) NOT NULL,
  Subject VARCHAR(100) NOT NULL,
  Sub_Group VARCHAR(50) NOT NULL,
  Subject_Code_Deny VARCHAR(200) NOT NULL DEFAULT '',
  PRIMARY KEY (FK_Course_ID, Subject_Code)
);

CREATE TABLE IF NOT EXISTS tbl_State (State_Name VARCHAR(100) PRIMARY KEY);
CREATE TABLE IF NOT EXISTS tbl_District (
  District_ID INT PRIMARY KEY,
  District_Name VARCHAR(100) NOT NULL,
  State_Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS tbl_Tehsil (Tehsil_Code VARCHAR(20) PRIMARY KEY, Tehsil VARCHAR(100) NOT NULL);
CREATE TABLE IF NOT EXISTS tbl_Board (Board_Name VARCHAR(200) PRIMARY KEY);

-- Every payment answer the portal stores: gateway returns and status verifications.
CREATE TABLE IF NOT EXISTS tbl_Transaction (
  PK_Transaction_ID INT AUTO_INCREMENT PRIMARY KEY,
  Action VARCHAR(60) NOT NULL,
  Bank_Ref_No VARCHAR(100) NULL,
  Form_No VARCHAR(100) NULL,
  TransactionID VARCHAR(100) NULL,
  Amount VARCHAR(100) NULL,
  Status VARCHAR(100) NULL,
  Response_Message VARCHAR(200) NULL,
  Details LONGTEXT NULL,
  Created_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- One-time passwords the portal has sent.
CREATE TABLE IF NOT EXISTS tbl_OTP (
  PK_OTP_ID INT AUTO_INCREMENT PRIMARY KEY,
  Mobile_No VARCHAR(15) NOT NULL,
  OTP VARCHAR(10) NOT NULL,
  Purpose VARCHAR(100) NULL,
  Sent_Date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Degree holders of each exam session, and the corrections they ask for.
CREATE TABLE IF NOT EXISTS tbl_Degree (
  PK_Degree_ID INT AUTO_INCREMENT PRIMARY KEY,
  Exam_Session VARCHAR(10) NOT NULL,
  Roll_No VARCHAR(20) NOT NULL,
  Enrollment_No VARCHAR(30) NULL,
  Student_Name_English VARCHAR(100) NULL,
  Student_Name_Hindi VARCHAR(100) NULL,
  Year_Part VARCHAR(100) NULL,
  Division VARCHAR(20) NULL,
  Corr_Status VARCHAR(30) NULL,
  Corr_Remark VARCHAR(500) NULL,
  Corrected_Name_English VARCHAR(100) NULL,
  Corrected_Name_Hindi VARCHAR(100) NULL,
  Corr_Date DATETIME NULL,
  UNIQUE (Exam_Session, Roll_No)
);

-- Staff who may use the edit panel; the password is kept as its SHA-256.
CREATE TABLE IF NOT EXISTS tbl_Operator (
  User_Name VARCHAR(50) PRIMARY KEY,
  Password_Hash CHAR(64) NOT NULL,
  Name VARCHAR(100) NOT NULL
);

-- ============================== Provisional certificates ==============================
DELIMITER //

CREATE OR REPLACE PROCEDURE getprovisionaldata(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT r.Form_No FROM tbl_Registration r JOIN tbl_Provisional p ON p.FK_Registration_ID = r.PK_Registration_ID
  WHERE r.Form_No = p_Form_No;
END //

CREATE OR REPLACE PROCEDURE ViewProvisionalDetail(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT r.PK_Registration_ID, r.Form_No, c.Year_Part, r.Roll_No, r.Enrollment_No, r.Student_Name_English,
         r.Father_Name_English, r.Mother_Name_English, r.Category, r.Medium, r.College_Name, p.ProvisionalSrNo
  FROM tbl_Registration r JOIN tbl_Provisional p ON p.FK_Registration_ID = r.PK_Registration_ID
  JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE r.Form_No = p_Form_No;
END //

-- The registration's papers: compulsory ones first (grdcomp1), then its subject papers (grdpart1).
CREATE OR REPLACE PROCEDURE provisionalqualification(IN p_Registration_ID INT)
BEGIN
  SELECT pp.Paper_Code, pp.Paper_Name FROM tbl_Registration_Paper rp JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID
  WHERE rp.FK_Registration_ID = p_Registration_ID AND pp.Paper_Type = 'COMPULSORY' ORDER BY pp.Paper_Code;
  SELECT pp.Subject, pp.Paper_Code, pp.Paper_Name FROM tbl_Registration_Paper rp JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID
  WHERE rp.FK_Registration_ID = p_Registration_ID AND pp.Paper_Type <> 'COMPULSORY' ORDER BY pp.Subject, pp.Paper_Code;
END //

CREATE OR REPLACE PROCEDURE ViewAllProvisionalDetail()
BEGIN
  SELECT p.ProvisionalSrNo, r.Form_No, c.Year_Part, r.Roll_No, r.Enrollment_No, r.Student_Name_English,
         r.Father_Name_English, r.Mother_Name_English, r.Category, r.Medium, r.College_Name
  FROM tbl_Registration r JOIN tbl_Provisional p ON p.FK_Registration_ID = r.PK_Registration_ID
  JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  ORDER BY p.ProvisionalSrNo;
END //

-- ============================== Registration ==============================

-- Every Action of the registration pages' masters (Cls.Action is the branch).
CREATE OR REPLACE PROCEDURE Get_Master_Tbl_Details(IN p_Action VARCHAR(50), IN p_Page_Name VARCHAR(100),
  IN p_Course_Type VARCHAR(20), IN p_Course_ID VARCHAR(20), IN p_Course_Code VARCHAR(20), IN p_Student_Type VARCHAR(30),
  IN p_Gender VARCHAR(20), IN p_Commerce_Student VARCHAR(20), IN p_College_Code VARCHAR(20), IN p_Subject_Code VARCHAR(500),
  IN p_State_Name VARCHAR(100), IN p_District_ID VARCHAR(20), IN p_Roll_No VARCHAR(20))
BEGIN
  IF p_Action = 'get_open_form_details' THEN
    SELECT Page_Name, OPEN_COURSE, Form_Remark, DATE_FORMAT(Open_Date, '%d/%m/%Y') AS Open_Date,
           DATE_FORMAT(Late_Fee_Date, '%d/%m/%Y') AS Late_Fee_Date, Late_Fee, DATE_FORMAT(End_Date, '%d/%m/%Y') AS End_Date,
           DATEDIFF(CURDATE(), Open_Date) AS Open_Date_Diff
    FROM tbl_Open_Form WHERE CURDATE() BETWEEN Open_Date AND End_Date ORDER BY PK_Open_Form_ID;
  ELSEIF p_Action = 'get_course_type' THEN
    SELECT DISTINCT Course_Type FROM tbl_Open_Form
    WHERE Page_Name = p_Page_Name AND CURDATE() BETWEEN Open_Date AND End_Date ORDER BY Course_Type;
  ELSEIF p_Action = 'get_course_name' THEN
    SELECT MIN(c.PK_Course_ID) AS Course_ID, c.Course_Code, c.Course_Name
    FROM tbl_Course c JOIN tbl_Open_Form o ON o.Course_Code = c.Course_Code AND o.Course_Type = c.Course_Type
    WHERE c.Course_Type = p_Course_Type AND (IFNULL(p_Page_Name, '') = '' OR o.Page_Name = p_Page_Name)
      AND CURDATE() BETWEEN o.Open_Date AND o.End_Date
    GROUP BY c.Course_Code, c.Course_Name ORDER BY c.Course_Name;
  ELSEIF p_Action = 'get_student_type' THEN
    SELECT st.Student_Type FROM tbl_Student_Type st JOIN tbl_Course c ON c.Course_Code = st.Course_Code
    WHERE c.PK_Course_ID = p_Course_ID ORDER BY st.Student_Type;
  ELSEIF p_Action = 'get_year_part' THEN
    SELECT PK_Course_ID AS Course_ID, Course_Name, Year_Part, Year_Part_No, EXAM_FEE, P_DUE_FEE, PRAC_FEE, P_PRAC_TR_FEE, ENROLL_FEE, ELIG_FEE, SPORT_FEE, DEVP_FEE
    FROM tbl_Course WHERE Course_Code = p_Course_Code AND Course_Type = p_Course_Type ORDER BY Year_Part_No;
  ELSEIF p_Action = 'get_course_college' THEN
    SELECT cl.College_Code, cl.College_Name FROM tbl_College cl JOIN tbl_College_Course cc ON cc.College_Code = cl.College_Code
    WHERE cc.FK_Course_ID = p_Course_ID AND (IFNULL(p_District_ID, '') = '' OR cl.District_ID = p_District_ID)
      AND (IFNULL(p_Gender, '') = '' OR cl.Gender <> p_Gender)
    ORDER BY cl.College_Name;
  ELSEIF p_Action = 'get_subject_group' THEN
    SELECT s.Sub_Group, s.Subject, s.Subject_Code, s.FK_Course_ID AS Course_ID, cc.College_Code, s.Subject_Code_Deny
    FROM tbl_Subject s JOIN tbl_College_Course cc ON cc.FK_Course_ID = s.FK_Course_ID
    WHERE s.FK_Course_ID = p_Course_ID AND cc.College_Code = p_College_Code ORDER BY s.Sub_Group, s.Subject;
  ELSEIF p_Action = 'get_subject_papers' THEN
    SELECT PK_Paper_ID AS Paper_ID, Paper_Code, Paper_Name, Subject, Paper_Type, IF(Paper_Type = 'COMPULSORY', 'C', 'M') AS P_Type
    FROM tbl_Paper WHERE FK_Course_ID = p_Course_ID
      AND (Paper_Type = 'COMPULSORY' OR FIND_IN_SET(Subject_Code, REPLACE(p_Subject_Code, '#', ',')))
    ORDER BY Paper_Type, Subject, Paper_Code;
  ELSEIF p_Action = 'get_due_subject_paper' THEN
    -- subjects of the year part before this one, whose papers a student may still owe
    SELECT s.Sub_Group, s.Subject, s.Subject_Code, s.FK_Course_ID AS Course_ID, '' AS College_Code, s.Subject_Code_Deny
    FROM tbl_Subject s JOIN tbl_Course d ON d.PK_Course_ID = s.FK_Course_ID JOIN tbl_Course c ON c.Course_Code = d.Course_Code
    WHERE c.PK_Course_ID = p_Course_ID AND d.Year_Part_No = c.Year_Part_No - 1 ORDER BY s.Subject;
  ELSEIF p_Action = 'get_due_papers' THEN
    SELECT p.PK_Paper_ID AS Paper_ID, p.Paper_Code, p.Paper_Name, p.Subject, p.Paper_Type, 'D' AS P_Type
    FROM tbl_Paper p JOIN tbl_Course d ON d.PK_Course_ID = p.FK_Course_ID JOIN tbl_Course c ON c.Course_Code = d.Course_Code
    WHERE c.PK_Course_ID = p_Course_ID AND d.Year_Part_No = c.Year_Part_No - 1
      AND FIND_IN_SET(p.Subject_Code, REPLACE(p_Subject_Code, '#', ',')) ORDER BY p.Subject, p.Paper_Code;
  ELSEIF p_Action = 'get_state' THEN
    SELECT State_Name FROM tbl_State ORDER BY State_Name;
  ELSEIF p_Action = 'get_state_district' THEN
    SELECT District_ID, District_Name FROM tbl_District WHERE State_Name = p_State_Name ORDER BY District_Name;
  ELSEIF p_Action = 'get_tehsil' THEN
    SELECT Tehsil_Code, Tehsil FROM tbl_Tehsil ORDER BY Tehsil;
  ELSEIF p_Action = 'get_boards' THEN
    SELECT Board_Name FROM tbl_Board ORDER BY Board_Name;
  ELSEIF p_Action = 'get_old_student' THEN
    SELECT Roll_No, Enrollment_No, Student_Name_English, Student_Name_Hindi, Father_Name_English, Father_Name_Hindi,
           Mother_Name_English, Mother_Name_Hindi, DATE_FORMAT(DOB, '%d/%m/%Y') AS DOB, Gender, Category, Sub_Category,
           Mobile_No, Email_ID, Medium, Religion, House_No, Street_Village, Post_Office, District_City, State, PinCode,
           Aadhar_No, College_Code, College_Name, Year_Part
    FROM tbl_Registration WHERE Roll_No = p_Roll_No ORDER BY PK_Registration_ID DESC LIMIT 1;
  END IF;
END //

-- student_registration: stores the student row, its papers and prior qualifications (JSON of the TT_* tables),
-- gives it a form number and form reference number; returns msg ('' on success) and PK_Registration_ID.
CREATE OR REPLACE PROCEDURE Get_Set_Student_Details(IN p_Action VARCHAR(50), IN p_Student_Details LONGTEXT,
  IN p_Subject_Paper_Details LONGTEXT, IN p_PreQualification_Details LONGTEXT, IN p_Ordnance_Type VARCHAR(20),
  IN p_Exam_Type VARCHAR(20), IN p_Last_RollNo VARCHAR(20), IN p_Comp_Mark_1 VARCHAR(10), IN p_Comp_Mark_2 VARCHAR(10),
  IN p_Comp_Mark_3 VARCHAR(10), IN p_marksheet1 LONGTEXT, IN p_marksheet2 LONGTEXT, IN p_marksheet3 LONGTEXT,
  IN p_marksheet4 LONGTEXT)
BEGIN
  DECLARE v_id INT;
  DECLARE v_course INT;
  DECLARE v_name, v_mobile VARCHAR(100);
  DECLARE v_dob DATE;
  SET v_course = JSON_VALUE(p_Student_Details, '$[0].FK_Course_ID');
  SET v_name = JSON_VALUE(p_Student_Details, '$[0].Student_Name_English');
  SET v_mobile = JSON_VALUE(p_Student_Details, '$[0].Mobile_No');
  SET v_dob = STR_TO_DATE(JSON_VALUE(p_Student_Details, '$[0].DOB'), '%d/%m/%Y');
  IF v_course IS NULL OR NOT EXISTS (SELECT 1 FROM tbl_Course WHERE PK_Course_ID = v_course) THEN
    SELECT 'Course / Year Part is not proper selected!' AS msg, '' AS PK_Registration_ID;
  ELSEIF v_dob IS NULL THEN
    SELECT 'Date of birth is not valid!' AS msg, '' AS PK_Registration_ID;
  ELSEIF EXISTS (SELECT 1 FROM tbl_Registration WHERE FK_Course_ID = v_course AND Student_Name_English = v_name
                 AND Mobile_No = v_mobile AND DOB = v_dob) THEN
    SELECT CONCAT('Form already submitted, Form No. ', (SELECT MAX(Form_No) FROM tbl_Registration WHERE FK_Course_ID = v_course
                  AND Student_Name_English = v_name AND Mobile_No = v_mobile AND DOB = v_dob)) AS msg, '' AS PK_Registration_ID;
  ELSE
    INSERT INTO tbl_Registration (Enrollment_No, Course_Type, FK_Course_ID, Course_Code, Course_Name, Year_Part, Student_Type,
      Student_Name_English, Student_Name_Hindi, Father_Name_English, Father_Name_Hindi, Mother_Name_English, Mother_Name_Hindi,
      College_Code, College_Name, DOB, Gender, Category, Sub_Category, Mobile_No, Email_ID, Medium, House_No, Street_Village,
      Post_Office, District_City, State, PinCode, Student_Photo, Student_Signature, Practical_Carry, Religion, Aadhar_No,
      Tehsil_Code, Tehsil, PH, Phy_HandiPerc, PhCertificate, Created_IP_Details, Payment_Mode,
      EXAM_FEE, P_DUE_FEE, PRAC_FEE, P_PRAC_TR_FEE, ENROLL_FEE, ELIG_FEE, SPORT_FEE, DEVP_FEE, Late_Fee,
      Ordnance_Type, Exam_Type, Last_RollNo, Comp_Mark_1, Comp_Mark_2, Comp_Mark_3, marksheet1, marksheet2, marksheet3, marksheet4)
    SELECT t.Enrollment_No, t.Course_Type, v_course, t.Course_Code, t.Course_Name, t.Year_Part, t.Student_Type,
      t.Student_Name_English, t.Student_Name_Hindi, t.Father_Name_English, t.Father_Name_Hindi, t.Mother_Name_English, t.Mother_Name_Hindi,
      t.College_Code, t.College_Name, v_dob, t.Gender, t.Category, t.Sub_Category, t.Mobile_No, t.Email_ID, t.Medium, t.House_No,
      t.Street_Village, t.Post_Office, t.District_City, t.State, t.PinCode, t.Student_Photo, t.Student_Signature, t.Practical_Carry,
      t.Religion, t.Aadhar_No, t.Tehsil_Code, t.Tehsil, t.PH, t.Phy_HandiPerc, t.PhCertificate, t.Created_IP_Details, t.payment_mode,
      IFNULL(t.EXAM_FEE, 0), IFNULL(t.P_DUE_FEE, 0), IFNULL(t.PRAC_FEE, 0), IFNULL(t.P_PRAC_TR_FEE, 0), IFNULL(t.ENROLL_FEE, 0),
      IFNULL(t.ELIG_FEE, 0), IFNULL(t.SPORT_FEE, 0), IFNULL(t.DEVP_FEE, 0),
      IFNULL((SELECT MAX(o.Late_Fee) FROM tbl_Open_Form o JOIN tbl_Course c ON c.Course_Code = o.Course_Code
              WHERE c.PK_Course_ID = v_course AND CURDATE() > o.Late_Fee_Date AND CURDATE() <= o.End_Date), 0),
      p_Ordnance_Type, p_Exam_Type, p_Last_RollNo, p_Comp_Mark_1, p_Comp_Mark_2, p_Comp_Mark_3, p_marksheet1, p_marksheet2,
      p_marksheet3, p_marksheet4
    FROM JSON_TABLE(p_Student_Details, '$[0]' COLUMNS (
      Enrollment_No VARCHAR(30) PATH '$.Enrollment_No', Course_Type VARCHAR(20) PATH '$.Course_Type',
      Course_Code VARCHAR(20) PATH '$.Course_Code', Course_Name VARCHAR(100) PATH '$.Course_Name',
      Year_Part VARCHAR(100) PATH '$.Year_Part', Student_Type VARCHAR(30) PATH '$.Student_Type',
      Student_Name_English VARCHAR(100) PATH '$.Student_Name_English', Student_Name_Hindi VARCHAR(100) PATH '$.Student_Name_Hindi',
      Father_Name_English VARCHAR(100) PATH '$.Father_Name_English', Father_Name_Hindi VARCHAR(100) PATH '$.Father_Name_Hindi',
      Mother_Name_English VARCHAR(100) PATH '$.Mother_Name_English', Mother_Name_Hindi VARCHAR(100) PATH '$.Mother_Name_Hindi',
      College_Code VARCHAR(20) PATH '$.College_Code', College_Name VARCHAR(200) PATH '$.College_Name',
      Gender VARCHAR(20) PATH '$.Gender', Category VARCHAR(20) PATH '$.Category', Sub_Category VARCHAR(50) PATH '$.Sub_Category',
      Mobile_No VARCHAR(15) PATH '$.Mobile_No', Email_ID VARCHAR(100) PATH '$.Email_ID', Medium VARCHAR(20) PATH '$.Medium',
      House_No VARCHAR(100) PATH '$.House_No', Street_Village VARCHAR(100) PATH '$.Street_Village',
      Post_Office VARCHAR(100) PATH '$.Post_Office', District_City VARCHAR(100) PATH '$.District_City',
      State VARCHAR(100) PATH '$.State', PinCode VARCHAR(10) PATH '$.PinCode',
      Student_Photo MEDIUMTEXT PATH '$.Student_Photo', Student_Signature MEDIUMTEXT PATH '$.Student_Signature',
      Practical_Carry VARCHAR(20) PATH '$.Practical_Carry', Religion VARCHAR(30) PATH '$.Religion',
      Aadhar_No VARCHAR(20) PATH '$.Aadhar_No', Tehsil_Code VARCHAR(20) PATH '$.Tehsil_Code', Tehsil VARCHAR(100) PATH '$.Tehsil',
      PH VARCHAR(10) PATH '$.PH', Phy_HandiPerc VARCHAR(10) PATH '$.Phy_HandiPerc', PhCertificate MEDIUMTEXT PATH '$.PhCertificate',
      Created_IP_Details VARCHAR(60) PATH '$.Created_IP_Details', payment_mode VARCHAR(20) PATH '$.payment_mode',
      EXAM_FEE DECIMAL(10,2) PATH '$.EXAM_FEE' NULL ON ERROR, P_DUE_FEE DECIMAL(10,2) PATH '$.P_DUE_FEE' NULL ON ERROR,
      PRAC_FEE DECIMAL(10,2) PATH '$.PRAC_FEE' NULL ON ERROR, P_PRAC_TR_FEE DECIMAL(10,2) PATH '$.P_PRAC_TR_FEE' NULL ON ERROR,
      ENROLL_FEE DECIMAL(10,2) PATH '$.ENROLL_FEE' NULL ON ERROR, ELIG_FEE DECIMAL(10,2) PATH '$.ELIG_FEE' NULL ON ERROR,
      SPORT_FEE DECIMAL(10,2) PATH '$.SPORT_FEE' NULL ON ERROR, DEVP_FEE DECIMAL(10,2) PATH '$.DEVP_FEE' NULL ON ERROR)) t;
    SET v_id = LAST_INSERT_ID();
    UPDATE tbl_Registration SET Form_No = CAST(1000000 + v_id AS CHAR),
      Form_Reference_No = CONCAT('RN', YEAR(CURDATE()), LPAD(v_id, 6, '0')) WHERE PK_Registration_ID = v_id;
    INSERT INTO tbl_Registration_Paper (FK_Registration_ID, FK_Paper_ID, P_Type, Created_IP_Details)
    SELECT v_id, j.FK_Paper_ID, j.P_Type, j.Created_IP_Details FROM JSON_TABLE(p_Subject_Paper_Details, '$[*]' COLUMNS (
      FK_Paper_ID INT PATH '$.FK_Paper_ID', P_Type VARCHAR(20) PATH '$.P_Type', Created_IP_Details VARCHAR(60) PATH '$.Created_IP_Details')) j;
    INSERT INTO tbl_PreQualification (FK_Registration_ID, Exam_Name, Board_Name, PassingYear, Subject, ObtMarks, MaxMarks, Rollno,
      SubjectName, Result_Status)
    SELECT v_id, j.Exam_Name, j.Board_Name, j.PassingYear, j.Subject, j.ObtMarks, j.MaxMarks, j.Rollno, j.SubjectName, j.Result_Status
    FROM JSON_TABLE(p_PreQualification_Details, '$[*]' COLUMNS (
      Exam_Name VARCHAR(100) PATH '$.Exam_Name', Board_Name VARCHAR(200) PATH '$.Board_Name', PassingYear VARCHAR(10) PATH '$.PassingYear',
      Subject VARCHAR(200) PATH '$.Subject', ObtMarks VARCHAR(10) PATH '$.ObtMarks', MaxMarks VARCHAR(10) PATH '$.MaxMarks',
      Rollno VARCHAR(30) PATH '$.Rollno', SubjectName VARCHAR(200) PATH '$.SubjectName', Result_Status VARCHAR(30) PATH '$.Result_Status')) j
    WHERE IFNULL(j.Exam_Name, '') <> '';
    SELECT '' AS msg, CAST(v_id AS CHAR) AS PK_Registration_ID, Form_No, Form_Reference_No
    FROM tbl_Registration WHERE PK_Registration_ID = v_id;
  END IF;
END //

-- A supplementary candidate by roll number: the latest registration holding it.
CREATE OR REPLACE PROCEDURE GetSuppRollNo(IN p_Roll_No VARCHAR(20))
BEGIN
  SELECT PK_Registration_ID, Roll_No, Enrollment_No, Student_Name_English, Father_Name_English, FK_Course_ID, Year_Part, College_Name
  FROM tbl_Registration WHERE Roll_No = p_Roll_No AND IFNULL(p_Roll_No, '') <> '' ORDER BY PK_Registration_ID DESC LIMIT 1;
END //

-- ============================== Payment ==============================

CREATE OR REPLACE PROCEDURE Get_Student_Data_ID(IN p_Registration_ID INT)
BEGIN
  SELECT PK_Registration_ID, Form_No, Form_Reference_No, Year_Part, Student_Name_English, Father_Name_English, Student_Type,
         Student_Type AS Student_Types, Mobile_No, Email_ID, Sub_Category, EXAM_FEE, P_DUE_FEE, PRAC_FEE, P_PRAC_TR_FEE, ENROLL_FEE,
         ELIG_FEE, SPORT_FEE, DEVP_FEE, Late_Fee,
         EXAM_FEE + P_DUE_FEE + PRAC_FEE + P_PRAC_TR_FEE + ENROLL_FEE + ELIG_FEE + SPORT_FEE + DEVP_FEE + Late_Fee AS Total_Fee,
         IFNULL(Bank_Ref_No, '') AS BankReferenceNo, DATE_FORMAT(CURDATE(), '%d-%m-%Y') AS date
  FROM tbl_Registration WHERE PK_Registration_ID = p_Registration_ID;
END //

-- The registration's bank reference number for the payment mode chosen (one per mode), until it is paid.
CREATE OR REPLACE PROCEDURE UpdateBankRefNo(IN p_Form_No VARCHAR(100), IN p_BankReferenceNo VARCHAR(100), IN p_Payment_Mode VARCHAR(100))
BEGIN
  UPDATE tbl_Registration
  SET Bank_Ref_No = CONCAT(CASE p_Payment_Mode WHEN 'Emitra' THEN 'EM' WHEN 'Payment Gateway RPP' THEN 'RP' ELSE 'IC' END, Form_No),
      Payment_Mode = p_Payment_Mode
  WHERE Form_No = p_Form_No AND IFNULL(TransactionID, '') = '';
  SELECT Bank_Ref_No AS BankReferenceNo FROM tbl_Registration WHERE Form_No = p_Form_No;
END //

-- Marks the registration holding a bank reference paid, then returns its form number and print page.
CREATE OR REPLACE PROCEDURE Mark_Paid(IN p_Action VARCHAR(100), IN p_Bank_Ref_No VARCHAR(100), IN p_TransactionID VARCHAR(100),
  IN p_Amount VARCHAR(100), IN p_Status VARCHAR(100), IN p_Message VARCHAR(200), IN p_Paid BOOLEAN, IN p_Details LONGTEXT)
BEGIN
  INSERT INTO tbl_Transaction (Action, Bank_Ref_No, Form_No, TransactionID, Amount, Status, Response_Message, Details)
  VALUES (p_Action, p_Bank_Ref_No, (SELECT MAX(Form_No) FROM tbl_Registration WHERE Bank_Ref_No = p_Bank_Ref_No),
          p_TransactionID, p_Amount, p_Status, p_Message, p_Details);
  IF p_Paid THEN
    UPDATE tbl_Registration SET TransactionID = p_TransactionID, Payment_Status = p_Status, TransactionDate = NOW()
    WHERE Bank_Ref_No = p_Bank_Ref_No AND IFNULL(TransactionID, '') = '';
  END IF;
  SELECT IF(p_Paid, '1', '0') AS Result, Form_No FROM tbl_Registration WHERE Bank_Ref_No = p_Bank_Ref_No;
  SELECT c.RPAGE FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Bank_Ref_No = p_Bank_Ref_No;
END //

-- e-Mitra back-to-back answer (and its verification): the reference is REQUESTID.
CREATE OR REPLACE PROCEDURE insert_Transaction(IN p_TRANSACTIONID VARCHAR(100), IN p_TRANSAMT VARCHAR(100), IN p_REQUESTID VARCHAR(100),
  IN p_TRANSACTIONSTATUSCODE VARCHAR(100), IN p_RECEIPTNO VARCHAR(100), IN p_REMAININGWALLET VARCHAR(100), IN p_PAIDAMOUNT VARCHAR(100),
  IN p_EMITRATIMESTAMP VARCHAR(100), IN p_TRANSACTIONSTATUS VARCHAR(100), IN p_MSG VARCHAR(200), IN p_SSOTOKEN VARCHAR(100),
  IN p_CHECKSUM VARCHAR(100), IN p_IP VARCHAR(100), IN p_EncryptedResponse LONGTEXT, IN p_Response LONGTEXT, IN p_Request LONGTEXT)
BEGIN
  CALL Mark_Paid('insert_Transaction', p_REQUESTID, p_TRANSACTIONID, p_TRANSAMT, p_TRANSACTIONSTATUS, p_MSG,
    p_TRANSACTIONSTATUS = 'SUCCESS' AND IFNULL(p_TRANSACTIONID, '0') NOT IN ('', '0'),
    JSON_OBJECT('TRANSACTIONSTATUSCODE', p_TRANSACTIONSTATUSCODE, 'RECEIPTNO', p_RECEIPTNO, 'REMAININGWALLET', p_REMAININGWALLET,
      'PAIDAMOUNT', p_PAIDAMOUNT, 'EMITRATIMESTAMP', p_EMITRATIMESTAMP, 'SSOTOKEN', p_SSOTOKEN, 'CHECKSUM', p_CHECKSUM, 'IP', p_IP,
      'EncryptedResponse', p_EncryptedResponse, 'Response', p_Response, 'Request', p_Request));
END //

-- e-Mitra RPP answer (and its verification): the reference is PRN.
CREATE OR REPLACE PROCEDURE insert_Transaction_Paymentgatway(IN p_ENCDATA LONGTEXT, IN p_Response LONGTEXT, IN p_Blank VARCHAR(10),
  IN p_MERCHANTCODE VARCHAR(100), IN p_REQTIMESTAMP VARCHAR(100), IN p_PRN VARCHAR(100), IN p_AMOUNT VARCHAR(100), IN p_PAIDAMOUNT VARCHAR(100),
  IN p_SERVICEID VARCHAR(100), IN p_TRANSACTIONID VARCHAR(100), IN p_RECEIPTNO VARCHAR(100), IN p_EMITRATIMESTAMP VARCHAR(100),
  IN p_STATUS VARCHAR(100), IN p_PAYMENTMODE VARCHAR(100), IN p_PAYMENTMODEBID VARCHAR(100), IN p_PAYMENTMODETIMESTAMP VARCHAR(100),
  IN p_RESPONSECODE VARCHAR(100), IN p_RESPONSEMESSAGE VARCHAR(200), IN p_UDF1 VARCHAR(100), IN p_UDF2 VARCHAR(100), IN p_CHECKSUM VARCHAR(100))
BEGIN
  CALL Mark_Paid('insert_Transaction_Paymentgatway', p_PRN, p_TRANSACTIONID, p_PAIDAMOUNT, p_STATUS, p_RESPONSEMESSAGE,
    p_STATUS = 'SUCCESS' AND IFNULL(p_TRANSACTIONID, '0') NOT IN ('', '0'),
    JSON_OBJECT('ENCDATA', p_ENCDATA, 'Response', p_Response, 'MERCHANTCODE', p_MERCHANTCODE, 'REQTIMESTAMP', p_REQTIMESTAMP,
      'AMOUNT', p_AMOUNT, 'SERVICEID', p_SERVICEID, 'RECEIPTNO', p_RECEIPTNO, 'EMITRATIMESTAMP', p_EMITRATIMESTAMP,
      'PAYMENTMODE', p_PAYMENTMODE, 'PAYMENTMODEBID', p_PAYMENTMODEBID, 'PAYMENTMODETIMESTAMP', p_PAYMENTMODETIMESTAMP,
      'RESPONSECODE', p_RESPONSECODE, 'UDF1', p_UDF1, 'UDF2', p_UDF2, 'CHECKSUM', p_CHECKSUM));
END //

-- Eazypay's answer for an exam form (Action Insert_Transaction_ICICI) or its verification (Verification_Transaction_ICICI).
CREATE OR REPLACE PROCEDURE Insert_Transaction_ICICI(IN p_Action VARCHAR(100), IN p_ResponseCode VARCHAR(100), IN p_UniqueRefNumber VARCHAR(100),
  IN p_TransactionAmount VARCHAR(100), IN p_TotalAmount VARCHAR(100), IN p_TransactionDate VARCHAR(100), IN p_PaymentMode VARCHAR(100),
  IN p_ReferenceNo VARCHAR(100), IN p_Details LONGTEXT)
BEGIN
  CALL Mark_Paid(p_Action, p_ReferenceNo, p_UniqueRefNumber, p_TotalAmount, p_ResponseCode, p_ResponseCode,
    p_ResponseCode = 'E000' AND IFNULL(p_UniqueRefNumber, '') <> '', p_Details);
END //

-- Eazypay's answer for the other fees (re-evaluation, special practical, supplementary, recovery): the form is the optional fields' last.
CREATE OR REPLACE PROCEDURE Insert_Transaction_ICICI_EVAL(IN p_Action VARCHAR(100), IN p_ResponseCode VARCHAR(100), IN p_UniqueRefNumber VARCHAR(100),
  IN p_TransactionAmount VARCHAR(100), IN p_TotalAmount VARCHAR(100), IN p_TransactionDate VARCHAR(100), IN p_PaymentMode VARCHAR(100),
  IN p_ReferenceNo VARCHAR(100), IN p_Details LONGTEXT)
BEGIN
  INSERT INTO tbl_Transaction (Action, Bank_Ref_No, Form_No, TransactionID, Amount, Status, Response_Message, Details)
  VALUES (p_Action, p_ReferenceNo, SUBSTRING_INDEX(JSON_VALUE(p_Details, '$.optionalfields'), '|', -1), p_UniqueRefNumber,
          p_TotalAmount, p_ResponseCode, p_ResponseCode, p_Details);
  -- the re-evaluation pages read FormNo, the recovery page Form_No
  SELECT Form_No AS FormNo, Form_No, TransactionID AS TransactionId FROM tbl_Transaction WHERE PK_Transaction_ID = LAST_INSERT_ID();
END //

CREATE OR REPLACE PROCEDURE Insert_Transaction_ICICI_RECOVERY(IN p_Action VARCHAR(100), IN p_ResponseCode VARCHAR(100), IN p_UniqueRefNumber VARCHAR(100),
  IN p_TransactionAmount VARCHAR(100), IN p_TotalAmount VARCHAR(100), IN p_TransactionDate VARCHAR(100), IN p_PaymentMode VARCHAR(100),
  IN p_ReferenceNo VARCHAR(100), IN p_Details LONGTEXT)
BEGIN
  CALL Insert_Transaction_ICICI_EVAL(p_Action, p_ResponseCode, p_UniqueRefNumber, p_TransactionAmount, p_TotalAmount,
    p_TransactionDate, p_PaymentMode, p_ReferenceNo, p_Details);
END //

-- A registration by form number (and date of birth): its payment and print page.
CREATE OR REPLACE PROCEDURE CheckPaymentStatus(IN p_Form_No VARCHAR(100))
BEGIN
  SELECT r.Form_No, IFNULL(r.Bank_Ref_No, '') AS BankReferenceNo, IFNULL(r.TransactionID, '') AS TransactionID,
         IFNULL(r.Payment_Mode, '') AS Payment_Mode, r.Course_Code, r.FK_Course_ID, r.Student_Type, c.RPAGE
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Form_No = p_Form_No;
END //

CREATE OR REPLACE PROCEDURE Reprint_Form(IN p_Form_No VARCHAR(100), IN p_DOB VARCHAR(100))
BEGIN
  CALL CheckPaymentStatus((SELECT Form_No FROM tbl_Registration WHERE Form_No = p_Form_No AND DOB = STR_TO_DATE(p_DOB, '%d/%m/%Y')));
END //

CREATE OR REPLACE PROCEDURE Reprint_Form2020(IN p_Form_No VARCHAR(100), IN p_DOB VARCHAR(100))
BEGIN
  CALL Reprint_Form(p_Form_No, p_DOB);
END //

-- ============================== Printed forms ==============================

-- The student row every print page reads.
CREATE OR REPLACE PROCEDURE Print_Student(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT r.PK_Registration_ID, r.Form_No, r.FK_Course_ID, r.Student_Type, c.Year_Part, r.College_Code, r.College_Name,
         IFNULL(r.Roll_No, '') AS Roll_No, r.Student_Name_English, r.Student_Name_Hindi, r.Father_Name_English, r.Father_Name_Hindi,
         r.Mother_Name_English, r.Mother_Name_Hindi, r.Category AS Categorys, r.Sub_Category, r.Religion, r.Gender,
         DATE_FORMAT(r.DOB, '%d/%m/%Y') AS DOBS, r.Medium, r.Student_Photo, r.Student_Signature, r.Mobile_No, r.Email_ID, r.Aadhar_No,
         r.House_No, r.Street_Village, r.Post_Office, r.District_City, r.State, r.PinCode,
         IF(IFNULL(r.Enrollment_No, '') = '', 'NO', 'YES') AS Enrollment_Nos, IFNULL(r.Enrollment_No, '') AS Enrollment_No,
         IFNULL(r.Exam_Type, '') AS Paper_Modes, r.Payment_Mode, IFNULL(r.TransactionID, '') AS TransactionID,
         IFNULL(DATE_FORMAT(r.TransactionDate, '%d/%m/%Y'), '') AS TransactionDates, DATE_FORMAT(NOW(), '%d/%m/%Y') AS PrintDate,
         r.EXAM_FEE, r.Late_Fee, r.ENROLL_FEE, r.ELIG_FEE, r.DEVP_FEE, r.SPORT_FEE, r.P_DUE_FEE, r.PRAC_FEE, r.P_PRAC_TR_FEE,
         r.EXAM_FEE + r.P_DUE_FEE + r.PRAC_FEE + r.P_PRAC_TR_FEE + r.ENROLL_FEE + r.ELIG_FEE + r.SPORT_FEE + r.DEVP_FEE + r.Late_Fee AS TOTAL_FEE,
         IFNULL(r.Comp_Mark_1, '') AS Paper_Compile_I, IFNULL(r.Comp_Mark_2, '') AS Paper_Compile_II, IFNULL(r.Comp_Mark_3, '') AS Paper_Compile_III
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Form_No = p_Form_No;
  SELECT q.Exam_Name, q.Board_Name, q.PassingYear, q.Rollno, q.Subject, q.ObtMarks, q.MaxMarks, q.Result_Status
  FROM tbl_PreQualification q JOIN tbl_Registration r ON r.PK_Registration_ID = q.FK_Registration_ID
  WHERE r.Form_No = p_Form_No ORDER BY q.PK_PreQualification_ID;
END //

-- The papers stored at registration, by the grid they print in: 2 compulsory, 3 main, 4 due, 5 practical, 6 other.
CREATE OR REPLACE PROCEDURE Print_Papers(IN p_Form_No VARCHAR(20), IN p_Group INT)
BEGIN
  SELECT pp.Subject, pp.Paper_Code, pp.Paper_Name
  FROM tbl_Registration r JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID
  JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID
  WHERE r.Form_No = p_Form_No AND (p_Group = CASE WHEN pp.Paper_Type = 'COMPULSORY' THEN 2 WHEN rp.P_Type = 'D' THEN 4
    WHEN pp.Paper_Type = 'PRACTICAL' THEN 5 WHEN rp.P_Type = 'M' THEN 3 ELSE 6 END
    -- the UG print pages bind tables 4 and 5 only for their two course groups: for other courses table 3 holds them too
    OR p_Group = 3 AND pp.Paper_Type <> 'COMPULSORY'
      AND r.FK_Course_ID NOT IN (2, 3, 8, 9, 21, 22, 24, 25, 146, 147, 148, 150, 151, 152, 154, 155, 255))
  ORDER BY pp.Subject, pp.Paper_Code;
END //

CREATE OR REPLACE PROCEDURE Get_Student_Data_APPID_UG(IN p_Form_No VARCHAR(20))
BEGIN
  CALL Print_Student(p_Form_No);
  CALL Print_Papers(p_Form_No, 2);
  CALL Print_Papers(p_Form_No, 3);
  CALL Print_Papers(p_Form_No, 4);
  CALL Print_Papers(p_Form_No, 5);
  CALL Print_Papers(p_Form_No, 6);
  SELECT c.Year_Part_No FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Form_No = p_Form_No;
  -- practical papers, charged to non-collegiate students
  SELECT COUNT(*) AS count FROM tbl_Registration r JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID
  JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID WHERE r.Form_No = p_Form_No AND pp.Paper_Type = 'PRACTICAL';
END //

CREATE OR REPLACE PROCEDURE Get_Student_Data_APPID_UG_2020(IN p_Form_No VARCHAR(20))
BEGIN
  CALL Get_Student_Data_APPID_UG(p_Form_No);
END //

CREATE OR REPLACE PROCEDURE GetDetail(IN p_Form_No VARCHAR(20))
BEGIN
  CALL Get_Student_Data_APPID_UG(p_Form_No);
END //

-- PG: the year's papers, then the due papers of the year before.
CREATE OR REPLACE PROCEDURE Get_Student_Data_APPID_PG(IN p_Form_No VARCHAR(20))
BEGIN
  CALL Print_Student(p_Form_No);
  SELECT pp.Subject, pp.Paper_Code, pp.Paper_Name
  FROM tbl_Registration r JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID
  JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID WHERE r.Form_No = p_Form_No AND IFNULL(rp.P_Type, '') <> 'D'
  ORDER BY pp.Subject, pp.Paper_Code;
  CALL Print_Papers(p_Form_No, 4);
  SELECT c.Year_Part_No FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Form_No = p_Form_No;
END //

-- ============================== Admit cards ==============================

-- The admit card of a registration: the student, course, roll number, centre and verification; then its papers.
CREATE OR REPLACE PROCEDURE Admit_Card(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT r.Form_No, IFNULL(r.Roll_No, '') AS Roll_No, IFNULL(r.Enrollment_No, '') AS Enrollment_No, r.Student_Name_English,
         r.Father_Name_English, r.Mother_Name_English, c.Year_Part, r.Student_Type, r.College_Name,
         IFNULL(cl.Exam_Centre, cl.College_Name) AS Exam_Centre, r.Vcode, IFNULL(r.College_Verify_Status, 'NOT VERIFIED') AS col_ver_status,
         r.College_Verify_Status, r.FK_Course_ID, r.PK_Registration_ID
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID LEFT JOIN tbl_College cl ON cl.College_Code = r.College_Code
  WHERE r.Form_No = p_Form_No;
  SELECT pp.Subject, pp.Paper_Code, pp.Paper_Name FROM tbl_Registration r
  JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID
  WHERE r.Form_No = p_Form_No ORDER BY pp.Paper_Type, pp.Subject, pp.Paper_Code;
END //

CREATE OR REPLACE PROCEDURE BALLB_Admitcard_Brararel(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //
CREATE OR REPLACE PROCEDURE LLMLLB_Admitcard_Brararel(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //
CREATE OR REPLACE PROCEDURE SEM_Admitcard_Brararel(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //
CREATE OR REPLACE PROCEDURE UG_Admitcard(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //
CREATE OR REPLACE PROCEDURE UG_Admitcard_SUPP(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //
CREATE OR REPLACE PROCEDURE GetDetail_Part_I(IN p_Form_No VARCHAR(20)) BEGIN CALL Admit_Card(p_Form_No); END //

-- Part I admit card papers: compulsory, then the subjects'.
CREATE OR REPLACE PROCEDURE GetPaper_Detail_Part_I(IN p_Registration_ID INT)
BEGIN
  CALL provisionalqualification(p_Registration_ID);
END //

-- Registrations of a course (its year part name): in all, by student type, by college, and the regular count by college.
CREATE OR REPLACE PROCEDURE GetRegularCount(IN p_Course VARCHAR(100))
BEGIN
  SELECT COUNT(*) AS Total FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE c.Year_Part = p_Course;
  SELECT r.Student_Type, COUNT(*) AS Total FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE c.Year_Part = p_Course GROUP BY r.Student_Type ORDER BY r.Student_Type;
  SELECT r.College_Code, r.College_Name, COUNT(*) AS Total FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE c.Year_Part = p_Course GROUP BY r.College_Code, r.College_Name ORDER BY r.College_Code;
  SELECT r.College_Code, r.College_Name, SUM(r.Student_Type = 'REGULAR') AS Regular, COUNT(*) AS Total
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE c.Year_Part = p_Course GROUP BY r.College_Code, r.College_Name ORDER BY r.College_Code;
END //

-- ============================== Search and reprint ==============================

-- Registrations matching the student's name, father's name, mobile number and date of birth (dd/mm/yyyy).
CREATE OR REPLACE PROCEDURE Search_Ref_Number(IN p_Name VARCHAR(100), IN p_Father_Name VARCHAR(100), IN p_Mobile_No VARCHAR(15),
  IN p_DOB VARCHAR(20))
BEGIN
  SELECT r.Form_No, r.Form_Reference_No, r.Student_Name_English, r.Father_Name_English, c.Year_Part
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE r.Student_Name_English = p_Name AND r.Father_Name_English = p_Father_Name AND r.Mobile_No = p_Mobile_No
    AND r.DOB = STR_TO_DATE(p_DOB, '%d/%m/%Y')
  ORDER BY r.PK_Registration_ID;
END //

CREATE OR REPLACE PROCEDURE Search_Ref_Number2020(IN p_Name VARCHAR(100), IN p_Father_Name VARCHAR(100), IN p_Mobile_No VARCHAR(15),
  IN p_DOB VARCHAR(20))
BEGIN
  CALL Search_Ref_Number(p_Name, p_Father_Name, p_Mobile_No, p_DOB);
END //

-- A form number's print page.
CREATE OR REPLACE PROCEDURE searchbyform(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT r.Form_No, c.RPAGE FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID WHERE r.Form_No = p_Form_No;
END //

CREATE OR REPLACE PROCEDURE searchbyform2020(IN p_Form_No VARCHAR(20))
BEGIN
  CALL searchbyform(p_Form_No);
END //

CREATE OR REPLACE PROCEDURE getotp2020()
BEGIN
  SELECT Mobile_No, OTP, Purpose, DATE_FORMAT(Sent_Date, '%d/%m/%Y %H:%i') AS Sent_Date FROM tbl_OTP ORDER BY Sent_Date DESC, PK_OTP_ID DESC;
END //

-- ============================== Discrepancy reports ==============================

CREATE OR REPLACE PROCEDURE bindYearPart()
BEGIN
  SELECT PK_Course_ID AS Fk_Course_Id, Year_Part FROM tbl_Course ORDER BY Course_Type DESC, Course_Code, Year_Part_No;
END //

-- Year parts that have compulsory papers.
CREATE OR REPLACE PROCEDURE bindComYearPart()
BEGIN
  SELECT c.PK_Course_ID AS Fk_Course_Id, c.Year_Part FROM tbl_Course c
  WHERE EXISTS (SELECT 1 FROM tbl_Paper p WHERE p.FK_Course_ID = c.PK_Course_ID AND p.Paper_Type = 'COMPULSORY')
  ORDER BY c.Course_Type DESC, c.Course_Code, c.Year_Part_No;
END //

-- The first year parts, which fresh forms are for.
CREATE OR REPLACE PROCEDURE bindYearPartForFreshForm()
BEGIN
  SELECT PK_Course_ID AS Fk_Course_Id, Year_Part FROM tbl_Course WHERE Year_Part_No = 1 ORDER BY Course_Type DESC, Course_Code;
END //

-- Students of a year part whose number of subjects differs from the year part's Subject_Count.
CREATE OR REPLACE PROCEDURE Subject_Discrepancy(IN p_Year_Part VARCHAR(100))
BEGIN
  SELECT r.Form_No, IFNULL(r.Roll_No, '') AS Roll_No, r.Student_Name_English, r.Father_Name_English, r.Student_Type, r.College_Name,
         COUNT(DISTINCT pp.Subject_Code) AS Subjects, c.Subject_Count AS Required_Subjects
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  LEFT JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID AND IFNULL(rp.P_Type, '') <> 'D'
  LEFT JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID AND pp.FK_Course_ID = r.FK_Course_ID AND pp.Paper_Type <> 'COMPULSORY'
  WHERE c.Year_Part = p_Year_Part
  GROUP BY r.PK_Registration_ID HAVING Subjects <> Required_Subjects ORDER BY r.Form_No;
END //

CREATE OR REPLACE PROCEDURE BindCourseForDescripancy(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE BindCourseDescr_BA_III(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE Bind_BSC_BED(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE Bind_BSC_BED_II(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE Bind_BSC_BED_III(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE Bind_MSC_PREVIOUS_ZOOLOGY(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //
CREATE OR REPLACE PROCEDURE BA_HONS_POL_SCIENCE_PART_I(IN p_Year_Part VARCHAR(100)) BEGIN CALL Subject_Discrepancy(p_Year_Part); END //

-- Students of a year part (its id) whose main papers, due papers aside, number other than its Main_Paper_Count.
CREATE OR REPLACE PROCEDURE MainPaper_Discrepancy(IN p_Course_ID INT)
BEGIN
  SELECT r.Form_No, IFNULL(r.Roll_No, '') AS Roll_No, r.Student_Name_English, r.Father_Name_English, r.Student_Type, r.College_Name,
         COUNT(pp.PK_Paper_ID) AS Main_Papers, c.Main_Paper_Count AS Required_Papers
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  LEFT JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID AND IFNULL(rp.P_Type, '') <> 'D'
  LEFT JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID AND pp.FK_Course_ID = r.FK_Course_ID AND pp.Paper_Type = 'MAIN'
  WHERE r.FK_Course_ID = p_Course_ID
  GROUP BY r.PK_Registration_ID HAVING Main_Papers <> Required_Papers ORDER BY r.Form_No;
END //

-- Students of a type and year part missing a compulsory paper of it, with the papers missing.
CREATE OR REPLACE PROCEDURE Compulsory_Discrepancy(IN p_Course_ID INT, IN p_Student_Type VARCHAR(30))
BEGIN
  SELECT r.Form_No, IFNULL(r.Roll_No, '') AS Roll_No, r.Student_Name_English, r.Father_Name_English, r.College_Name,
         GROUP_CONCAT(p.Paper_Code ORDER BY p.Paper_Code) AS Missing_Papers
  FROM tbl_Registration r JOIN tbl_Paper p ON p.FK_Course_ID = r.FK_Course_ID AND p.Paper_Type = 'COMPULSORY'
  WHERE r.FK_Course_ID = p_Course_ID AND r.Student_Type = p_Student_Type
    AND NOT EXISTS (SELECT 1 FROM tbl_Registration_Paper rp WHERE rp.FK_Registration_ID = r.PK_Registration_ID AND rp.FK_Paper_ID = p.PK_Paper_ID)
  GROUP BY r.PK_Registration_ID ORDER BY r.Form_No;
END //

CREATE OR REPLACE PROCEDURE ComPaper_Discrepancy(IN p_Course_ID INT) BEGIN CALL Compulsory_Discrepancy(p_Course_ID, 'REGULAR'); END //
CREATE OR REPLACE PROCEDURE NC_ComPaper_Discrepancy(IN p_Course_ID INT) BEGIN CALL Compulsory_Discrepancy(p_Course_ID, 'NON-COLLEGIATE'); END //

-- The papers a student of the year part registers: its compulsory papers and its main papers.
CREATE OR REPLACE PROCEDURE bindPaperCount(IN p_Year_Part VARCHAR(100))
BEGIN
  SELECT IFNULL(MAX(c.Main_Paper_Count + (SELECT COUNT(*) FROM tbl_Paper p WHERE p.FK_Course_ID = c.PK_Course_ID AND p.Paper_Type = 'COMPULSORY')), 0)
         AS PaperCount
  FROM tbl_Course c WHERE c.Year_Part = p_Year_Part;
END //

-- Students of a year part whose main and compulsory papers, due papers aside, number other than the year part's paper count.
CREATE OR REPLACE PROCEDURE Paper_Discrepancy(IN p_Year_Part VARCHAR(100), IN p_Course_Type VARCHAR(20))
BEGIN
  SELECT r.Form_No, IFNULL(r.Roll_No, '') AS Roll_No, r.Student_Name_English, r.Father_Name_English, r.Student_Type, r.College_Name,
         COUNT(pp.PK_Paper_ID) AS Papers,
         c.Main_Paper_Count + (SELECT COUNT(*) FROM tbl_Paper p WHERE p.FK_Course_ID = c.PK_Course_ID AND p.Paper_Type = 'COMPULSORY') AS Required_Papers
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  LEFT JOIN tbl_Registration_Paper rp ON rp.FK_Registration_ID = r.PK_Registration_ID AND IFNULL(rp.P_Type, '') <> 'D'
  LEFT JOIN tbl_Paper pp ON pp.PK_Paper_ID = rp.FK_Paper_ID AND pp.FK_Course_ID = r.FK_Course_ID AND pp.Paper_Type IN ('MAIN', 'COMPULSORY')
  WHERE c.Year_Part = p_Year_Part AND c.Course_Type = p_Course_Type
  GROUP BY r.PK_Registration_ID HAVING Papers <> Required_Papers ORDER BY r.Form_No;
END //

CREATE OR REPLACE PROCEDURE Bind_Ug_Paper(IN p_Year_Part VARCHAR(100)) BEGIN CALL Paper_Discrepancy(p_Year_Part, 'UG'); END //
CREATE OR REPLACE PROCEDURE Bind_MSc_Previous_Zoology_Paper(IN p_Year_Part VARCHAR(100)) BEGIN CALL Paper_Discrepancy(p_Year_Part, 'PG'); END //

-- Fresh forms (registered through the fresh page) of a year part and student type.
CREATE OR REPLACE PROCEDURE bindfreshfordetail(IN p_Year_Part VARCHAR(100), IN p_Student_Type VARCHAR(30))
BEGIN
  SELECT r.Form_No, r.Form_Reference_No, r.Student_Name_English, r.Father_Name_English, r.College_Name, r.Mobile_No,
         IF(IFNULL(r.TransactionID, '') = '', 'UNPAID', 'PAID') AS Fee_Status
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  WHERE c.Year_Part = p_Year_Part AND r.Student_Type = p_Student_Type AND r.Ordnance_Type = 'FRESH' ORDER BY r.Form_No;
END //

-- ============================== Count reports ==============================

-- Registrations counted by college (0), by student type (1), by year part (2) and by college and year part (3).
CREATE OR REPLACE PROCEDURE CountCollegeStudentType()
BEGIN
  SELECT College_Code, College_Name, COUNT(*) AS Total FROM tbl_Registration GROUP BY College_Code, College_Name ORDER BY College_Code;
  SELECT Student_Type, COUNT(*) AS Total FROM tbl_Registration GROUP BY Student_Type ORDER BY Student_Type;
  SELECT c.Year_Part, SUM(r.Student_Type = 'REGULAR') AS Regular, SUM(r.Student_Type = 'NON-COLLEGIATE') AS Non_Collegiate,
         SUM(r.Student_Type = 'EX-STUDENT') AS Ex_Student, COUNT(*) AS Total
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  GROUP BY c.PK_Course_ID, c.Year_Part ORDER BY c.Course_Type DESC, c.Course_Code, c.Year_Part_No;
  SELECT r.College_Code, r.College_Name, c.Year_Part, SUM(r.Student_Type = 'REGULAR') AS Regular,
         SUM(r.Student_Type = 'NON-COLLEGIATE') AS Non_Collegiate, SUM(r.Student_Type = 'EX-STUDENT') AS Ex_Student, COUNT(*) AS Total
  FROM tbl_Registration r JOIN tbl_Course c ON c.PK_Course_ID = r.FK_Course_ID
  GROUP BY r.College_Code, r.College_Name, c.PK_Course_ID, c.Year_Part ORDER BY r.College_Code, c.Course_Type DESC, c.Course_Code, c.Year_Part_No;
END //

CREATE OR REPLACE PROCEDURE CountCollegeStudentType2021()
BEGIN
  CALL CountCollegeStudentType();
END //

-- ============================== Degree correction ==============================

CREATE OR REPLACE PROCEDURE getdegreeCorrlogin2018_19(IN p_Roll_No VARCHAR(20))
BEGIN
  SELECT Roll_No AS ROLLNO FROM tbl_Degree WHERE Exam_Session = '2018-19' AND Roll_No = p_Roll_No;
END //

CREATE OR REPLACE PROCEDURE getdegreeCorrectionlogin(IN p_Roll_No VARCHAR(20))
BEGIN
  SELECT Roll_No FROM tbl_Degree WHERE Exam_Session = '2019-20' AND Roll_No = p_Roll_No;
END //

CREATE OR REPLACE PROCEDURE viewdegdetail_2018_19(IN p_Roll_No VARCHAR(20))
BEGIN
  SELECT Roll_No AS RollNo, Enrollment_No AS ENROLLNO, Year_Part, Student_Name_Hindi, Student_Name_English AS NAME, Division AS `div`
  FROM tbl_Degree WHERE Exam_Session = '2018-19' AND Roll_No = p_Roll_No;
END //

CREATE OR REPLACE PROCEDURE viewdegreedetail(IN p_Roll_No VARCHAR(20))
BEGIN
  SELECT Roll_No, Enrollment_No, Year_Part, Student_Name_Hindi, Student_Name_English AS SName, Division AS ndiv
  FROM tbl_Degree WHERE Exam_Session = '2019-20' AND Roll_No = p_Roll_No;
END //

-- Stores a graduate's correction request: status, remark and the corrected names.
CREATE OR REPLACE PROCEDURE Degree_Correction(IN p_Session VARCHAR(10), IN p_Roll_No VARCHAR(20), IN p_Status VARCHAR(30),
  IN p_Remark VARCHAR(500), IN p_Name_English VARCHAR(100), IN p_Name_Hindi VARCHAR(100))
BEGIN
  UPDATE tbl_Degree SET Corr_Status = p_Status, Corr_Remark = p_Remark, Corrected_Name_English = p_Name_English,
    Corrected_Name_Hindi = p_Name_Hindi, Corr_Date = NOW()
  WHERE Exam_Session = p_Session AND Roll_No = p_Roll_No;
  SELECT ROW_COUNT() AS Updated;
END //

CREATE OR REPLACE PROCEDURE updatecorrsession2018_19(IN p_Roll_No VARCHAR(20), IN p_Status VARCHAR(30), IN p_Remark VARCHAR(500),
  IN p_Name_English VARCHAR(100), IN p_Name_Hindi VARCHAR(100))
BEGIN
  CALL Degree_Correction('2018-19', p_Roll_No, p_Status, p_Remark, p_Name_English, p_Name_Hindi);
END //

CREATE OR REPLACE PROCEDURE updatecorrection(IN p_Roll_No VARCHAR(20), IN p_Status VARCHAR(30), IN p_Remark VARCHAR(500),
  IN p_Name_English VARCHAR(100), IN p_Name_Hindi VARCHAR(100))
BEGIN
  CALL Degree_Correction('2019-20', p_Roll_No, p_Status, p_Remark, p_Name_English, p_Name_Hindi);
END //

-- ============================== Edit panel ==============================

CREATE OR REPLACE PROCEDURE Operator_Login(IN p_User_Name VARCHAR(50), IN p_Password VARCHAR(100))
BEGIN
  SELECT User_Name, Name FROM tbl_Operator WHERE User_Name = p_User_Name AND Password_Hash = SHA2(p_Password, 256);
END //

CREATE OR REPLACE PROCEDURE Search_Ref_No(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT Form_No, Student_Name_English, Student_Name_Hindi, Father_Name_English, Father_Name_Hindi, Mother_Name_English,
         Mother_Name_Hindi, DATE_FORMAT(DOB, '%d/%m/%Y') AS DOBS, Gender, Category, Sub_Category, Mobile_No, Email_ID, Religion, Medium,
         State, District_City, PinCode, House_No, Street_Village, Post_Office, IFNULL(Student_Photo, '') AS Student_Photo,
         IFNULL(Student_Signature, '') AS Student_Signature, Enrollment_No
  FROM tbl_Registration WHERE Form_No = p_Form_No;
END //

CREATE OR REPLACE PROCEDURE Search_Qual_Data(IN p_Form_No VARCHAR(20))
BEGIN
  SELECT q.PK_PreQualification_ID, q.Exam_Name, q.Board_Name, q.PassingYear, q.ObtMarks, q.MaxMarks,
         q.Percentage, q.Rollno, q.Result_Status
  FROM tbl_PreQualification q JOIN tbl_Registration r ON r.PK_Registration_ID = q.FK_Registration_ID
  WHERE r.Form_No = p_Form_No ORDER BY q.PK_PreQualification_ID;
END //

CREATE OR REPLACE PROCEDURE BindState()
BEGIN
  SELECT State_Name AS C_NAME FROM tbl_State ORDER BY State_Name;
END //

CREATE OR REPLACE PROCEDURE BindDistrict(IN p_State VARCHAR(100))
BEGIN
  SELECT District_Name AS C_Value FROM tbl_District WHERE State_Name = p_State ORDER BY District_Name;
END //

CREATE OR REPLACE PROCEDURE Udpate_Details(IN p_Form_No VARCHAR(20), IN p_Student_Name_English VARCHAR(100),
  IN p_Student_Name_Hindi VARCHAR(100), IN p_Father_Name_English VARCHAR(100), IN p_Father_Name_Hindi VARCHAR(100),
  IN p_Mother_Name_English VARCHAR(100), IN p_Mother_Name_Hindi VARCHAR(100), IN p_DOB VARCHAR(20), IN p_Gender VARCHAR(20),
  IN p_Category VARCHAR(20), IN p_Sub_Category VARCHAR(50), IN p_Mobile_No VARCHAR(15), IN p_Email_ID VARCHAR(100),
  IN p_Religion VARCHAR(30), IN p_Medium VARCHAR(20), IN p_State VARCHAR(100), IN p_District_City VARCHAR(100),
  IN p_PinCode VARCHAR(10), IN p_Student_Signature MEDIUMTEXT, IN p_House_No VARCHAR(100), IN p_Post_Office VARCHAR(100),
  IN p_Street_Village VARCHAR(100), IN p_Student_Photo MEDIUMTEXT, IN p_Updated_By VARCHAR(100), IN p_Enrollment_No VARCHAR(30))
BEGIN
  UPDATE tbl_Registration SET Student_Name_English = p_Student_Name_English, Student_Name_Hindi = p_Student_Name_Hindi,
    Father_Name_English = p_Father_Name_English, Father_Name_Hindi = p_Father_Name_Hindi, Mother_Name_English = p_Mother_Name_English,
    Mother_Name_Hindi = p_Mother_Name_Hindi, DOB = p_DOB, Gender = p_Gender, Category = p_Category, Sub_Category = p_Sub_Category,
    Mobile_No = p_Mobile_No, Email_ID = p_Email_ID, Religion = p_Religion, Medium = p_Medium, State = p_State,
    District_City = p_District_City, PinCode = p_PinCode, Student_Signature = p_Student_Signature, House_No = p_House_No,
    Post_Office = p_Post_Office, Street_Village = p_Street_Village, Student_Photo = p_Student_Photo, Enrollment_No = p_Enrollment_No,
    Updated_By = p_Updated_By, Updated_Date = NOW()
  WHERE Form_No = p_Form_No;
  SELECT ROW_COUNT() AS Updated;
END //

CREATE OR REPLACE PROCEDURE Update_Qual_Data(IN p_PK_PreQualification_ID INT, IN p_Exam_Name VARCHAR(100), IN p_Board_Name VARCHAR(200),
  IN p_PassingYear VARCHAR(10), IN p_ObtMarks VARCHAR(10), IN p_MaxMarks VARCHAR(10), IN p_Percentage VARCHAR(10),
  IN p_Rollno VARCHAR(30), IN p_Result_Status VARCHAR(30), IN p_Updated_By VARCHAR(100))
BEGIN
  UPDATE tbl_PreQualification SET Exam_Name = p_Exam_Name, Board_Name = p_Board_Name, PassingYear = p_PassingYear,
    ObtMarks = p_ObtMarks, MaxMarks = p_MaxMarks, Percentage = p_Percentage, Rollno = p_Rollno, Result_Status = p_Result_Status,
    Updated_By = p_Updated_By, Updated_Date = NOW()
  WHERE PK_PreQualification_ID = p_PK_PreQualification_ID;
  SELECT ROW_COUNT() AS Updated;
END //

DELIMITER ;
