/*
 * Lets a user search employees in the organization level held in the session and pick one employee
 * in a paged grid. The chosen employee is then written through the shift allocation data object,
 * and the top window reloads. Page_Load fills the category and type lists on the first request and
 * sets up rm and ci, which every handler that builds alert text needs. Session keys carry state
 * between requests: the Go button moves parentLevelId into currentSession, and the bind, insert
 * and confirm steps read it. shiftDataBind reports its outcome through checkLevel and
 * gcheckParentLevelExist, which butGo_Click reads right after calling it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Resources;
using System.Globalization;
using System.Threading;
using System.Reflection;
using System.Data.SqlClient;
public partial class Transactions_PopUp_ShiftAddGrid : Base.BasePage
{
    /// <summary>
    /// Data access for the employee searches and for deleting and inserting the chosen employee's
    /// shift details.
    /// </summary>
    ShiftAllocationEvendata obj = new ShiftAllocationEvendata();
    EmployeeEventData objEmployee = new EmployeeEventData();

    /// <summary>
    /// ASP.NET builds a new page object for each request, so this holds a result only within one
    /// request: the search in shiftDataBind or the employee list in InsertEmployeeDetails.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Set in Page_Load and again in loadcss; LoadStrings and every alert script read them, so they
    /// must be set before any handler runs.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    int LevelID;
    /// <summary>
    /// Read from Session["EmpAutoID"] in Page_Load and passed to SelectEmployeeDetails and
    /// InsertEmpDetails.
    /// </summary>
    int loginEmployeeId;
    /// <summary>
    /// Set true by shiftDataBind when no level is selected, so butGo_Click returns without showing
    /// its own message after the level alert.
    /// </summary>
    bool checkLevel = false;
    /// <summary>
    /// True only when the last search returned at least one row.
    /// </summary>
    bool gcheckParentLevelExist = false;
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        if (!IsPostBack)
        {
            btn_done1.Visible = false;
            // The Txt parameter must be present on the first request, because ToString on a
            // missing value throws.
            hdnTxtField.Value = Request.QueryString["Txt"].ToString();
            BindingEmployeeCategoryandType();
            acEmployeeId.TargetControlID = "txtEmployeeId";
        }
        // When the session has no active language, the popup refreshes its opener and closes
        // itself, and the request ends there: no handler runs without rm and ci.
        if (Session["Session_ActiveLanguage"] == null)
        {
            string SessionExpiredMessage_script = "<script language=\"javascript\">";
            SessionExpiredMessage_script += "opener.focus();";
            SessionExpiredMessage_script += "opener.location.href = opener.location;";
            SessionExpiredMessage_script += "self.close();";
            SessionExpiredMessage_script += "</script>";
            Response.Write(SessionExpiredMessage_script);
            Response.End();
        }
        else
        {
            // Convert.ToInt32 turns a missing session value into 0.
            loginEmployeeId = Convert.ToInt32(Session["EmpAutoID"]);
            string strActiveLanguage = Convert.ToString(Session["Session_ActiveLanguage"]);
            rm = new ResourceManager(strActiveLanguage, Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
            aspnetForm.Attributes.CssStyle.Add("Direction", rm.GetString("Direction", ci));

            LoadStrings(ci);
            loadcss();

            string myScript = "";
            myScript += "<script language='javascript'>";
            // Passes seven localized strings to the client function. The last two calls have no
            // culture argument, so ResourceManager uses the current UI culture for them.
            myScript += "SetAlertMessages_DeleteRestore('" + rm.GetString("Alert_ConfirmDelete", ci) + "','" + rm.GetString("Alert_SelectItemsToDelete", ci) + "','" + rm.GetString("Alert_ConfirmDeletePermanent", ci) + "','" + rm.GetString("Alert_Areyousuretorestore", ci) + "','" + rm.GetString("Alert_SelectItemsToRestore", ci) + "','" + rm.GetString("Alert_SelectItemToForwarded") + "','" + rm.GetString("Alert_SelectItemToApproved") + "');";
            myScript += "</script>";
            // Startup scripts are keyed, so a second registration under the same key in one
            // request is ignored.
            this.Page.RegisterStartupScript("SetAlertMessages", myScript);
        }

    }

    public void shiftDataBind()
    {
        // Convert.ToInt32(null) is 0, so a missing level takes the same path as level 0.
        LevelID = Convert.ToInt32(Session["currentSession"]);
        if (LevelID == 0)
        {
            // Rebinds with no data source so that no rows are shown, then alerts and hides the
            // confirm button.
            grv_Shift.DataSourceID = "";
            grv_Shift.DataBind();
            string myScript = "<script language='javascript'>";
            myScript += "alert('" + rm.GetString("Alert_Selectallorganizationlevels", ci) + "');";
            myScript += "</script>";
            this.Page.RegisterStartupScript("Display Message", myScript);
            checkLevel = true;
            btn_done1.Visible = false;
            return;
        }
        Rpt_Common GetNode = new Rpt_Common();
        // Nodes is computed from the level and the user's LevelRights and limits the search to
        // that part of the organization.
        string Nodes = GetNode.getNodes(LevelID, Convert.ToString(Session["LevelRights"]));




        // The category and type lists must hold integer values, because an empty SelectedValue
        // makes Convert.ToInt32 throw. The last argument is empty here.
        ds = obj.SelectEmployeeforpopup(Convert.ToInt32(Session["EmpAutoId"]), Nodes, Convert.ToString(Session["UserGroupName"]), Convert.ToString(Session["GradeLevel"]), Convert.ToInt32(Session["currentSession"]), txtEmployeeId.Text, txtEmployeeName.Text, Convert.ToInt32(ddlEmpCatagory.SelectedValue), Convert.ToInt32(ddlEmpType.SelectedValue), "");

        // Assumes the result holds at least one table.
        if (ds.Tables[0].Rows.Count > 0)
        {
            grv_Shift.DataSource = ds.Tables[0];
            grv_Shift.DataBind();
            divShift.Visible = true;
            gcheckParentLevelExist = true;
            btn_done1.Visible = true;
        }
        else
            gcheckParentLevelExist = false;
        lbl_Error.Text = "";
    }




    /// <summary>
    /// Runs only on the first request. Each list is bound only when its query returns rows, and
    /// every item gets its text as a tooltip.
    /// </summary>
    private void BindingEmployeeCategoryandType()
    {
        DataSet ds = new DataSet();
        // get category
        ds = objEmployee.SelectCategoryDetailsEmployee("");
        if (ds != null)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlEmpCatagory.DataSource = ds;
                ddlEmpCatagory.DataTextField = "CategoryName";
                ddlEmpCatagory.DataValueField = "CategoryId";
                ddlEmpCatagory.DataBind();
            }
            // DataBind has already copied the rows into list items, so the dataset is no longer
            // needed.
            ds.Dispose();
            foreach (ListItem item in ddlEmpCatagory.Items)
                item.Attributes.Add("title", item.Text);
        }
        //get type
        DataSet ds1 = objEmployee.SelectTypeDetailsEmployee("");
        if (ds1 != null)
        {
            if (ds1.Tables[0].Rows.Count > 0)
            {
                ddlEmpType.DataSource = ds1;
                ddlEmpType.DataTextField = "TypeName";
                ddlEmpType.DataValueField = "TypeId";
                ddlEmpType.DataBind();
            }
            ds1.Dispose();
            foreach (ListItem item in ddlEmpType.Items)
                item.Attributes.Add("title", item.Text);
        }
    }


    /// <summary>
    /// Ticks the grid rows whose IDs are in the comma-separated Session["EmployeeIds"]. Each match
    /// is removed from the stored list. For example, with "12,34", a row with ID 12 leaves "34".
    /// </summary>
    public void CheckEmployeeId_CheckBox()
    {
        // Split below throws if the session key was never set, so callers need a string there,
        // even an empty one.
        string EmployeeIds = (string)Session["EmployeeIds"];

        char[] splitter = { ',' };
        string[] sessionEmployeeIds = EmployeeIds.Split(splitter);
        foreach (GridViewRow row in grv_Shift.Rows)
        {
            string empid = ((Label)row.FindControl("lbl_EmpId")).Text;
            foreach (string tmpEmpid in sessionEmployeeIds)
            {
                if (tmpEmpid == empid)
                {
                    HtmlInputCheckBox chk1 = (HtmlInputCheckBox)row.FindControl("deletethis");
                    if (chk1 != null)
                    {
                        chk1.Checked = true;
                        // The loop still walks the array split before it, while the stored list
                        // shrinks. For "12,34,12" and a row with ID 12, both 12s are removed and
                        // "34" is stored.
                        EmployeeIds = string.Join(",", Array.FindAll(EmployeeIds.Split(splitter), id => id != empid));
                        Session["EmployeeIds"] = EmployeeIds;
                    }
                }
            }
        }
    }


    protected void butGo_Click(object sender, EventArgs e)
    {
        // Each search starts with an empty EmployeeIds list.
        Session["EmployeeIds"] = "";
        // The selected level moves into currentSession and parentLevelId is cleared. A second
        // click with no new level then gives a null level, which shiftDataBind treats as 0 and
        // answers with the level alert.
        Session["currentSession"] = Session["parentLevelId"];
        Session["parentLevelId"] = null;
        shiftDataBind();
        if (checkLevel)
        {
            return;
        }

        if (gcheckParentLevelExist)
        {
            divShift.Visible = true;
            btn_done1.Visible = true;
            string myScript = "<script language='javascript'>";
            // Scrolls the page down so the result grid is in view.
            myScript += "$('html, body').animate({scrollTop: 800}, 'slow');";
            myScript += "</script>";
            this.Page.RegisterStartupScript("Display Message ShiftAllocationAdd", myScript);
        }
        else
        {
            btn_done1.Visible = false;
            string myScript = "<script language='javascript'>";
            // No matching employees: the confirm button and grid container are hidden.
            myScript += "alert('" + rm.GetString("Alert_Thereisnorecord", ci) + "');";
            myScript += "</script>";
            this.Page.RegisterStartupScript("Display Message", myScript);
            divShift.Visible = false;
        }
    }
    protected void grv_Shift_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        // Header rows have RowIndex -1, so only the first data row on each bound page is
        // preselected. Its radio value goes into the hidden field.
        if (e.Row.RowIndex == 0)
        {
            HtmlInputRadioButton rdbId = (HtmlInputRadioButton)e.Row.FindControl("rdbID");
            rdbId.Checked = true;
            hdnEmployeeCodeId.Value = rdbId.Value;
        }
    }

    protected void grv_Shift_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Rebinds with the current text boxes, drop-down lists and session level, so the new page
        // uses the same filters as the current one.
        grv_Shift.PageIndex = e.NewPageIndex;
        shiftDataBind();
    }

    private void LoadStrings(CultureInfo ci)
    {
        butGo.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Go", ci);
        btn_done1.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Ok", ci);
        // Columns 1 and 2 must be the employee ID and name columns in the grid markup.
        grv_Shift.Columns[1].HeaderText = rm.GetString("email_EmployeeId", ci);
        grv_Shift.Columns[2].HeaderText = rm.GetString("email_EmployeeName", ci);
        lblEmployeeId.Text = rm.GetString("email_EmployeeId", ci);
        lblEmployeeName.Text = rm.GetString("email_EmployeeName", ci);
        lblFilter.Text = rm.GetString("lblFilter", ci);
        lbl_Man.Text = rm.GetString("IndicatesMandatoryFields", ci);
        lblEmpCategory.Text = rm.GetString("lblEmpCategory", ci);
        lblEmpType.Text = rm.GetString("lblEmpType", ci);
    }

    protected void btn_done1_Click(object sender, EventArgs e)
    {
        // Nothing is inserted without a level, but the details reload and the window refresh below
        // still run.
        if (Session["currentSession"] != null && Session["currentSession"] != (object)string.Empty)
        {
            org_levelsEventData orgLevels = new org_levelsEventData();
            orgLevels.GetOrgParentLevels_FromID(Convert.ToInt32(Session["currentSession"]));
            DataSet dsOrgLevels = orgLevels.GetOrgParentLevels();
            if (dsOrgLevels != null && dsOrgLevels.Tables[0].Rows.Count > 0)
            {
                // Only the first parent level row is compared with Session["previousCompanyId"].
                int parentlevelid = Convert.ToInt32((dsOrgLevels.Tables[0].Rows[0]["LevelID"]).ToString());
                if (Convert.ToInt32(Session["previousCompanyId"]) == parentlevelid)
                {
                    InsertEmployeeDetails();
                    Session["CheckRecordsAddInPopUP"] = "TEst";
                    Session["ISSingleorMultiple"] = "IsSingle";
                }
                else
                {
                    int EmpId = int.Parse(Session["EmpAutoID"].ToString());
                    // When the parent level differs from the stored company, the logged-in user's
                    // shift details are deleted before the insert, which deletes again for the
                    // same ID.
                    obj.DeleteEmpShiftDetails(EmpId);
                    InsertEmployeeDetails();
                    Session["CheckRecordsAddInPopUP"] = "TEst";
                    Session["ISSingleorMultiple"] = "IsSingle";
                }
            }
        }


        // Stores fresh details for the logged-in user in the session, for the page that reloads
        // next.
        DataSet ds = obj.SelectEmployeeDetails(loginEmployeeId);
        Session["EmpDetails"] = ds;

        string OpenerPostback_script = "<script language=\"javascript\">";
        // The top window reloads with "?fl=1" in place of any query string it had. The modal is
        // then hidden in the parent page.
        OpenerPostback_script = OpenerPostback_script + "window.top.location.href = window.top.location.href.split('?')[0] + '?fl=1';";
        OpenerPostback_script += "parent.$('#myModal').modal('hide');";
        OpenerPostback_script += "</script>";
        // Response.Write puts the script ahead of the page markup, so it runs as soon as the
        // response loads.
        Response.Write(OpenerPostback_script);
    }
    /// <summary>
    /// For each grid row whose radio button is checked, finds the matching employee by code,
    /// deletes the shift details stored for the logged-in user and inserts the chosen employee.
    /// Delete must come before insert for each match.
    /// </summary>
    protected void InsertEmployeeDetails()
    {
        int EMP_AUTO_ID = 0;
        int i = 0;
        string EMP_CODE_ID = string.Empty;
        string EMP_NAME = string.Empty;
        string EmployeeIds = Convert.ToString(Session["EmployeeIds"]);

        char[] splitter = { ',' };
        string[] sessionEmployeeIds = EmployeeIds.Split(splitter);

        LevelID = Convert.ToInt32(Session["currentSession"]);

        Rpt_Common GetNode = new Rpt_Common();
        string Nodes = "";
        // At level 0, Nodes stays empty and is passed to the query as is.
        if (LevelID != 0)
        {
            Nodes = GetNode.getNodes(LevelID, Convert.ToString(Session["LevelRights"]));
        }
        string EmpName = "%" + txtEmployeeName.Text.Replace("'", "''") + "%";
        string Emp_Shift_ID = null;
        if (Session["PopShiftEmpId"] != null)
        {
            Emp_Shift_ID = Convert.ToString(Session["PopShiftEmpId"]);
        }
        if (this.ViewState["Employees"] != null)
        {
            // An employee list in ViewState is used in place of a new query.
            ds = (DataSet)this.ViewState["Employees"];
        }
        else
        {
            // Category and type come from session keys, not from the drop-down lists; a missing
            // key converts to 0.
            ds = obj.SelectEmployeeForShiftAlloc(Convert.ToInt32(Session["EmpAutoID"]), Nodes, Convert.ToString(Session["UserGroupName"]), Convert.ToString(Session["GradeLevel"]), Emp_Shift_ID, LevelID, txtEmployeeName.Text, Convert.ToInt16(Session["EmpCategoryShift"]), Convert.ToInt16(Session["EmpTypeShift"]), 1);
        }
        int empCount = ds.Tables[0].Rows.Count;

        HtmlInputRadioButton rd;

        foreach (GridViewRow row in grv_Shift.Rows)
        {
            // The radio button must sit in the first cell of each row.
            rd = (HtmlInputRadioButton)row.Cells[0].FindControl("rdbId");
            if (rd.Checked)
            {
                string empid = ((Label)row.FindControl("lbl_EmpId")).Text;
                for (i = 0; i < empCount; i++)
                {
                    // Matches on the code text shown in the grid, not on the numeric employee ID.
                    if (ds.Tables[0].Rows[i]["Employee_Code_Id"].ToString() == empid)
                    {
                        EMP_AUTO_ID = Convert.ToInt32(ds.Tables[0].Rows[i]["Employee_Id"].ToString());
                        EMP_CODE_ID = ds.Tables[0].Rows[i]["Employee_Code_Id"].ToString();
                        EMP_NAME = ds.Tables[0].Rows[i]["Employee Name"].ToString();

                        obj.DeleteEmpShiftDetails(Convert.ToInt32(Session["EmpAutoID"]));
                        // Single quotes in the name are doubled before the insert.
                        obj.InsertEmpDetails(EMP_AUTO_ID, EMP_CODE_ID, EMP_NAME.Replace("'", "''"), loginEmployeeId);

                    }
                }
            }
        }
    }

    private void loadcss()
    {
        string strActiveLanguage = Convert.ToString(Session["Session_ActiveLanguage"]);
        // Rebuilds rm and ci as Page_Load does, so loadcss works on its own.
        rm = new ResourceManager(strActiveLanguage, Assembly.Load("App_GlobalResources"));
        ci = Thread.CurrentThread.CurrentCulture;
        htmlSelectEmpPop.Attributes.Add("dir", rm.GetString("Direction", ci));

        // Only the Resources.Resource_AR resource set gets the right-to-left stylesheets. All
        // other languages get the left-to-right ones, and the fonts file is the same for both.
        if (strActiveLanguage == "Resources.Resource_AR")
        {
            stylebootstrap.Href = "../bootstrap/css/bootstrap-rtl.min.css";
            stylefontawesome.Href = "../bootstrap/font-awesome/css/font-awesome-rtl.css";
            styleAdminLTE.Href = "../dist/css/AdminLTE.min-rtl.css";
            stylecustom.Href = "../dist/css/custom-rtl.css";
            stylefonts.Href = "../dist/css/fonts.css";
            styleselect2.Href = "../plugins/select2/select2.min-rtl.css";
            styleProgressBar.Href = "../css/ProgressBar-rtl.css";
            styleAutocomp.Href = "../bootstrap/css/autoCompleteNew-rtl.css";
        }
        else
        {
            stylebootstrap.Href = "../bootstrap/css/bootstrap.min.css";
            stylefontawesome.Href = "../bootstrap/font-awesome/css/font-awesome.css";
            styleAdminLTE.Href = "../dist/css/AdminLTE.min.css";
            stylecustom.Href = "../dist/css/custom.css";
            stylefonts.Href = "../dist/css/fonts.css";
            styleselect2.Href = "../plugins/select2/select2.min.css";
            styleProgressBar.Href = "../css/ProgressBar.css";
            styleAutocomp.Href = "../bootstrap/css/autoCompleteNew.css";

        }
    }
}
