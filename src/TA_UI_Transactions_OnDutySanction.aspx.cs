/*
 * Runs a filter page for on-duty sanction requests: on the first request it checks page access,
 * sets the menu, fills the category and type lists and defaults the date range; on every request
 * it loads localized text, registers client alert messages and redirects users without view
 * rights. On View, the server validators run first, then a company level must be selected in
 * session, the checked status boxes are joined into one list, and BindOndutySanctionDetails counts
 * matching rows through a super-admin or user query. With no rows an alert is shown and the page
 * stays; otherwise the status list goes into session and the browser is redirected to a
 * bulk-approval or plain view page with the filters in the query string.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Resources;
using System.Threading;
using System.Globalization;

public partial class Transactions_TA_UI_Transactions_OnDutySanction : Base.BasePage
{
    /// <summary>
    /// Helper objects for rights checks, menus, date conversion, sanction queries and category/type
    /// lookups; a new page instance, and so new helpers, is built for each request.
    /// </summary>
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    ManualEntryEventData objManualEntryEventData = new ManualEntryEventData();
    cls_Common objClassCommon = new cls_Common();
    EmployeeEventData objEmployee = new EmployeeEventData();

    DataSet dsEmployeeGroup = new DataSet();
    DataSet ds_Checkuser = new DataSet();
    private ResourceManager rm;
    private CultureInfo ci;

    /// <summary>
    /// Scratch date shared by CurrentMonthStartDate and NextMonthEndDate; each overwrites it from
    /// DateTime.Now, so neither depends on the other's earlier value.
    /// </summary>
    DateTime CurrentDate;
    int month;
    int year;
    int date;
    int TotalDays;
    string Employeeid;
    string EmployeeName;
    string EmpCategory;
    string EmpType;
    /// <summary>
    /// Filter values as typed or selected, copied from the controls in btn_View_Click and reused to
    /// build the redirect URL.
    /// </summary>
    string dtFromDate;
    string dtToDate;
    string Status;
    string SwipeCard;
    string gstrDateFormat;
    string strFromDateTime;
    string strToDateTime;
    protected override void Page_Load(object sender, EventArgs e)
    {
        // The base page load runs before anything else here, ahead of the session reads below.
        base.Page_Load(sender, e);
        if (!Page.IsPostBack)
        {
            CheckPages(0);
            // 174 is the same page id that UserRights passes to checkRights.
            objClassCommon.menu("OnDuty", "174");
        }
        // Load resources for the active language
        rm = new ResourceManager(Convert.ToString(this.Session["Session_ActiveLanguage"]), System.Reflection.Assembly.Load("App_GlobalResources"));
        // rm and ci are set again on every request, postbacks included, because fields do not keep
        // their values between requests; LoadStrings and the alert script both read them, so they
        // must be set first.
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        this.site.SiteMapProvider = Convert.ToString(this.Session["SiteMapProvider"]);
        LoadStrings(ci);

        #region GetAlertMessages
        String strScript = "";
        strScript += "<script language='javascript'>";
        strScript += "SetAlertMessages('" + rm.GetString("Alert_SelectStatus", ci) + "','" + rm.GetString("Alert_EnterDate", ci) + "',";
        strScript += "'" + rm.GetString("Alert_EnterToDate", ci) + "','" + rm.GetString("Msg_GrearterThanFrmDate", ci) + "');";
        strScript += "MaxLengthh('" + rm.GetString("Alert_MaximumLengthis", ci) + "');";

        strScript += "SetAlertCheckDate('" + rm.GetString("Alert_Validmonthdatefourdigit", ci) + "','" + rm.GetString("Alert_Validdatemonthfourdigit", ci) + "',";
        strScript += "'" + rm.GetString("Alert_Invalidyearentry", ci) + "','" + rm.GetString("Alert_Invalidmonthentry", ci) + "',";
        strScript += "'" + rm.GetString("Alert_Invaliddateentry", ci) + "','" + rm.GetString("Alert_IncorrectdateformatDDMONYYYY", ci) + "',";
        strScript += "'" + rm.GetString("Alert_Entertime", ci) + "','" + rm.GetString("Alert_Invalidvalueforhours", ci) + "',";
        strScript += "'" + rm.GetString("Alert_Invalidvalueforminites", ci) + "','" + rm.GetString("Alert_Invalidtimeformat1", ci) + "',";
        strScript += "'" + rm.GetString("Alert_PleaseentervalidDateandTime", ci) + "','" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMM", ci) + "',";
        strScript += "'" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMMTT", ci) + "','" + rm.GetString("Alert_PleaseentervalidDateandTime", ci) + "',";
        strScript += "'" + rm.GetString("Alert_Invalidvalueforhours", ci) + "','" + rm.GetString("Alert_Invalidvalueforminites", ci) + "');";

        strScript += "</script>";
        // The key registers the script once per request, so the client receives the localized
        // alert texts on every load.
        Page.RegisterStartupScript("SetAlertMessages", strScript);
        #endregion
        // Runs on every request, so a user whose rights are withdrawn is sent away even on a
        // postback.
        UserRights();

        Hidden1.Value = Convert.ToString(Session["IDateFormat"]);
        if (!IsPostBack)
        {
            // The range runs from the first day of last month to the last day of next month. On 15
            // Mar that is 1 Feb to 30 Apr, shown in the session's MDateFormat.
            txtFromDate.Text = Convert.ToDateTime(CurrentMonthStartDate().ToString()).ToString(this.Session["MDateFormat"].ToString());
            txtToDate.Text = Convert.ToDateTime(NextMonthEndDate()).ToString(this.Session["MDateFormat"].ToString());
            BindingEmployeeCategoryandType();
        }
    }
    public DateTime CurrentMonthStartDate()
    {
        this.CurrentDate = DateTime.Now;
        // With the time of day kept, step back to day 1 of this month. On 15 Mar that is 14 days
        // back, 1 Mar; on 1 Mar it is none.
        this.CurrentDate = this.CurrentDate.AddDays(-(CurrentDate.Day - 1));
        // After the step back to day 1, this moves one more month back, so 15 Mar becomes 1 Feb
        // and 1 Jan becomes 1 Dec of the year before, with the time of day kept.
        this.CurrentDate = this.CurrentDate.AddMonths(-1);
        return this.CurrentDate;
    }
    public DateTime NextMonthEndDate()
    {
        this.CurrentDate = DateTime.Now;
        // AddMonths clamps to the end of a shorter month: 31 Jan becomes 28 Feb in a non-leap
        // year, and 15 Mar becomes 15 Apr.
        this.CurrentDate = this.CurrentDate.AddMonths(1);
        this.month = this.CurrentDate.Month;
        this.year = this.CurrentDate.Year;
        this.TotalDays = DateTime.DaysInMonth(this.year, this.month);
        this.date = this.CurrentDate.Day;
        // Days left to the month's end: 15 Apr gives 30 - 15 = 15, so the result is 30 Apr; 28 Feb
        // gives 0. The time of day is kept.
        this.date = this.TotalDays - this.date;
        this.CurrentDate = this.CurrentDate.AddDays(this.date);
        return this.CurrentDate;
    }
    #region CustomValidation_For_Date_Comparision
    public void CompareDate(object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            // Both text boxes are converted from the session's MDateFormat before parsing, so
            // DateTime.Parse sees the helper's output rather than the raw text.
            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");
            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");

            DateTime dtmRepTo = DateTime.Parse(strToDateTime);
            DateTime dtmRepFrom = DateTime.Parse(strFromDateTime);

            TimeSpan ts = dtmRepTo.Subtract(dtmRepFrom);

            // TimeSpan.Days truncates toward zero, so To must not fall a whole day or more before
            // From; a gap shorter than 24 hours in either direction gives 0 and passes.
            int intno = ts.Days;
            if (intno >= 0)
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch
        {
            // Any failure, whether bad text, a missing session format or a parse error, marks the
            // input invalid instead of throwing.
            e.IsValid = false;
        }
    }
    #endregion
    #region CustomValidation_For_Validate_FromDate
    public void ValidateFromDate(object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");


            DateTime dtmSysReportedDate = DateTime.Now;
            DateTime dtmReportedDate = DateTime.Parse(strFromDateTime);

            // Compared with DateTime.Now, time included. At 10:00 on 5 Mar, 5 Mar 00:00 gives 10
            // hours, so Days is 0 and the date passes; the date must not be a whole day or more
            // ahead of now.
            TimeSpan ts = dtmSysReportedDate.Subtract(dtmReportedDate);

            int intno = ts.Days;
            if (intno >= 0)
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch
        {
            e.IsValid = false;
        }
    }
    #endregion
    #region CustomValidation_For_Validate_ToDate
    public void ValidateToDate(object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");


            DateTime dtmSysReportedDate = DateTime.Now;
            DateTime dtmReportedDate = DateTime.Parse(strToDateTime);

            // Same rule as ValidateFromDate, applied to the To date.
            TimeSpan ts = dtmSysReportedDate.Subtract(dtmReportedDate);

            int intno = ts.Days;
            if (intno >= 0)
            {
                e.IsValid = true;
            }
            else
            {
                e.IsValid = false;
            }
        }
        catch
        {
            e.IsValid = false;
        }
    }
    #endregion

    protected void btn_View_Click(object sender, EventArgs e)
    {
        // IsValid reflects the validators on this page, CompareDate among them, so the query never
        // runs on a rejected date range.
        if (Page.IsValid)
        {
            string strScript = string.Empty;
            string strMessage = string.Empty;
            strScript += "<script language='javascript'>";
            // Convert.ToInt32 turns a missing session value into 0, so the check below catches
            // both a null and a 0 level.
            int ParentLevelId = Convert.ToInt32(Session["parentLevelId"]);

            if (Session["parentLevelId"] == null || Convert.ToInt32(Session["parentLevelId"]) == 0)
            {
                //Select any level to proceed
                strMessage = rm.GetString("Alert_SelectCompany", ci);
                strScript = strScript + "alert('" + strMessage + "');";
                strScript += "</script>";
                // Both alert paths in this handler share this key; only one of them runs per
                // click.
                Page.RegisterStartupScript("AlertManualApproval", strScript);
                return;
            }

            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            Employeeid = txtEmployeeId.Text;
            EmployeeName = txtEmployeeName.Text;
            EmpCategory = ddlEmpCatagory.SelectedItem.Value;
            EmpType = ddlEmpType.SelectedItem.Value;
            dtFromDate = txtFromDate.Text;
            dtToDate = txtToDate.Text;
            Status = ddlStatus.SelectedItem.Value;
            SwipeCard = txtSwipeCard.Text;


            string Statusvalue = "";

            // Each checked box appends its status and a comma; Approved and Rejected give
            // "Approved,Rejected," before the trailing comma is cut.
            Statusvalue = CbApproved.Checked == true ? "Approved," : Statusvalue;
            Statusvalue = CBPending.Checked == true ? Statusvalue + "Pending," : Statusvalue;
            Statusvalue = CBResend.Checked == true ? Statusvalue + "Resend," : Statusvalue;
            Statusvalue = CBForwarded.Checked == true ? Statusvalue + "Forwarded," : Statusvalue;
            Statusvalue = CBRejected.Checked == true ? Statusvalue + "Rejected," : Statusvalue;
            Statusvalue = CBReply.Checked == true ? Statusvalue + "Reply," : Statusvalue;

            Statusvalue = Statusvalue.Length > 0 ? Statusvalue.Substring(0, Statusvalue.Length - 1) : Statusvalue;
            // With no box checked, all six statuses are used, which BindOndutySanctionDetails then
            // turns into "All".
            Statusvalue = Statusvalue == "" ? "Approved,Pending,Resend,Forwarded,Rejected,Reply" : Statusvalue;
            // The query gets dates run through DateConvertion, while the redirect below carries
            // the raw text dates.
            int empCount = BindOndutySanctionDetails(Convert.ToString(ParentLevelId), Statusvalue, Employeeid, EmployeeName, Convert.ToInt32(EmpCategory), Convert.ToInt32(EmpType),
                objClassCommon.DateConvertion(gstrDateFormat, dtFromDate), objClassCommon.DateConvertion(gstrDateFormat, dtToDate), SwipeCard);
            

            if (empCount == 0)
            {
                //There is no record found for selected criteria
                strMessage = rm.GetString("Alert_Thereisnorecord", ci);
                strScript = strScript + "alert('" + strMessage + "');";
                strScript += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", strScript);
                return;
            }
            else
            {
                // The joined list is kept in session for the page redirected to.
                Session["OndutyStatus"] = Statusvalue;              
                // Only a single status of exactly Forwarded or Pending goes to bulk approval; a
                // mix such as "Pending,Forwarded" goes to the plain view page.
                if (Statusvalue == "Forwarded" || Statusvalue =="Pending")
                {
                    // Employee id, name and card number are URL-encoded; the category, type, dates
                    // and status are appended as they are.
                    Response.Redirect("../Transactions/TA_UI_Transactions_OnDutySanctionViewForBulkApproval.aspx?" + "EmpId=" + Server.UrlEncode(Employeeid) + "&EmpName=" + Server.UrlEncode(EmployeeName) + "&EmpCategory=" + EmpCategory + "&EmpType=" + EmpType + "&FromDate=" + dtFromDate + "&ToDate=" + dtToDate + "&Status=" + Statusvalue
                              + "&SwipeCard=" + Server.UrlEncode(SwipeCard));
                }

                else
                {
                    Response.Redirect("../Transactions/TA_UI_Transactions_OnDutySanctionView.aspx?" + "EmpId=" + Server.UrlEncode(Employeeid) + "&EmpName=" + Server.UrlEncode(EmployeeName) + "&EmpCategory=" + EmpCategory + "&EmpType=" + EmpType + "&FromDate=" + dtFromDate + "&ToDate=" + dtToDate + "&Status=" + Statusvalue
                              + "&SwipeCard=" + Server.UrlEncode(SwipeCard));
                }

                
            }
        }
    }

    public int BindOndutySanctionDetails(String LevelId, String Status, String EmployeeID, string EmployeeName, int EmployeeCategory,
            int EmployeeType, string From_Date, string To_Date, String strSwipeCard)
    {
        int RcdSet = 0;
        // This string must match the default built in btn_View_Click character for character, or
        // "All" is never sent.
        if(Status == "Approved,Pending,Resend,Forwarded,Rejected,Reply")
        {
            Status = "All";
        }
        if (Status != null && Status != "")
        {
            // "Approved,Rejected" becomes "Approved','Rejected"; "All" and single statuses have no
            // comma and pass through unchanged.
            Status = Status.Replace(",", "','");
        }
        DataTable dt = new DataTable();
      
            // Users in the SuperAdmin group or with the HasSpecialRights flag set to "True" use
            // the super-admin query; everyone else uses the user query, and both receive the same
            // session values.
            if (Convert.ToString(Session["UserGroupName"]) == "SuperAdmin" || Convert.ToString(Session["HasSpecialRights"])=="True")
            {
                dt = objManualEntryEventData.GetOnDutyEntrySanctionForSuperAdmin(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Status, EmployeeID, EmployeeName, EmployeeCategory,
                    EmployeeType, From_Date, To_Date, strSwipeCard, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]));
                RcdSet= dt.Rows.Count;
            }

            else
            {
                dt = objManualEntryEventData.GetOnDutySanctionForUser(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Status, EmployeeID, EmployeeName, EmployeeCategory,
                    EmployeeType, From_Date, To_Date, strSwipeCard, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]));
                RcdSet = dt.Rows.Count;
            }
        
        // Only the row count is returned; the table is dropped and the target page does the
        // listing itself.
        return RcdSet;
    }

    /// <summary>
    /// To load strings
    /// </summary>
    /// <param name="ci">Culture Info</param>
    private void LoadStrings(CultureInfo ci)
    {
        // Change text for container header as  Filter
        lblFilter.Text = rm.GetString("lblFilter", ci);
        // Change text for header as On Duty Approval
        lbl_Header.Text = rm.GetString("OnDutyApproval_Header", ci);
        // Change text for Employee Name as Name
        lblEmployeeName.Text = rm.GetString("email_EmployeeName", ci);
        // Change text for Employeeid as Code
        lblEmployeeId.Text = rm.GetString("email_EmployeeId", ci);
        // Change text for Category as Category
        lblEmpCategory.Text = rm.GetString("Master_Category", ci);
        // Change text for Type as Type
        lblEmpType.Text = rm.GetString("Master_Type", ci);
        // Change text for FromDate as FromDate
        lbl_From.Text = rm.GetString("email_FromDate", ci);
        // Change text for Status as Status
        lbl_Status.Text = rm.GetString("email_Status", ci);
        // Change text for ToDate as ToDate
        lbl_To.Text = rm.GetString("email_ToDate", ci);
        // Change text for CustomError as Greater Than Frm Date
        cus_ComDate.ErrorMessage = rm.GetString("Msg_GrearterThanFrmDate", ci);

        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
        // Change text for button view as View
        btn_View.Text = "&nbsp;&nbsp;" + rm.GetString("btn_View", ci);
        // Change text for RFIDNo as Card No
        lblEmpSwipe.Text = rm.GetString("TerminalDataType_Card_No", ci);

        // Texts are set by position, so the markup must hold at least five status items in this
        // order, or the indexing throws.
        ddlStatus.Items[0].Text = rm.GetString("ExportData_All", ci);
        ddlStatus.Items[1].Text = rm.GetString("btn_Approved", ci);
        ddlStatus.Items[2].Text = rm.GetString("btn_Forwarded", ci);
        ddlStatus.Items[3].Text = rm.GetString("btn_Pending", ci);
        ddlStatus.Items[4].Text = rm.GetString("btn_Reject", ci);

        // This assignment replaces the error message set a few lines above, so this text is the
        // one shown.
        cus_ComDate.ErrorMessage = rm.GetString("Custom_TodateShouldbegreaterthanFromdate", ci);

        // Sets only the first item of each list; it runs on every request, before the lists are
        // bound on the first request.
        ddlEmpCatagory.Items[0].Text = rm.GetString("Select", ci);
        ddlEmpType.Items[0].Text = rm.GetString("Select", ci);

        cbAll.Text = rm.GetString("ExportData_All", ci);
        CbApproved.Text = rm.GetString("btn_Approved", ci);
        CBForwarded.Text = rm.GetString("btn_Forwarded", ci);
        CBPending.Text = rm.GetString("btn_Pending", ci);
        CBRejected.Text = rm.GetString("btn_Reject", ci);

    }
    private void BindingEmployeeCategoryandType()
    {
        DataSet dsEmployeeCategory = new DataSet();
        try
        {
            dsEmployeeCategory = objEmployee.SelectCategoryDetailsEmployee("");
            if (dsEmployeeCategory != null)
            {
                // The list is bound only when the first table has rows; otherwise it keeps the
                // items from its markup.
                if (dsEmployeeCategory.Tables[0].Rows.Count > 0)
                {
                    ddlEmpCatagory.DataSource = dsEmployeeCategory;
                    ddlEmpCatagory.DataTextField = "CategoryName";
                    ddlEmpCatagory.DataValueField = "CategoryId";
                    ddlEmpCatagory.DataBind();
                }
                // DataBind has already copied the rows into list items, so the data set can be
                // disposed before the items are read below.
                dsEmployeeCategory.Dispose();
                foreach (ListItem item in ddlEmpCatagory.Items)
                {
                    // The title attribute shows each item's full text as a browser tooltip.
                    item.Attributes.Add("title", item.Text);
                }
            }
        }
        catch (Exception Ex)
        {
            throw Ex;
        }

        // To bind Employee Type Dropdown
        DataSet dsEmployeeType = new DataSet();
        try
        {
            // Same steps as the category list, using the type table's TypeName and TypeId columns.
            dsEmployeeType = objEmployee.SelectTypeDetailsEmployee("");
            if (dsEmployeeType != null)
            {
                if (dsEmployeeType.Tables[0].Rows.Count > 0)
                {
                    ddlEmpType.DataSource = dsEmployeeType;
                    ddlEmpType.DataTextField = "TypeName";
                    ddlEmpType.DataValueField = "TypeId";
                    ddlEmpType.DataBind();
                }
                dsEmployeeType.Dispose();
                foreach (ListItem item in ddlEmpType.Items)
                {
                    item.Attributes.Add("title", item.Text);
                }
            }
        }
        catch (Exception Ex)
        {
            throw Ex;
        }
    }

    private void UserRights()
    {
        // Checks the view right on page 174 for the session's user group; no rows means no right.
        ds_Checkuser = objCheckUser.checkRights(174, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            // A relative URL, so it resolves against this page's folder.
            Response.Redirect("TransactionLandingPage.aspx");

        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Leaves the page without validation or any query.
        Response.Redirect("../Transactions/TA_UI_Transactions_ManualTimeEntryList.aspx");
    }
}
