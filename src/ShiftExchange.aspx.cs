/*
 * Lets a user search employees in the organization level held in the session and shows them in a
 * paged grid. The first row's radio button is preselected and its value is copied into a hidden
 * field. The isFrom query value is read on every request and passed as the last search argument,
 * so it filters the results. Page_Load fills the category and type lists on the first request and
 * sets up rm and ci, which every alert script needs; with no active language the popup closes
 * instead. The Go button moves Session["parentLevelId"] into Session["currentSession"], and
 * shiftDataBind reads it and reports back through checkLevel and gcheckParentLevelExist.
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
public partial class Transactions_PopUp_ShiftExchange : Base.BasePage
{
    /// <summary>
    /// Data access for the employee search.
    /// </summary>
    ShiftAllocationEvendata obj = new ShiftAllocationEvendata();
    EmployeeEventData objEmployee = new EmployeeEventData();

    /// <summary>
    /// Filled by shiftDataBind; a new page object per request means it holds data only within one
    /// request.
    /// </summary>
    DataSet ds = new DataSet();
    /// <summary>
    /// Set in Page_Load and loadcss; LoadStrings and every alert script read them.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    int LevelID;
    /// <summary>
    /// Set true by shiftDataBind when no level is selected, so butGo_Click stops after the level
    /// alert.
    /// </summary>
    bool checkLevel = false;
    /// <summary>
    /// True only when the last search returned at least one row.
    /// </summary>
    bool gcheckParentLevelExist = false;
    /// <summary>
    /// Stays empty when the query string has no isFrom value. It is read outside the IsPostBack
    /// check, so postbacks use it too.
    /// </summary>
    string isFrom = "";
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        if (Request.QueryString["isFrom"] != null)
        {
            isFrom = Request.QueryString["isFrom"].ToString();
        }
        if (!IsPostBack)
        {
            btn_done1.Visible = false;
            // The Txt parameter must be present on the first request, because ToString on a
            // missing value throws.
            hdnTxtField.Value = Request.QueryString["Txt"].ToString();
            if (Request.QueryString["isFrom"] != null)
            {
                isFrom = Request.QueryString["isFrom"].ToString();
            }
            BindingEmployeeCategoryandType();
            acEmployeeId.TargetControlID = "txtEmployeeId";
        }
        // With no active language, the opener is refreshed and the popup closes, and the request
        // ends there: no handler runs without rm and ci.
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
            string strActiveLanguage = Convert.ToString(Session["Session_ActiveLanguage"]);
            rm = new ResourceManager(strActiveLanguage, Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
            aspnetForm.Attributes.CssStyle.Add("Direction", rm.GetString("Direction", ci));

            LoadStrings(ci);
            loadcss();

            string myScript = "";
            myScript += "<script language='javascript'>";
            // Passes seven localized strings to the client function. The last two use the current
            // UI culture, since they have no culture argument.
            myScript += "SetAlertMessages_DeleteRestore('" + rm.GetString("Alert_ConfirmDelete", ci) + "','" + rm.GetString("Alert_SelectItemsToDelete", ci) + "','" + rm.GetString("Alert_ConfirmDeletePermanent", ci) + "','" + rm.GetString("Alert_Areyousuretorestore", ci) + "','" + rm.GetString("Alert_SelectItemsToRestore", ci) + "','" + rm.GetString("Alert_SelectItemToForwarded") + "','" + rm.GetString("Alert_SelectItemToApproved") + "');";
            myScript += "</script>";
            this.Page.RegisterStartupScript("SetAlertMessages", myScript);
        }

    }

    public void shiftDataBind()
    {
        // A missing level converts to 0 and takes the alert path.
        LevelID = Convert.ToInt32(Session["currentSession"]);
        if (LevelID == 0)
        {
            // Rebinds with no data source so that no rows are shown.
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
        string Nodes = GetNode.getNodes(LevelID, Convert.ToString(Session["LevelRights"]));




        // The drop-down lists must hold integer values, because an empty SelectedValue makes
        // Convert.ToInt32 throw. isFrom is the only argument that differs from a plain search.
        ds = obj.SelectEmployeeforpopup(Convert.ToInt32(Session["EmpAutoId"]), Nodes, Convert.ToString(Session["UserGroupName"]), Convert.ToString(Session["GradeLevel"]), Convert.ToInt32(Session["currentSession"]), txtEmployeeId.Text, txtEmployeeName.Text, Convert.ToInt32(ddlEmpCatagory.SelectedValue), Convert.ToInt32(ddlEmpType.SelectedValue), isFrom);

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
    /// Ticks the rows whose IDs appear in Session["EmployeeIds"] and removes them from that list.
    /// </summary>
    public void CheckEmployeeId_CheckBox()
    {
        // Split throws if the session key was never set.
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
                        // The stored list shrinks while the loop walks the array split before it.
                        // For "7,9" and a row with ID 7, "9" is stored.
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
        // parentLevelId is cleared after the move, so a second click with no new level gives the
        // level alert.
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
        // preselected and copied into the hidden field.
        if (e.Row.RowIndex == 0)
        {
            HtmlInputRadioButton rdbId = (HtmlInputRadioButton)e.Row.FindControl("rdbID");
            rdbId.Checked = true;
            hdnEmployeeCodeId.Value = rdbId.Value;
        }
    }

    protected void grv_Shift_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // Rebinds with the current filters and isFrom, so the new page uses the same search.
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
