/*
 * Lets a leave approver pick a date range, status checkboxes and optional employee filters, then
 * sends them in a query string to a leave sanction listing page. Page_Load sends away users of
 * edition "1" and users without view rights. It then loads localized labels through the
 * ResourceManager and, on the first request, fills the status list and the default dates. On View,
 * the company in Session["parentLevelId"] is resolved to its parent company, and that company's
 * approval setting for the LeaveSanction module decides whether the request goes on. The license
 * result kept in payrollConfig picks between the plain target pages and menu and the _Angler ones.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;


public partial class Transactions_TA_UI_Transactions_LeaveSanction_Angler : Base.BasePage
{
    /// <summary>
    /// Built on every request in Page_Load from the active language session value; LoadStrings
    /// reads through it, so it must be created before LoadStrings runs.
    /// </summary>
    ResourceManager rm;
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    DataSet ds_Checkuser = new DataSet();

    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    cls_Common objClassCommon = new cls_Common();
    DataSet dsEmployeeGroup = new DataSet();

    /// <summary>
    /// Written by CurrentMonthStartDate, which returns the same value it stores here.
    /// </summary>
    DateTime CurrentDate;
    /// <summary>
    /// These three fields are shared scratch space for the date validators, each of which
    /// overwrites them before use.
    /// </summary>
    private string gstrDateFormat;
    private string strFromDateTime;
    private string strToDateTime;

    /// <summary>
    /// Result of the license check for page 185, taken again on every request. A value of 0 selects
    /// the non-Angler pages and menu id "248"; any other value selects the _Angler pages and menu
    /// id "260".
    /// </summary>
    private int payrollConfig;
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);

        // Session["Edition"] is dereferenced with ToString, so it must be set before this page
        // loads, or the request throws.
        if (Session["Edition"].ToString() == "1")
        {
            Response.Redirect("TransactionLandingPage.aspx");
        }
        payrollConfig = objClassCommon.CheckPageExistsInLicense(185);
        if (!Page.IsPostBack)
        {
            CheckPages(0);

            Hidden1.Value = Convert.ToString(Session["IDateFormat"]);
            if (payrollConfig == 0)
            {
                objClassCommon.menu("LeaveTransaction", "248");
            }
            else
            {
                objClassCommon.menu("LeaveTransaction", "260");
            }
        }
        string strLocale = Session["Session_ActiveLanguage"].ToString();
        // Session_ActiveLanguage holds the resource base name looked up in the App_GlobalResources
        // assembly; the thread's current culture picks the translation.
        rm = new ResourceManager(strLocale, Assembly.Load("App_GlobalResources"));
        CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        LoadStrings(ci);
        // Runs on postbacks too, so the view right is checked again on every click.
        UserRights();
        if (!IsPostBack)
        {
            // The status list gets its full set of entries only if the user has reporting-to
            // records or sanction records, or is SuperAdmin, or has special rights; otherwise it
            // holds just the placeholder. Each matching block rebuilds the same list, so the
            // blocks differ only in which checkbox they pre-tick.
            ddlStatus.Items.Clear();
            ddlStatus.Items.Insert(0, "-Select Status-");
            // Expects one row with a RecordsCount column; a positive count ticks Pending by
            // default.
            DataSet ds1 = objLeaveApplicationEventData.GetRecordsCountLeaveReportingTo(Convert.ToInt32(Session["EmpAutoId"]));
            if (Convert.ToInt32(ds1.Tables[0].Rows[0]["RecordsCount"]) > 0)
            {
                ddlStatus.Items.Clear();
                ddlStatus.Items.Insert(0, "-Select Status-");
                ddlStatus.Items.Insert(1, "All");
                ddlStatus.Items.Insert(2, "Approved");
                ddlStatus.Items.Insert(3, "Forwarded");
                ddlStatus.Items.Insert(4, "Pending");
                ddlStatus.Items.Insert(5, "Rejected");
                ddlStatus.Items.Insert(6, "Resend");
                ddlStatus.Items.Insert(7, "Reply");
                CBPending.Checked = true;
            }

            // Same check against sanction records; a positive count ticks Forwarded, so both
            // Pending and Forwarded can start ticked.
            DataSet ds = objLeaveApplicationEventData.GetRecordsCountLeaveSanction(Convert.ToInt32(Session["EmpAutoId"]));
            if (Convert.ToInt32(ds.Tables[0].Rows[0]["RecordsCount"]) > 0)
            {
                ddlStatus.Items.Clear();
                ddlStatus.Items.Insert(0, "-Select Status-");
                ddlStatus.Items.Insert(1, "All");
                ddlStatus.Items.Insert(2, "Approved");
                ddlStatus.Items.Insert(3, "Forwarded");
                ddlStatus.Items.Insert(4, "Pending");
                ddlStatus.Items.Insert(5, "Rejected");
                ddlStatus.Items.Insert(6, "Resend");
                ddlStatus.Items.Insert(7, "Reply");
                CBForwarded.Checked = true;
            }
            if (Session["UserGroupName"].ToString() == "SuperAdmin" || Session["HasSpecialRights"].ToString() == "True")
            {
                ddlStatus.Items.Clear();
                ddlStatus.Items.Insert(0, "-Select Status-");
                ddlStatus.Items.Insert(1, "All");
                ddlStatus.Items.Insert(2, "Approved");
                ddlStatus.Items.Insert(3, "Forwarded");
                ddlStatus.Items.Insert(4, "Pending");
                ddlStatus.Items.Insert(5, "Rejected");
                ddlStatus.Items.Insert(6, "Resend");
                ddlStatus.Items.Insert(7, "Reply");
            }
            // Sets the default range in the session's MDateFormat: From is the first day of the
            // previous month and To is today plus one month. On 15 March this gives 1 February to
            // 15 April.
            txtFromDate.Text = Convert.ToDateTime(CurrentMonthStartDate().ToString()).ToString(Session["MDateFormat"].ToString());
            txtToDate.Text = Convert.ToDateTime(DateTime.Now.AddMonths(1).ToShortDateString()).ToString(Session["MDateFormat"].ToString().Trim());
        }
    }
    /// <summary>
    /// Server validator. Both texts are first normalized from the user's MDateFormat by
    /// DateTimeConvertion and then parsed. Equal dates give 0 days and pass. Input that cannot be
    /// converted lands in the catch and fails without a message.
    /// </summary>
    public void CompareDate(object s, ServerValidateEventArgs e)
    {
        try
        {

            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");
            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");

            DateTime dtTo = DateTime.Parse(strToDateTime);
            DateTime dtFrom = DateTime.Parse(strFromDateTime);
            TimeSpan t = dtTo.Subtract(dtFrom);
            int intdays = t.Days;
            if (intdays >= 0)
                e.IsValid = true;
            else
            {
                Message("To Date should be greater than From Date");
                e.IsValid = false;
            }
        }
        catch
        {
            e.IsValid = false;
        }
    }

    /// <summary>
    /// Checks that From is not earlier than now by a whole day. TimeSpan.Days truncates toward
    /// zero, so a From value 10 hours before now gives 0 and passes, while one 34 hours before
    /// gives -1 and fails.
    /// </summary>
    public void CompareCurrentdate(object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");

            DateTime dtLogin = DateTime.Now;
            DateTime dtFrom = DateTime.Parse(strFromDateTime);

            TimeSpan t = dtFrom.Subtract(dtLogin);
            int intdays = t.Days;
            if (intdays >= 0)
                e.IsValid = true;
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

    /// <summary>
    /// Same rule as CompareCurrentdate, applied to the To date.
    /// </summary>
    public void CompareTodate(object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");

            DateTime dtLogin = DateTime.Now;
            DateTime dtTo = DateTime.Parse(strToDateTime);

            TimeSpan t = dtTo.Subtract(dtLogin);
            int intdays = t.Days;
            if (intdays >= 0)
                e.IsValid = true;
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


    protected void btn_View_Click(object sender, EventArgs e)
    {

        // Runs only when every validator on the page has passed.
        if (Page.IsValid)
        {

            string alerttxt = string.Empty;
            // Convert.ToInt32 turns a missing session value into 0, so this line does not throw
            // before the null check below.
            int intCompanyID = Convert.ToInt32(Session["parentLevelId"]);
            int intParentCompanyId;
            string strApprovalStatus = string.Empty;
            string strModule = string.Empty;
            string swipecard = txtSwipeCard.Text;
            // Single quotes in the name and code are doubled before these values are URL-encoded
            // into the query string; the swipe card text is passed as typed.
            string empname = txt_EmpName.Text.Trim().Replace("'", "''");
            string empcode = txtEmployeeId.Text.Trim().Replace("'", "''");

            alerttxt = "";
            alerttxt = alerttxt + "<script language='javascript'>";


            bool parentNodeStatus = true;
            strModule = "LeaveSanction";
            // A missing or zero level means no company is selected. The alert is registered as a
            // startup script and the handler stops.
            if (Session["parentLevelId"] == null)
                parentNodeStatus = false;
            else if (Convert.ToInt32(Session["parentLevelId"]) == 0)
                parentNodeStatus = false;
            if (parentNodeStatus == false)
            {

                strApprovalStatus = "Select a company";
                alerttxt = alerttxt + "alert('" + strApprovalStatus + "');";
                alerttxt += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", alerttxt);
                return;
            }
            intParentCompanyId = getParentCompany(Convert.ToInt32(Session["parentLevelId"]));
            // Only "ApprovalRequired" goes on without an alert. An empty result also matches none
            // of the branches below and continues to the redirect; GetApprovalStatus returns one
            // when no settings table comes back.
            strApprovalStatus = GetApprovalStatus(intParentCompanyId, strModule);

            if (strApprovalStatus == "ApprovalNotRequired")
            {
                strApprovalStatus = "Approval Not Required for this company";
                alerttxt = alerttxt + "alert('" + strApprovalStatus + "');";
                alerttxt += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", alerttxt);
                return;
            }
            else if (strApprovalStatus == "ApprovalRequired")
            {
            }
            else if (strApprovalStatus == "NotDefined")
            {
                strApprovalStatus = "Approval Settings not defined for this company";
                alerttxt = alerttxt + "alert('" + strApprovalStatus + "');";
                alerttxt += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", alerttxt);
                return;
            }

            // Builds a comma list from the ticked boxes in a fixed order and drops the trailing
            // comma. When no box is ticked it uses all six statuses. Example: with Pending and
            // Forwarded ticked, "Pending,Forwarded," becomes "Pending,Forwarded".
            string Status = "";
            if (CbApproved.Checked == true)
            { Status = "Approved,"; }
            if (CBPending.Checked == true)
            { Status = Status + "Pending,"; }
            if (CBResend.Checked == true)
            { Status = Status + "Resend,"; }
            if (CBForwarded.Checked == true)
            { Status = Status + "Forwarded,"; }
            if (CBRejected.Checked == true)
            { Status = Status + "Rejected,"; }
            if (CBReply.Checked == true)
            { Status = Status + "Reply,"; }
            Status = Status.Length > 0 ? Status.Substring(0, Status.Length - 1) : Status;
            Status = Status == "" ? "Approved,Pending,Resend,Forwarded,Rejected,Reply" : Status;
            // The status sent on comes from the checkboxes; the ddlStatus selection is not read
            // here.
            if (payrollConfig == 0)
            {
                // The bulk approval page is chosen only when exactly one status is ticked and it
                // is Forwarded or Pending; any combination goes to the plain view page. The From
                // and To dates are appended as typed, without encoding.
                if (Status == "Forwarded" || Status == "Pending")
                {
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionViewForBulkApproval.aspx?LevelId=" + intCompanyID + "&Status=" + Status + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(swipecard) + "&strEmployeeName=" + Server.UrlEncode(empname) + "&strEmployeeCodeId=" + Server.UrlEncode(empcode));
                }
                else
                {
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionView.aspx?LevelId=" + intCompanyID + "&Status=" + Status + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(swipecard) + "&strEmployeeName=" + Server.UrlEncode(empname) + "&strEmployeeCodeId=" + Server.UrlEncode(empcode));
                }
                
            }
            else
            {
                // Same choice as above, using the _Angler variants of both pages.
                if (Status == "Forwarded" || Status == "Pending")
                {
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionViewForBulkApproval_Angler.aspx?LevelId=" + intCompanyID + "&Status=" + Status + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(swipecard) + "&strEmployeeName=" + Server.UrlEncode(empname) + "&strEmployeeCodeId=" + Server.UrlEncode(empcode));
                }
                else
                {
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionView_Angler.aspx?LevelId=" + intCompanyID + "&Status=" + Status + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(swipecard) + "&strEmployeeName=" + Server.UrlEncode(empname) + "&strEmployeeCodeId=" + Server.UrlEncode(empcode));
                }
            }



        }
    }


    /// <summary>
    /// Resolves a level id to the LevelID of the first row returned by the org level lookup. It
    /// returns 0 when the DataSet is null or its first table is empty.
    /// </summary>
    public int getParentCompany(int iEmployeeLevelID)
    {
        org_levelsEventData orglevels = new org_levelsEventData();

        orglevels.GetOrgParentLevels_FromID(iEmployeeLevelID);
        DataSet ds = orglevels.GetOrgParentLevels();

        int iCompanyId = 0;
        if (ds != null && ds.Tables[0].Rows.Count > 0)
        {
            iCompanyId = Convert.ToInt32(ds.Tables[0].Rows[0]["LevelID"].ToString());
        }
        return iCompanyId;
    }


    /// <summary>
    /// Reads the boolean column named by strModule from the company's first approval settings row.
    /// false gives "ApprovalNotRequired" and true gives "ApprovalRequired". An empty table gives
    /// "NotDefined", and a null DataSet or one with no tables gives an empty string.
    /// </summary>
    public string GetApprovalStatus(int intCompanyId, string strModule)
    {
        DataSet ds = new DataSet();

        ShiftEvenData objShiftEvenData = new ShiftEvenData();

        string strApprovalStatus = string.Empty;

        ds = objShiftEvenData.SelectApprovalSettings(intCompanyId);

        if (ds != null && ds.Tables.Count > 0)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (Convert.ToBoolean(ds.Tables[0].Rows[0][strModule]) == false)
                {
                    strApprovalStatus = "ApprovalNotRequired";
                }
                else
                {
                    strApprovalStatus = "ApprovalRequired";
                }
            }
            else
            {
                strApprovalStatus = "NotDefined";
            }
        }
        return strApprovalStatus;
    }
    /// <summary>
    /// Fills the page captions from the ResourceManager set up in Page_Load. The View button text
    /// keeps two leading non-breaking spaces.
    /// </summary>
    private void LoadStrings(CultureInfo ci)
    {

        lbl_From.Text = rm.GetString("email_FromDate", ci);
        lbl_Status.Text = rm.GetString("email_Status", ci);
        lbl_To.Text = rm.GetString("email_ToDate", ci);
        cus_ComDate.ErrorMessage = rm.GetString("Msg_GrearterThanFrmDate", ci);
        lbl_Header.Text = rm.GetString("Menu_Transactions_LeaveSanction", ci);
        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
        btn_View.Text = "&nbsp;&nbsp;" + rm.GetString("btn_View", ci);
        lbl_EmployeeName.Text = rm.GetString("email_EmployeeName", ci);
        lbl_EmployeeId.Text = rm.GetString("email_EmployeeId", ci);
        lblEmpSwipe.Text = rm.GetString("TerminalDataType_Card_No", ci);



    }

    /// <summary>
    /// Looks up view rights on page 260 for the session's user group. An empty first table sends
    /// the user to the landing page.
    /// </summary>
    private void UserRights()
    {
        ds_Checkuser = objCheckUser.checkRights(260, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("TransactionLandingPage.aspx");
        }
    }
    /// <summary>
    /// Returns the first day of the previous month at the current time of day. Example: 15 March
    /// 10:00 minus 14 days is 1 March 10:00, and minus one month is 1 February 10:00.
    /// </summary>
    public DateTime CurrentMonthStartDate()
    {
        CurrentDate = DateTime.Now;
        CurrentDate = CurrentDate.AddDays(-(CurrentDate.Day - 1));
        CurrentDate = CurrentDate.AddMonths(-1);
        return CurrentDate;
    }
}
