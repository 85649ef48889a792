/*
 * Loads one registration record, picked by the frmrefid query value, into an edit form and writes
 * changes back through the DL_Examination_Registration_Edit_Details data layer. Page_Load decodes
 * the form number on every request. On the first request only, it calls bindData, BindState,
 * BindDistrict and bindQualData in that order; BindDistrict reads the state chosen in ddlstate, so
 * it has to follow BindState. Photo and signature uploads store a resized file under ~/Image and
 * keep its relative path in hidden fields, which btnupdate_Click sends along with the text and
 * list values. The qualifications grid is edited one row at a time, and every grid event rebinds
 * the whole page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TordeNor;
using DL_RENRONO;

namespace RenroNo.Edit_Panel
{
    public partial class Edit_Details : System.Web.UI.Page
    {

        /// <summary>
        /// Shared helper used here to decode the query value, format the birth date on update and
        /// build unique names for uploaded files.
        /// </summary>
        Common_Code clsObj = new Common_Code();
        /// <summary>
        /// Page-level DataSet that bindData, bindQualData and grdprevq_RowUpdating all assign to,
        /// so it holds whichever of their results came last in the current request.
        /// </summary>
        DataSet ds = new DataSet();
        DL_Examination_Registration_Edit_Details obj_Examination_Registration = new DL_Examination_Registration_Edit_Details();
        /// <summary>
        /// Set again in Page_Load on every request, so the click and grid handlers that run after
        /// it see the decoded frmrefid value.
        /// </summary>
        private string Form_No = "";

        #region "Page Load"




        protected void Page_Load(object sender, EventArgs e)
        {
            // A missing frmrefid parameter is replaced by an empty string before decoding, so
            // DecodeFrom64 is not handed null from here.
            Form_No = clsObj.DecodeFrom64(Request.QueryString["frmrefid"] ?? "");
            // Both the Login cookie and the Name session entry are required. Response.Redirect
            // ends the response, so no button or grid handler runs for a request that fails this
            // check.
            if (Request.Cookies["Login"] != null && Session["Name"] != null)
            {
                if (!IsPostBack)
                {
                    if (Form_No.ToString() != null)
                    {
                        // Runs only on the first request; on postbacks the controls keep their
                        // posted values and view state instead of being reloaded from the
                        // database.
                        bindData();
                        BindState();
                        BindDistrict();
                        bindQualData();
                    }
                }
            }
            else
            {
                Response.Redirect("Edit_Login.aspx");
            }
        }

        #endregion

        #region "bind data"


        public void bindQualData()
        {
            // Both bindData and this method store their result in Session["ds"]. On the initial
            // load this method runs last, so that entry ends up holding the qualification rows.
            Session["ds"] = ds = obj_Examination_Registration.Search_Qual_Data(Form_No.ToString());
            if (ds.Tables.Count > 0)
            {
                grdprevq.DataSource = ds.Tables[0];
                grdprevq.DataBind();
            }
        }

        public void bindData()
        {
            // Only the first row of the first table is read; when no row comes back, the form
            // fields keep whatever they already held.
            Session["ds"] = ds = obj_Examination_Registration.Search_Ref_No(Form_No.ToString());
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                txtsname.Text = ds.Tables[0].Rows[0]["Student_Name_English"].ToString();
                txtshname.Text = ds.Tables[0].Rows[0]["Student_Name_Hindi"].ToString();
                txtfname.Text = ds.Tables[0].Rows[0]["Father_Name_English"].ToString();
                txtfhname.Text = ds.Tables[0].Rows[0]["Father_Name_Hindi"].ToString();
                txtmname.Text = ds.Tables[0].Rows[0]["Mother_Name_English"].ToString();
                txthmname.Text = ds.Tables[0].Rows[0]["Mother_Name_Hindi"].ToString();
                txtdob.Text = ds.Tables[0].Rows[0]["DOBS"].ToString();
                txtmobile.Text = ds.Tables[0].Rows[0]["Mobile_No"].ToString();
                txtemail.Text = ds.Tables[0].Rows[0]["Email_ID"].ToString();
                txtpincode.Text = ds.Tables[0].Rows[0]["PinCode"].ToString();
                txthno.Text = ds.Tables[0].Rows[0]["House_No"].ToString();
                txtstreet.Text = ds.Tables[0].Rows[0]["Street_Village"].ToString();
                txtpostoffice.Text = ds.Tables[0].Rows[0]["Post_Office"].ToString();
                ddlstate.Text = ds.Tables[0].Rows[0]["State"].ToString();
                ddldistrict.Text = ds.Tables[0].Rows[0]["District_City"].ToString();

                // The photo and signature values are relative paths, and the PortalUrl app setting
                // is put in front of them for display. For example, a path like
                // "Image/Photo/a.jpg", as the upload handlers store it, becomes PortalUrl +
                // "Image/Photo/a.jpg".
                Image1.ImageUrl = System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + ds.Tables[0].Rows[0]["Student_Photo"].ToString();
                Image2.ImageUrl = System.Configuration.ConfigurationManager.AppSettings["PortalUrl"] + ds.Tables[0].Rows[0]["Student_Signature"].ToString();
                // The hidden fields keep the relative paths without the PortalUrl prefix, and
                // btnupdate_Click sends these values back, so an image that was not replaced keeps
                // its stored path.
                hndImage.Value = ds.Tables[0].Rows[0]["Student_Photo"].ToString();
                hndImage1.Value = ds.Tables[0].Rows[0]["Student_Signature"].ToString();
                txtenroll.Text = ds.Tables[0].Rows[0]["Enrollment_No"].ToString();

                // Selects the first item whose display text equals the stored value exactly; if
                // none matches, the list keeps its current selection. The loops below follow the
                // same rule for religion, gender, category and sub-category.
                for (int i = 0; i < ddlmedium.Items.Count; i++)
                {
                    if (ddlmedium.Items[i].Text == ds.Tables[0].Rows[0]["Medium"].ToString())
                    {
                        ddlmedium.SelectedIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < ddlreligion.Items.Count; i++)
                {
                    if (ddlreligion.Items[i].Text == ds.Tables[0].Rows[0]["Religion"].ToString())
                    {
                        ddlreligion.SelectedIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < ddl_Gender.Items.Count; i++)
                {
                    if (ddl_Gender.Items[i].Text == ds.Tables[0].Rows[0]["Gender"].ToString())
                    {
                        ddl_Gender.SelectedIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < ddlCategory.Items.Count; i++)
                {
                    if (ddlCategory.Items[i].Text == ds.Tables[0].Rows[0]["Category"].ToString())
                    {
                        ddlCategory.SelectedIndex = i;
                        break;
                    }
                }

                for (int i = 0; i < ddlSubCategory.Items.Count; i++)
                {
                    if (ddlSubCategory.Items[i].Text == ds.Tables[0].Rows[0]["Sub_Category"].ToString())
                    {
                        ddlSubCategory.SelectedIndex = i;
                        break;
                    }
                }


                for (int i = 0; i < ddlSubCategory.Items.Count; i++)
                {
                    if (ddlSubCategory.Items[i].Text == ds.Tables[0].Rows[0]["Sub_Category"].ToString())
                    {
                        ddlSubCategory.SelectedIndex = i;
                        break;
                    }
                }

            }

        }
        #endregion

        #region " Bind State"
        protected void BindState()
        {
            DataSet dsModStatus = new DataSet();
            try
            {
                dsModStatus = obj_Examination_Registration.BindState();
                // Both value and text come from C_NAME, so BindDistrict can pass the selected
                // item's text as the state name. Any exception, including a result with no tables,
                // is caught and leaves the list as it was.
                if (dsModStatus.Tables[0].Rows.Count != 0)
                {
                    ddlstate.DataSource = dsModStatus.Tables[0];
                    ddlstate.DataValueField = "C_NAME";
                    ddlstate.DataTextField = "C_NAME";
                    ddlstate.DataBind();
                    // The "Select" entry with value "0" is inserted after DataBind so that it
                    // stays first in the list.
                    ddlstate.Items.Insert(0, new ListItem("Select", "0"));
                }
            }
            catch
            {
            }


        }

        protected void BindDistrict()
        {
            DataSet dsModStatus = new DataSet();
            try
            {
                // Uses the state's display text; with no selected item this line throws, and the
                // empty catch below leaves ddldistrict unchanged.
                string state = ddlstate.SelectedItem.Text;
                dsModStatus = obj_Examination_Registration.BindDistrict(state);
                if (dsModStatus.Tables[0].Rows.Count != 0)
                {
                    ddldistrict.DataSource = dsModStatus.Tables[0];
                    ddldistrict.DataValueField = "C_Value";
                    ddldistrict.DataTextField = "C_Value";
                    ddldistrict.DataBind();
                    ddldistrict.Items.Insert(0, new ListItem("Select", "0"));
                }
            }
            catch
            {
            }


        }

        #endregion

        #region "Canel button click"

        protected void btncanel_Click(object sender, EventArgs e)
        {
            Response.Redirect("Search_Ref_No.aspx");
        }
        #endregion

        #region "Update Button click"

        protected void btnupdate_Click(object sender, EventArgs e)
        {

            DataSet ds = new DataSet();


            // The birth date passes through getdateddMMYYYY before saving. The image paths come
            // from the hidden fields set by bindData or the upload handlers, and Session["Name"]
            // is passed as the user making the change. The local ds hides the page-level field.
            ds =obj_Examination_Registration.Udpate_Details(Form_No.ToString(),txtsname.Text, txtshname.Text, txtfname.Text, txtfhname.Text, txtmname.Text, txthmname.Text, clsObj.getdateddMMYYYY(txtdob.Text), ddl_Gender.SelectedItem.Text, ddlCategory.SelectedItem.Text, ddlSubCategory.SelectedItem.Text, txtmobile.Text, txtemail.Text, ddlreligion.SelectedItem.Text, ddlmedium.SelectedItem.Text,ddlstate.SelectedItem.Text,ddldistrict.SelectedItem.Text,txtpincode.Text,hndImage1.Value,txthno.Text,txtpostoffice.Text,txtstreet.Text,hndImage.Value, Session["Name"].ToString(),txtenroll.Text);
            // Success is judged by the Updated column of the first returned row being greater than
            // zero; a result with no table or no row throws here.
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["Updated"]) > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('Record Updated Successfully');", true);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('Record Not Updated Successfully');", true);
            }
            // Reloads from the database so the form shows what was actually stored; BindState and
            // BindDistrict then rebuild the lists after bindData has set their values.
            bindData();
            BindState();
            BindDistrict();
        }

        private void ShowMessageBox(string Message)
        {
            Label labelMsg = new Label();
            labelMsg.Text = "<script language='javascript'>" + Environment.NewLine +
            "window.alert('" + Message + "');</script>";
            Page.Controls.Add(labelMsg);
        }
        #endregion

        #region "Image Upload click"

        protected void btnUploadPhoto_Click(object sender, EventArgs e)
        {
            string path = "";

            // The extension is lower-cased, so ".JPG" passes. Any other extension, or no file at
            // all, which gives an empty extension, makes the click do nothing.
            string extension = System.IO.Path.GetExtension(fdArtist.FileName).ToLower();
            if (extension == ".jpg" || extension == ".png" || extension == ".jpeg")
            {
                if (fdArtist.FileName.ToString() != "")
                {
                    string Photo_Name = clsObj.GetUniqueFileName(fdArtist.PostedFile.FileName);

                    // A file larger than 21 bytes is saved, loaded and reduced to a 120 by 115
                    // thumbnail, and the thumbnail then replaces the saved original under the same
                    // unique name.
                    if (fdArtist.PostedFile.ContentLength > 21)
                    {
                        path = "~/Image/Photo/" + Photo_Name;
                        fdArtist.SaveAs(MapPath(path));


                        System.Drawing.Image image1 = System.Drawing.Image.FromFile(MapPath(path));
                        System.Drawing.Image thumb1 = image1.GetThumbnailImage(120, 115, null, new System.IntPtr());
                        // The source image is disposed before the delete because Image.FromFile
                        // keeps the file locked until then.
                        image1.Dispose();

                        System.IO.FileInfo file1 = new System.IO.FileInfo(MapPath(path));
                        if (file1.Exists)
                        {
                            // Clearing the read-only flag lets Delete succeed even if the file was
                            // marked read-only.
                            file1.IsReadOnly = false;
                            file1.Delete();
                        }
                        thumb1.Save(MapPath("~/Image/Photo/") + Photo_Name);

                        path = "~/Image/Photo/" + Photo_Name;
                    }
                    else
                    {
                        path = "~/Image/Photo/" + Photo_Name;
                        fdArtist.SaveAs(MapPath(path));
                    }
                    // Remove(0, 2) strips the leading "~/", so "~/Image/Photo/x.jpg" becomes
                    // "Image/Photo/x.jpg", the relative form that bindData reads and prefixes with
                    // PortalUrl. The preview uses the app-relative path, so it shows the local
                    // file before the record is saved.
                    hndImage.Value = path.Remove(0, 2);
                    Image1.ImageUrl = path;
                    hndImage.Value = path.Remove(0, 2);
                }
            }
        }


        /// <summary>
        /// Same steps as btnUploadPhoto_Click, but using fdArtist1, the ~/Image/Sign folder,
        /// hndImage1 and Image2.
        /// </summary>
        protected void btn_Upload_Signature_Click(object sender, EventArgs e)
        {
            string path = "";

            string extension = System.IO.Path.GetExtension(fdArtist1.FileName).ToLower();
            if (extension == ".jpg" || extension == ".png" || extension == ".jpeg")
            {
                if (fdArtist1.FileName.ToString() != "")
                {
                    string Photo_Name = clsObj.GetUniqueFileName(fdArtist1.PostedFile.FileName);

                    if (fdArtist1.PostedFile.ContentLength > 21)
                    {
                        path = "~/Image/Sign/" + Photo_Name;
                        fdArtist1.SaveAs(MapPath(path));


                        System.Drawing.Image image1 = System.Drawing.Image.FromFile(MapPath(path));
                        System.Drawing.Image thumb1 = image1.GetThumbnailImage(120, 115, null, new System.IntPtr());
                        image1.Dispose();

                        System.IO.FileInfo file1 = new System.IO.FileInfo(MapPath(path));
                        if (file1.Exists)
                        {
                            file1.IsReadOnly = false;
                            file1.Delete();
                        }
                        thumb1.Save(MapPath("~/Image/Sign/") + Photo_Name);

                        path = "~/Image/Sign/" + Photo_Name;
                    }
                    else
                    {
                        path = "~/Image/Sign/" + Photo_Name;
                        fdArtist1.SaveAs(MapPath(path));
                    }
                    hndImage1.Value = path.Remove(0, 2);
                    Image2.ImageUrl = path;
                    hndImage1.Value = path.Remove(0, 2);
                }
            }
        }
        #endregion

        protected void ddlstate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the district list for the newly chosen state, replacing the previous list.
            BindDistrict();
        }

        protected void grdprevq_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Setting EditIndex alone does not redraw the grid, so bindQualData must rebind it;
            // the other form sections are reloaded from the database as well.
            grdprevq.EditIndex = e.NewEditIndex;
            bindData();
            BindState();
            BindDistrict();
            bindQualData();

        }

        protected void grdprevq_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // An EditIndex of -1 leaves no row in edit mode.
            grdprevq.EditIndex = -1;
            bindData();
            BindState();
            BindDistrict();
            bindQualData();
        }



        protected void grdprevq_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {

            GridViewRow row = grdprevq.Rows[e.RowIndex];
            // Reads the row's first data key, which must convert to an integer or this line
            // throws; it is then passed on as text.
            string pk_std_qual = Convert.ToInt32(grdprevq.DataKeys[e.RowIndex].Values[0]).ToString();
           
         

            // These controls exist only in the row's edit template; a missing ID returns null, and
            // the .Text access then throws.
            String Qual_Exam_Name = (row.FindControl("txt_Exam_Name") as TextBox).Text;
            String Qual_Board_Name = (row.FindControl("txt_Board_Name") as TextBox).Text;
            String Qual_Year = (row.FindControl("txt_PassingYear") as TextBox).Text;
            String Qual_Obt_Marks = (row.FindControl("txt_ObtMarks") as TextBox).Text;
            String Qual_Max_Marks = (row.FindControl("txt_MaxMarks") as TextBox).Text;
            String Qual_Percentage = (row.FindControl("txt_Percenatge") as TextBox).Text;
            String Qual_Rollno = (row.FindControl("txt_Rollno") as TextBox).Text;
            String Qual_Result_Status = (row.FindControl("txt_Result_Status") as TextBox).Text;

            ds = obj_Examination_Registration.Update_Qual_Data(pk_std_qual, Qual_Exam_Name, Qual_Board_Name, Qual_Year, Qual_Obt_Marks, Qual_Max_Marks, Qual_Percentage, Qual_Rollno, Qual_Result_Status,Session["Name"].ToString());
            // Here success only means that at least one table came back, unlike btnupdate_Click,
            // which checks the Updated value.
            if (ds.Tables.Count > 0)
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('Record Updated Successfully');", true);
            }
            else
            {
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), "alert", "alert('Record Not Updated Successfully');", true);

            }
            // Leaves edit mode before the rebind so the updated row shows as read-only.
            grdprevq.EditIndex = -1;
            bindData();
            BindState();
            BindDistrict();
            bindQualData();




        }

     
    }
}
