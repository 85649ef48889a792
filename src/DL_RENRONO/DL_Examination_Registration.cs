/*
 * Wraps each stored procedure the registration pages call in one method that hands DB.Run a
 * procedure name and name/value pairs and returns the DataSet it gives back. Most methods fix the
 * procedure name, but the e-Mitra and payment-gateway inserts take it from their Action argument.
 * Two methods take a Cls_Variable_Registration, with Action choosing the procedure's branch; the
 * rest take plain strings. Some *2020 methods only forward to the unsuffixed method while others
 * name a procedure of their own, so a change must check which kind it touches. The class holds no
 * fields, so calls share no state.
 */
using System.Data;
using Newtonsoft.Json;

namespace DL_RENRONO
{
    // The registration pages' data layer; the DL_Examination_Registration_* and DL_Exam_Registration_*
    // classes of the other registration pages are this one under their own names.
    public class DL_Examination_Registration
    {
        /// <summary>
        /// Sends thirteen parameters on every call, whichever branch Action picks; fields that
        /// branch does not use still go, holding whatever the page set, or null for a property
        /// never assigned.
        /// </summary>
        public DataSet Get_Master_Tbl_Details(Cls_Variable_Registration Cls)
        {
            return DB.Run("Get_Master_Tbl_Details", "p_Action", Cls.Action, "p_Page_Name", Cls.Page_Name,
                "p_Course_Type", Cls.Course_Type, "p_Course_ID", Cls.Course_ID, "p_Course_Code", Cls.Course_Code,
                "p_Student_Type", Cls.Student_Type, "p_Gender", Cls.Gender, "p_Commerce_Student", Cls.Commerce_Student,
                "p_College_Code", Cls.College_Code, "p_Subject_Code", Cls.Subject_Code, "p_State_Name", Cls.State_Name,
                "p_District_ID", Cls.District_ID, "p_Roll_No", Cls.Roll_No);
        }

        /// <summary>
        /// Each DataTable travels as JSON text: Newtonsoft writes a table as an array of objects
        /// keyed by column name, so the procedure finds values by those names and a renamed column
        /// stops matching, while a table left null is sent as the text null. The remaining ten
        /// fields go as plain strings.
        /// </summary>
        public DataSet Get_Set_Student_Details(Cls_Variable_Registration Cls)
        {
            return DB.Run("Get_Set_Student_Details", "p_Action", Cls.Action,
                "p_Student_Details", JsonConvert.SerializeObject(Cls.TT_Student_Details),
                "p_Subject_Paper_Details", JsonConvert.SerializeObject(Cls.TT_Subject_Paper_Details),
                "p_PreQualification_Details", JsonConvert.SerializeObject(Cls.TT_PreQualification_Details),
                "p_Ordnance_Type", Cls.Ordnance_Type, "p_Exam_Type", Cls.Exam_Type, "p_Last_RollNo", Cls.Last_RollNo,
                "p_Comp_Mark_1", Cls.Comp_Mark_1, "p_Comp_Mark_2", Cls.Comp_Mark_2, "p_Comp_Mark_3", Cls.Comp_Mark_3,
                "p_marksheet1", Cls.marksheet1, "p_marksheet2", Cls.marksheet2, "p_marksheet3", Cls.marksheet3,
                "p_marksheet4", Cls.marksheet4);
        }

        public DataSet GetSuppRollNo(string Roll_No)
        {
            return DB.Run("GetSuppRollNo", "p_Roll_No", Roll_No);
        }

        /// <summary>
        /// p_Registration_ID is sent as the caller's string here, while
        /// Cls_Brararel.Get_PaperDetail_Part_I sends a parameter of the same name as an int.
        /// </summary>
        public DataSet Get_Student_Data_ID(string PK_Registration_ID)
        {
            return DB.Run("Get_Student_Data_ID", "p_Registration_ID", PK_Registration_ID);
        }

        /// <summary>
        /// Writes against one form number; the reference and mode go exactly as the caller received
        /// them, with no check here.
        /// </summary>
        public DataSet UpdateBankRefNo(string Form_No, string BankReferenceNo, string Payment_Mode)
        {
            return DB.Run("UpdateBankRefNo", "p_Form_No", Form_No, "p_BankReferenceNo", BankReferenceNo, "p_Payment_Mode", Payment_Mode);
        }

