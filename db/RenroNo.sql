-- RenroNo exam portal: MariaDB schema and stored procedures (database renrono).
-- Re-runnable: tables are created when missing, procedures are replaced.

-- ============================== Core tables ==============================

-- One row per course year part; its id is the FK_Course_ID the pages branch on.
CREATE TABLE IF NOT EXISTS tbl_Course (
  PK_Course_ID INT PRIMARY KEY,
  Course_Type VARCHAR(20) NOT NULL,
  Course_Code VARCHAR(20) NOT NULL,
  Course_Name VARCHAR(100) NOT NULL,
  Year_Part VARCHAR(100) NOT NULL,
  Year_Part_No INT NOT NULL
);

CREATE TABLE IF NOT EXISTS tbl_College (
  College_Code VARCHAR(20) PRIMARY KEY,
  College_Name VARCHAR(200) NOT NULL,
  District_ID INT NULL,
  Gender VARCHAR(20) NOT NULL DEFAULT 'CO-ED'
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
  Result_Status VARCHAR(30) NULL
);

-- Provisional certificates issued to registrations; the id is the certificate's serial number.
CREATE TABLE IF NOT EXISTS tbl_Provisional (
  ProvisionalSrNo INT AUTO_INCREMENT PRIMARY KEY,
  FK_Registration_ID INT NOT NULL UNIQUE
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

DELIMITER ;