        /// <summary>
        /// The procedure run is the one Action names, so the caller picks the insert; the sixteen
        /// other arguments go as text under p_ plus their own names, with EncryptedResponse,
        /// Response and Request sent beside the separate fields.
        /// </summary>
        public DataSet insert_Transaction_Emitra(string Action, string TRANSACTIONID, string TRANSAMT, string REQUESTID, string TRANSACTIONSTATUSCODE,
            string RECEIPTNO, string REMAININGWALLET, string PAIDAMOUNT, string EMITRATIMESTAMP, string TRANSACTIONSTATUS, string MSG,
            string SSOTOKEN, string CHECKSUM, string IP, string EncryptedResponse, string Response, string Request)
        {
            return DB.Run(Action, "p_TRANSACTIONID", TRANSACTIONID, "p_TRANSAMT", TRANSAMT, "p_REQUESTID", REQUESTID,
                "p_TRANSACTIONSTATUSCODE", TRANSACTIONSTATUSCODE, "p_RECEIPTNO", RECEIPTNO, "p_REMAININGWALLET", REMAININGWALLET,
                "p_PAIDAMOUNT", PAIDAMOUNT, "p_EMITRATIMESTAMP", EMITRATIMESTAMP, "p_TRANSACTIONSTATUS", TRANSACTIONSTATUS, "p_MSG", MSG,
                "p_SSOTOKEN", SSOTOKEN, "p_CHECKSUM", CHECKSUM, "p_IP", IP, "p_EncryptedResponse", EncryptedResponse, "p_Response", Response, "p_Request", Request);
        }

        /// <summary>
        /// Forwards every argument unchanged, so for the same Action it runs the same procedure as
        /// insert_Transaction_Emitra, and changes belong there.
        /// </summary>
        public DataSet insert_Transaction_Emitra2020(string Action, string TRANSACTIONID, string TRANSAMT, string REQUESTID, string TRANSACTIONSTATUSCODE,
            string RECEIPTNO, string REMAININGWALLET, string PAIDAMOUNT, string EMITRATIMESTAMP, string TRANSACTIONSTATUS, string MSG,
            string SSOTOKEN, string CHECKSUM, string IP, string EncryptedResponse, string Response, string Request)
        {
            return insert_Transaction_Emitra(Action, TRANSACTIONID, TRANSAMT, REQUESTID, TRANSACTIONSTATUSCODE, RECEIPTNO, REMAININGWALLET,
                PAIDAMOUNT, EMITRATIMESTAMP, TRANSACTIONSTATUS, MSG, SSOTOKEN, CHECKSUM, IP, EncryptedResponse, Response, Request);
        }

        /// <summary>
        /// Action is again the procedure name; the eighteen values from MERCHANTCODE to CHECKSUM
        /// share cls_payment's property names and order, and Blank is sent as p_Blank with whatever
        /// the caller passes.
        /// </summary>
        public DataSet insert_Transaction_paymentgate(string Action, string ENCDATA, string Response, string Blank, string MERCHANTCODE,
            string REQTIMESTAMP, string PRN, string AMOUNT, string PAIDAMOUNT, string SERVICEID, string TRANSACTIONID, string RECEIPTNO,
            string EMITRATIMESTAMP, string STATUS, string PAYMENTMODE, string PAYMENTMODEBID, string PAYMENTMODETIMESTAMP,
            string RESPONSECODE, string RESPONSEMESSAGE, string UDF1, string UDF2, string CHECKSUM)
        {
            return DB.Run(Action, "p_ENCDATA", ENCDATA, "p_Response", Response, "p_Blank", Blank, "p_MERCHANTCODE", MERCHANTCODE,
                "p_REQTIMESTAMP", REQTIMESTAMP, "p_PRN", PRN, "p_AMOUNT", AMOUNT, "p_PAIDAMOUNT", PAIDAMOUNT, "p_SERVICEID", SERVICEID,
                "p_TRANSACTIONID", TRANSACTIONID, "p_RECEIPTNO", RECEIPTNO, "p_EMITRATIMESTAMP", EMITRATIMESTAMP, "p_STATUS", STATUS,
                "p_PAYMENTMODE", PAYMENTMODE, "p_PAYMENTMODEBID", PAYMENTMODEBID, "p_PAYMENTMODETIMESTAMP", PAYMENTMODETIMESTAMP,
                "p_RESPONSECODE", RESPONSECODE, "p_RESPONSEMESSAGE", RESPONSEMESSAGE, "p_UDF1", UDF1, "p_UDF2", UDF2, "p_CHECKSUM", CHECKSUM);
        }

        /// <summary>
        /// Only forwards to insert_Transaction_paymentgate, the same way
        /// insert_Transaction_Emitra2020 forwards.
        /// </summary>
        public DataSet insert_Transaction_paymentgate2020(string Action, string ENCDATA, string Response, string Blank, string MERCHANTCODE,
            string REQTIMESTAMP, string PRN, string AMOUNT, string PAIDAMOUNT, string SERVICEID, string TRANSACTIONID, string RECEIPTNO,
            string EMITRATIMESTAMP, string STATUS, string PAYMENTMODE, string PAYMENTMODEBID, string PAYMENTMODETIMESTAMP,
            string RESPONSECODE, string RESPONSEMESSAGE, string UDF1, string UDF2, string CHECKSUM)
        {
            return insert_Transaction_paymentgate(Action, ENCDATA, Response, Blank, MERCHANTCODE, REQTIMESTAMP, PRN, AMOUNT, PAIDAMOUNT,
                SERVICEID, TRANSACTIONID, RECEIPTNO, EMITRATIMESTAMP, STATUS, PAYMENTMODE, PAYMENTMODEBID, PAYMENTMODETIMESTAMP,
                RESPONSECODE, RESPONSEMESSAGE, UDF1, UDF2, CHECKSUM);
        }

        public DataSet Insert_Transaction_ICICI(cls_payment_icici obj)
        {
            return Icici("Insert_Transaction_ICICI", obj);
        }

        /// <summary>
        /// Names the same procedure as Insert_Transaction_ICICI, so the two calls do identical
        /// work.
        /// </summary>
        public DataSet Insert_Transaction_ICICI2020(cls_payment_icici obj)
        {
            return Icici("Insert_Transaction_ICICI", obj);
        }

        /// <summary>
        /// EVAL and RECOVERY build the same parameter list through Icici and differ only in the
        /// procedure they name.
        /// </summary>
        public DataSet Insert_Transaction_ICICI_EVAL(cls_payment_icici obj)
        {
            return Icici("Insert_Transaction_ICICI_EVAL", obj);
        }

        public DataSet Insert_Transaction_ICICI_RECOVERY(cls_payment_icici obj)
        {
            return Icici("Insert_Transaction_ICICI_RECOVERY", obj);
        }

        /// <summary>
        /// obj.Action goes as p_Action, not as the procedure name; eight properties are sent singly
        /// and the whole object again as JSON in p_Details, so the procedure gets those eight
        /// values twice. A null obj throws NullReferenceException before DB.Run is reached.
        /// </summary>
        private DataSet Icici(string procedure, cls_payment_icici obj)
        {
            return DB.Run(procedure, "p_Action", obj.Action, "p_ResponseCode", obj.ResponseCode, "p_UniqueRefNumber", obj.UniqueRefNumber,
                "p_TransactionAmount", obj.TransactionAmount, "p_TotalAmount", obj.TotalAmount, "p_TransactionDate", obj.TransactionDate,
                "p_PaymentMode", obj.PaymentMode, "p_ReferenceNo", obj.ReferenceNo, "p_Details", JsonConvert.SerializeObject(obj));
        }

        /// <summary>
        /// Form number and date of birth are sent together, DOB as the caller's text, so its format
        /// must match the one the procedure compares with.
        /// </summary>
        public DataSet Reprint_Form(string Form_No, string DOB)
        {
            return DB.Run("Reprint_Form", "p_Form_No", Form_No, "p_DOB", DOB);
        }

        /// <summary>
        /// Unlike the forwarding insert_*2020 methods, this and each other year-suffixed lookup
        /// below runs a procedure of its own name, so it can return different results from its
        /// unsuffixed partner.
        /// </summary>
        public DataSet Reprint_Form2020(string Form_No, string DOB)
        {
            return DB.Run("Reprint_Form2020", "p_Form_No", Form_No, "p_DOB", DOB);
        }

        public DataSet CheckPaymentStatus(string Form_No)
        {
            return DB.Run("CheckPaymentStatus", "p_Form_No", Form_No);
        }

        /// <summary>
        /// UG, UG_2020 and PG run three procedures over the same Form_No; choosing among them is
        /// left to the caller.
        /// </summary>
        public DataSet Get_Student_Data_APPID_UG(string Form_No)
        {
            return DB.Run("Get_Student_Data_APPID_UG", "p_Form_No", Form_No);
        }

        public DataSet Get_Student_Data_APPID_UG_2020(string Form_No)
        {
            return DB.Run("Get_Student_Data_APPID_UG_2020", "p_Form_No", Form_No);
        }

        public DataSet Get_Student_Data_APPID_PG(string Form_No)
        {
            return DB.Run("Get_Student_Data_APPID_PG", "p_Form_No", Form_No);
        }

        public DataSet GetDetail(string Form_No)
        {
            return DB.Run("GetDetail", "p_Form_No", Form_No);
        }

        /// <summary>
        /// All four values go together as text; DOB carries the same format concern as in
        /// Reprint_Form.
        /// </summary>
        public DataSet Search_Ref_Number(string Name, string Father_Name, string Mobile_No, string DOB)
        {
            return DB.Run("Search_Ref_Number", "p_Name", Name, "p_Father_Name", Father_Name, "p_Mobile_No", Mobile_No, "p_DOB", DOB);
        }

        public DataSet Search_Ref_Number2020(string Name, string Father_Name, string Mobile_No, string DOB)
        {
            return DB.Run("Search_Ref_Number2020", "p_Name", Name, "p_Father_Name", Father_Name, "p_Mobile_No", Mobile_No, "p_DOB", DOB);
        }

        public DataSet searchbyform(string Form_No)
        {
            return DB.Run("searchbyform", "p_Form_No", Form_No);
        }

        public DataSet searchbyform2020(string Form_No)
        {
            return DB.Run("searchbyform2020", "p_Form_No", Form_No);
        }

        /// <summary>
        /// Takes no argument, so its result depends only on what the procedure reads.
        /// </summary>
        public DataSet getotp2020()
        {
            return DB.Run("getotp2020");
        }

        /// <summary>
        /// The three year-part lists differ only in the procedure run; none takes an argument.
        /// </summary>
        public DataSet bindYearPart()
        {
            return DB.Run("bindYearPart");
        }

        public DataSet bindComYearPart()
        {
            return DB.Run("bindComYearPart");
        }

        public DataSet bindYearPartForFreshForm()
        {
            return DB.Run("bindYearPartForFreshForm");
        }

        /// <summary>
        /// From here through Bind_MSc_Previous_Zoology_Paper each method sends one p_Year_Part and
        /// differs only in the procedure it names, so picking the right one for a course is the
        /// caller's job.
        /// </summary>
        public DataSet BindCourseForDescripancy(string Year_Part)
        {
            return DB.Run("BindCourseForDescripancy", "p_Year_Part", Year_Part);
        }

        public DataSet BindCourseDescr_BA_III(string Year_Part)
        {
            return DB.Run("BindCourseDescr_BA_III", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_BSC_BED(string Year_Part)
        {
            return DB.Run("Bind_BSC_BED", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_BSC_BED_II(string Year_Part)
        {
            return DB.Run("Bind_BSC_BED_II", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_BSC_BED_III(string Year_Part)
        {
            return DB.Run("Bind_BSC_BED_III", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_MSC_PREVIOUS_ZOOLOGY(string Year_Part)
        {
            return DB.Run("Bind_MSC_PREVIOUS_ZOOLOGY", "p_Year_Part", Year_Part);
        }

        public DataSet BA_HONS_POL_SCIENCE_PART_I(string Year_Part)
        {
            return DB.Run("BA_HONS_POL_SCIENCE_PART_I", "p_Year_Part", Year_Part);
        }

        public DataSet bindPaperCount(string Year_Part)
        {
            return DB.Run("bindPaperCount", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_Ug_Paper(string Year_Part)
        {
            return DB.Run("Bind_Ug_Paper", "p_Year_Part", Year_Part);
        }

        public DataSet Bind_MSc_Previous_Zoology_Paper(string Year_Part)
        {
            return DB.Run("Bind_MSc_Previous_Zoology_Paper", "p_Year_Part", Year_Part);
        }

        /// <summary>
        /// Fk_Course_Id is sent as p_Course_ID, the parameter name Get_Master_Tbl_Details uses for
        /// Cls.Course_ID; the two methods after this one do the same.
        /// </summary>
        public DataSet MainPaper_Discrepancy(string Fk_Course_Id)
        {
            return DB.Run("MainPaper_Discrepancy", "p_Course_ID", Fk_Course_Id);
        }

        public DataSet ComPaper_Discrepancy(string Fk_Course_Id)
        {
            return DB.Run("ComPaper_Discrepancy", "p_Course_ID", Fk_Course_Id);
        }

        public DataSet NC_ComPaper_Discrepancy(string Fk_Course_Id)
        {
            return DB.Run("NC_ComPaper_Discrepancy", "p_Course_ID", Fk_Course_Id);
        }

        /// <summary>
        /// Year part and student type go together as text.
        /// </summary>
        public DataSet bindfreshfordetail(string Year_Part, string Student_Type)
        {
            return DB.Run("bindfreshfordetail", "p_Year_Part", Year_Part, "p_Student_Type", Student_Type);
        }

        /// <summary>
        /// Both counts take no argument; the 2021 one runs its own procedure.
        /// </summary>
        public DataSet CountCollegeStudentType()
        {
            return DB.Run("CountCollegeStudentType");
        }

        public DataSet CountCollegeStudentType2021()
        {
            return DB.Run("CountCollegeStudentType2021");
        }

        /// <summary>
        /// The 2018_19 and unsuffixed correction methods come in pairs that take the same Roll_No
        /// but read different procedures.
        /// </summary>
        public DataSet getdegreeCorrlogin2018_19(string Roll_No)
        {
            return DB.Run("getdegreeCorrlogin2018_19", "p_Roll_No", Roll_No);
        }

        public DataSet getdegreeCorrectionlogin(string Roll_No)
        {
            return DB.Run("getdegreeCorrectionlogin", "p_Roll_No", Roll_No);
        }

        public DataSet viewdegdetail_2018_19(string Roll_No)
        {
            return DB.Run("viewdegdetail_2018_19", "p_Roll_No", Roll_No);
        }

        public DataSet viewdegreedetail(string Roll_No)
        {
            return DB.Run("viewdegreedetail", "p_Roll_No", Roll_No);
        }

        /// <summary>
        /// Sends Status and Remark with both the English and Hindi names in one call;
        /// updatecorrection sends the same five parameters to its own procedure.
        /// </summary>
        public DataSet updatecorrsession2018_19(string Roll_No, string Status, string Remark, string Name_English, string Name_Hindi)
        {
            return DB.Run("updatecorrsession2018_19", "p_Roll_No", Roll_No, "p_Status", Status, "p_Remark", Remark, "p_Name_English", Name_English,
                "p_Name_Hindi", Name_Hindi);
        }

        public DataSet updatecorrection(string Roll_No, string Status, string Remark, string Name_English, string Name_Hindi)
        {
            return DB.Run("updatecorrection", "p_Roll_No", Roll_No, "p_Status", Status, "p_Remark", Remark, "p_Name_English", Name_English,
                "p_Name_Hindi", Name_Hindi);
        }

        /// <summary>
        /// getprovisionaldata and ViewProvisionalDetail key on Form_No, provisionalqualification on
        /// the registration id as text, and ViewAllProvisionalDetail takes nothing.
        /// </summary>
        public DataSet getprovisionaldata(string Form_No)
        {
            return DB.Run("getprovisionaldata", "p_Form_No", Form_No);
        }

        public DataSet ViewProvisionalDetail(string Form_No)
        {
            return DB.Run("ViewProvisionalDetail", "p_Form_No", Form_No);
        }

        public DataSet provisionalqualification(string PK_Registration_ID)
        {
            return DB.Run("provisionalqualification", "p_Registration_ID", PK_Registration_ID);
        }

        public DataSet ViewAllProvisionalDetail()
        {
            return DB.Run("ViewAllProvisionalDetail");
        }
    }
}
