/*
 * Builds the leave sanction filter page, where the user picks a status, a date range and optional
 * swipe card, name or employee id filters, and is sent on to a listing page when matching records
 * exist. Every request reloads the resource manager and culture, relabels the controls, passes
 * localized alert texts to client script, and sends users without view rights on page 24 away. On
 * the View click, the validators must pass, a company must be set in session, and its parent
 * company's settings must require approval for the LeaveSanction module. The selected status then
 * picks one of two counting methods and one of two target pages, with the filters carried in the
 * query string and session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Resources;

using System.Data.SqlClient;

public partial class Transactions_TA_UI_Transactions_LeaveSanction : Base.BasePage
{
    #region variables
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    DataSet ds_Checkuser = new DataSet();
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();

    cls_Common objClassCommon = new cls_Common();

    DataSet dsEmployeeGroup = new DataSet();


    /// <summary>
    /// Rebuilt on every request in Page_Load, because the validators and the click handler run
    /// after Load and read their messages through rm and ci.
    /// </summary>
    System.Resources.ResourceManager rm;
    CultureInfo ci;

    /// <summary>
    /// Scratch fields shared by CurrentMonthStartDate and NextMonthEndDate; each call overwrites
    /// them, so their values only hold right after the call that set them.
    /// </summary>
    DateTime CurrentDate;
    int month;
    int year;
    int date;
    int TotalDays;
    string gstrDateFormat;
    string strFromDateTime;
    string strToDateTime;
    int payrollConfig;
    #endregion
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        // First load only: checks page access, hands the client the input date format, and picks
        // the menu entry, using 248 when license page 185 is absent (count 0) and 24 otherwise.
        if (!Page.IsPostBack)
        {
            CheckPages(0);
            Hidden1.Value = Convert.ToString(Session["IDateFormat"]);
            payrollConfig = objClassCommon.CheckPageExistsInLicense(185);
            if (payrollConfig == 0)
            {
                objClassCommon.menu("LeaveTransaction", "248");
            }
            else
            {
                objClassCommon.menu("LeaveTransaction", "24");
            }
        }
        // This part runs on postbacks as well, since the control texts set by LoadStrings,
        // including the ddlStatus item texts that btn_View_Click compares, must be in place on
        // every request.
        string strLangCode = Convert.ToString(Session["Session_ActiveLanguage"]);
        rm = new System.Resources.ResourceManager(strLangCode,
        System.Reflection.Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        site.SiteMapProvider = System.Convert.ToString(Session["SiteMapProvider"]);
        LoadStrings(ci);
        gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
        string stralertmsg = "";
        // The localized texts are passed as arguments to client functions so that the browser-side
        // checks show their messages in the session language.
        stralertmsg += "<script language='javascript'>";
        stralertmsg = stralertmsg + "MaxLengthh('" + rm.GetString("Alert_MaximumLengthis", ci) + "');";
        stralertmsg = stralertmsg + "SetAlertMessages('" + rm.GetString("Alert_EnterDate", ci) + "','" + rm.GetString("Alert_EnterToDate", ci) + "','" + rm.GetString("Alert_SelectStatus", ci) + "');";
        stralertmsg = stralertmsg + "SetAlertCheckDate('" + rm.GetString("Alert_Validmonthdatefourdigit", ci) + "','" + rm.GetString("Alert_Validdatemonthfourdigit", ci) + "','" + rm.GetString("Alert_Invalidyearentry", ci) + "','" + rm.GetString("Alert_Invalidmonthentry", ci) + "','" + rm.GetString("Alert_Invaliddateentry", ci) + "','" + rm.GetString("Alert_IncorrectdateformatDDMONYYYY", ci) + "','" + rm.GetString("Alert_Entertime", ci) + "','" + rm.GetString("Alert_Invalidvalueforhours", ci) + "','" + rm.GetString("Alert_Invalidvalueforminites", ci) + "','" + rm.GetString("Alert_Invalidtimeformat1", ci) + "','" + rm.GetString("Alert_PleaseentervalidDateandTime", ci) + "','" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMM", ci) + "','" + rm.GetString("Alert_ValiddatemonthMMDDYYHHMMTT", ci) + "','" + rm.GetString("Alert_PleaseentervalidDateandTime", ci) + "','" + rm.GetString("Alert_Invalidvalueforhours", ci) + "','" + rm.GetString("Alert_Invalidvalueforminites", ci) + "');";
        stralertmsg += "</script>";
        Page.RegisterStartupScript("SetAlertMessages", stralertmsg);
        // Without view rights UserRights redirects, and the redirect ends the request.
        UserRights();
        if (!IsPostBack)
        {
            // The default range runs from the first day of the previous month to the last day of
            // the next month, shown in the session's MDateFormat.
            txtFromDate.Text = Convert.ToDateTime(CurrentMonthStartDate().ToString()).ToString(Session["MDateFormat"].ToString());
            txtToDate.Text = Convert.ToDateTime(NextMonthEndDate()).ToString(Session["MDateFormat"].ToString());
        }
    }
    /// <summary>
    /// Returns only the number of matching rows; the table itself is dropped, and btn_View_Click
    /// uses the count to choose between redirecting and alerting that there are no records.
    /// SuperAdmin users, or users whose HasSpecialRights session value is the text True, get the
    /// admin query, which takes the dates as strings. Everyone else gets the other query, which
    /// needs DateTime values, so a date string that Convert.ToDateTime cannot read throws here.
    /// </summary>
    public int bindLeaveSanctionDetails(string LevelId, string Status, string From_Date, string To_Date,string strSwipeCardNo,string strEmployeeName,string strEmployeeCodeId)
    {
        DataTable objDataTable = new DataTable();
        int intcount = 0;

        //Check if the Log in is super admin
        if (Convert.ToString(Session["UserGroupName"]) == "SuperAdmin" || Convert.ToString(Session["HasSpecialRights"]) == "True")
        {
            //Get all Data   
            objDataTable = objLeaveApplicationEventData.GetLeaveSanctionDetailsForSuperAdmin(Convert.ToInt32(Session["EmpAutoID"]), LevelId, Status, From_Date, To_Date, strSwipeCardNo, strEmployeeName, strEmployeeCodeId, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]), 0, 0);
            intcount = objDataTable.Rows.Count;
        }
        else
        {
            objDataTable = objLeaveApplicationEventData.GetLeaveSanctionDetails(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Status, Convert.ToDateTime(From_Date), Convert.ToDateTime(To_Date), strSwipeCardNo, strEmployeeName, strEmployeeCodeId, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]), 0, 0);
            intcount = objDataTable.Rows.Count;
        }
        return intcount;
    }

    /// <summary>
    /// For Bulk Approval
    /// </summary>
    public int bindLeaveSanctionDetailsForBulkApproval(string LevelId, string Status, string From_Date, string To_Date, string strSwipeCardNo, string strEmployeeName, string strEmployeeCodeId)
    {
        // Unlike bindLeaveSanctionDetails, the company argument comes from LevelId through
        // Convert.ToInt16, so a LevelId above 32767 throws OverflowException.
        DataTable objDataTable = new DataTable();
        int intcount = 0;

        //Check if the Log in is super admin
        if (Convert.ToString(Session["UserGroupName"]) == "SuperAdmin" || Convert.ToString(Session["HasSpecialRights"]) == "True")
        {
            //Get all Data   
            objDataTable = objLeaveApplicationEventData.GetLeaveSanctionDetailsForSuperAdmin(Convert.ToInt32(Session["EmpAutoID"]), LevelId, Status, From_Date, To_Date, strSwipeCardNo, strEmployeeName, strEmployeeCodeId, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(LevelId), 0, 0);
            intcount = objDataTable.Rows.Count;
        }
        else
        {
            // The status comes from Session["LeaveSanctionStatus"] instead of the Status argument,
            // which is why btn_View_Click stores that value before calling here.
            objDataTable = objLeaveApplicationEventData.GetLeaveSanctionDetails(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Session["LeaveSanctionStatus"].ToString(), Convert.ToDateTime(From_Date), Convert.ToDateTime(To_Date), strSwipeCardNo, strEmployeeName, strEmployeeCodeId, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(LevelId), 0, 0);
            intcount = objDataTable.Rows.Count;
        }
        return intcount;
    }
    /// <summary>
    /// Returns the first day of the month before the current one, keeping the current time of day.
    /// For 15 March, subtracting 14 days gives 1 March, and going back a month gives 1 February.
    /// On 1 March nothing is subtracted, so the result is 1 February as well.
    /// </summary>
    public DateTime CurrentMonthStartDate()
    {
        CurrentDate = System.DateTime.Now;
        CurrentDate = CurrentDate.AddDays(-(CurrentDate.Day - 1));
        CurrentDate = CurrentDate.AddMonths(-1);
        return CurrentDate;
    }
    /// <summary>
    /// Returns the last day of the next month at the current time of day. On 15 March, one month on
    /// is 15 April; April has 30 days, and adding 30 - 15 = 15 days gives 30 April. On 31 January,
    /// AddMonths stops at the last day of February, so 28 - 28 = 0 days are added and the result is
    /// 28 February.
    /// </summary>
    public DateTime NextMonthEndDate()
    {
        CurrentDate = System.DateTime.Now;
        CurrentDate = CurrentDate.AddMonths(+1);
        month = CurrentDate.Month;
        year = CurrentDate.Year;
        TotalDays = System.DateTime.DaysInMonth(year, month);
        date = CurrentDate.Day;
        date = TotalDays - date;
        CurrentDate = CurrentDate.AddDays(date);
        return CurrentDate;
    }
    /// <summary>
    /// Server validator that converts both text boxes from the session format to parseable strings
    /// and accepts only when To is not before From. TimeSpan.Days truncates toward zero, so a gap
    /// of -0.5 days counts as 0 and passes, while -1 day or more fails.
    /// </summary>
    public void CompareDate(Object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);

            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");
            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");
            DateTime dtToDate = DateTime.Parse(strToDateTime);
            DateTime dtFromDate = DateTime.Parse(strFromDateTime);
            TimeSpan ts = dtToDate.Subtract(dtFromDate);
            int tsDays = ts.Days;
            if (tsDays >= 0)
            {
                e.IsValid = true;
            }
            else
            {
                // Only the ordering failure shows a message; a conversion or parse exception
                // reaches the catch below and sets IsValid false silently.
                Message(rm.GetString("Msg_GrearterThanFrmDate", ci));
                e.IsValid = false;
            }
        }
        catch
        {
            e.IsValid = false;
        }
    }
    /// <summary>
    /// Accepts a From date not earlier than now, counted in whole days. Because Days truncates
    /// toward zero, a From date 10 hours before now gives 0 and passes, while one 34 hours before
    /// now gives -1 and fails.
    /// </summary>
    public void CompareCurrentdate(Object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(this.Session["MDateFormat"]);

            strFromDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtFromDate.Text, "D");
            DateTime dtcurrentdate = DateTime.Now;
            DateTime dtFromDate = DateTime.Parse(strFromDateTime);
            TimeSpan ts = dtFromDate.Subtract(dtcurrentdate);
            int tsDays = ts.Days;
            if (tsDays >= 0)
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

    /// <summary>
    /// Same rule as CompareCurrentdate, applied to the To date; a date that does not parse is invalid.
    /// </summary>
    public void CompareTodate(Object s, ServerValidateEventArgs e)
    {
        try
        {
            gstrDateFormat = Convert.ToString(this.Session["MDateFormat"]);

            strToDateTime = objClassCommon.DateTimeConvertion(gstrDateFormat, txtToDate.Text, "D");
            DateTime dtcurrentdate = DateTime.Now;
            DateTime dtToDate = DateTime.Parse(strToDateTime);
            TimeSpan ts = dtToDate.Subtract(dtcurrentdate);
            int tsDays = ts.Days;
            if (tsDays >= 0)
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
    /// <summary>
    /// Finds the first parent level of the given level. GetOrgParentLevels takes no argument, and
    /// its DataSet is read after GetOrgParentLevels_FromID has been called with the level id on the
    /// same object. Returns 0 when there is no DataSet or its first table has no rows.
    /// </summary>
    public int getParentCompany(int iEmployeeLevelID)
    {
        org_levelsEventData objOrgLevelData = new org_levelsEventData();
        objOrgLevelData.GetOrgParentLevels_FromID(iEmployeeLevelID);
        DataSet dsParentLevels = objOrgLevelData.GetOrgParentLevels();
        int iEmpLevelID = 0;
        if (dsParentLevels != null && dsParentLevels.Tables[0].Rows.Count > 0)
        {
            iEmpLevelID = Convert.ToInt32(dsParentLevels.Tables[0].Rows[0]["LevelID"].ToString());
        }

        return iEmpLevelID;
    }
    /// <summary>
    /// When license page 228 is not enabled (any count other than 1), approval is treated as
    /// required. Otherwise the Boolean column named by strModule in the first settings row decides:
    /// false gives ApprovalNotRequired, true gives ApprovalRequired, and no rows gives NotDefined.
    /// A null DataSet or one without tables leaves the empty string, which btn_View_Click lets
    /// through like ApprovalRequired.
    /// </summary>
    public string GetApprovalStatus(int intCompanyId, string strModule)
    {
        int LicCount2 = 0;
        LicCount2 = objClassCommon.CheckPageExistsInLicense(228);

        string strApprovalStatus = string.Empty;
        if (LicCount2 == 1)
        {
            DataSet dsApprovalSettings = new DataSet();
            ShiftEvenData objShift = new ShiftEvenData();
            dsApprovalSettings = objShift.SelectApprovalSettings(intCompanyId);
            if (dsApprovalSettings != null && dsApprovalSettings.Tables.Count > 0)
            {
                if (dsApprovalSettings.Tables[0].Rows.Count > 0)
                {
                    if (!Convert.ToBoolean(dsApprovalSettings.Tables[0].Rows[0][strModule]))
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
        }
        else
        {
            strApprovalStatus = "ApprovalRequired";
        }
        return strApprovalStatus;
    }
    /// <summary>
    /// The ddlStatus items are addressed by position 0 to 4 (All, Approved, Forwarded, Pending,
    /// Reject), so the list needs at least five items in that order; btn_View_Click matches these
    /// same texts.
    /// </summary>
    private void LoadStrings(CultureInfo ci)//Page Specific Language Translation Function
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

        ddlStatus.Items[0].Text = rm.GetString("ExportData_All", ci);
        ddlStatus.Items[1].Text = rm.GetString("btn_Approved", ci);
        ddlStatus.Items[2].Text = rm.GetString("btn_Forwarded", ci);
        ddlStatus.Items[3].Text = rm.GetString("btn_Pending", ci);
        ddlStatus.Items[4].Text = rm.GetString("btn_Reject", ci);
        lblFilter.Text = rm.GetString("lblFilter", ci);
    }
    /// <summary>
    /// Checks view rights for page 24 for the user's group; an empty first table redirects to the
    /// transaction landing page.
    /// </summary>
    private void UserRights()
    {
        ds_Checkuser = objCheckUser.checkRights(24, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("TransactionLandingPage.aspx");
        }
    }
    protected void btn_View_Click(object sender, EventArgs e)
    {
        if (Page.IsValid == true)
        {
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);


            String strAlert = String.Empty;
            int intCompanyId = Convert.ToInt32(Session["parentLevelId"]);
            int intParentCompanyId;
            string strApprovalStatus;
            string strMessage = string.Empty;

            string strSwipeCardNo = string.Empty;
            string strEmployeeName = string.Empty;
            string strEmployeeCodeId = string.Empty;

            strSwipeCardNo = txtSwipeCard.Text;
            // Single quotes in the name and id are doubled before they are passed on, while the
            // swipe card number is taken as typed, untrimmed.
            strEmployeeName = txt_EmpName.Text.Trim().Replace("'", "''");
            strEmployeeCodeId = txtEmployeeId.Text.Trim().Replace("'", "''");


            // Filter values from an earlier search are cleared from session, and the chosen status
            // is stored because bindLeaveSanctionDetailsForBulkApproval reads it from there.
            Session["strSwipeCardNo"] = null;
            Session["strEmployeeName"] = null;
            Session["strEmployeeCodeId"] = null;

            Session["LeaveFrom_Date"] = null;
            Session["LeaveTo_Date"] = null;
            Session["LeaveSanctionStatus"] = ddlStatus.SelectedValue;

            strAlert = "";
            strAlert += "<script language='javascript'>";
            string strModuleName = "LeaveSanction";

            //Finding Approval Status
            if (Session["parentLevelId"] == null || Convert.ToInt32(Session["parentLevelId"]) == 0)
            {
                strMessage = rm.GetString("Alert_SelectCompany", ci);
                strAlert = strAlert + "alert('" + strMessage + "');";
                strAlert += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", strAlert);
                return;
            }

            // Approval settings come from the parent of the session company, while the search
            // below is filtered by the session company itself.
            intParentCompanyId = getParentCompany(Convert.ToInt32(Session["parentLevelId"]));

            strApprovalStatus = GetApprovalStatus(intParentCompanyId, strModuleName);
            // ApprovalNotRequired and NotDefined both end with an alert; ApprovalRequired and any
            // other value, including the empty string, go on to the search.
            if (strApprovalStatus == "ApprovalNotRequired")
            {
                strMessage = rm.GetString("Alert_ApprovalNotRequiredforthiscompany", ci);
                strAlert = strAlert + "alert('" + strMessage + "');";
                strAlert += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", strAlert);
                return;
            }
            else if (strApprovalStatus == "ApprovalRequired")
            {
            }
            else if (strApprovalStatus == "NotDefined")
            {
                strMessage = rm.GetString("Alert_ApprovalSettingsnotdefinedforthiscompany", ci);
                strAlert = strAlert + "alert('" + strMessage + "');";
                strAlert += "</script>";
                Page.RegisterStartupScript("AlertManualApproval", strAlert);
                return;
            }
            //Finding Approval Status end



            if (ddlStatus.SelectedItem.Text == rm.GetString("ExportData_All", ci) || ddlStatus.SelectedItem.Text == rm.GetString("btn_Approved", ci) || ddlStatus.SelectedItem.Text == rm.GetString("btn_Reject", ci))
            {
                // The statuses are told apart by the selected item's text, which matches only
                // because LoadStrings set the items from the same resource keys on this request.
                // All, Approved and Reject go to the regular view page.
                int count = bindLeaveSanctionDetails(Convert.ToString(intCompanyId), ddlStatus.SelectedValue, objClassCommon.DateConvertion(gstrDateFormat, txtFromDate.Text), objClassCommon.DateConvertion(gstrDateFormat, txtToDate.Text), strSwipeCardNo, strEmployeeName, strEmployeeCodeId);
                if (count != 0)
                {
                    Session["LevelId"] = intCompanyId;
                    // The redirect ends the request here; the date texts go into the URL as typed,
                    // while the three filter values are URL-encoded.
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionView.aspx?LevelId=" + intCompanyId + "&Status=" + ddlStatus.SelectedValue + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(strSwipeCardNo) + "&strEmployeeName=" + Server.UrlEncode(strEmployeeName) + "&strEmployeeCodeId=" + Server.UrlEncode(strEmployeeCodeId) + "");
                }
                else
                {
                    strMessage = rm.GetString("Alert_Thereisnorecord", ci);
                    strAlert = strAlert + "alert('" + strMessage + "');";
                    strAlert += "</script>";
                    Page.RegisterStartupScript("AlertManualApproval", strAlert);
                }
            }
            else if (ddlStatus.SelectedItem.Text == rm.GetString("btn_Forwarded", ci) || ddlStatus.SelectedItem.Text == rm.GetString("btn_Pending", ci))
            {
                // Forwarded and Pending use the bulk approval count and, when rows exist, the bulk
                // approval view page.
                int count = bindLeaveSanctionDetailsForBulkApproval(Convert.ToString(intCompanyId), ddlStatus.SelectedValue, objClassCommon.DateConvertion(gstrDateFormat, txtFromDate.Text), objClassCommon.DateConvertion(gstrDateFormat, txtToDate.Text), strSwipeCardNo, strEmployeeName, strEmployeeCodeId);
                if (count != 0)
                {
                    Session["LevelId"] = intCompanyId;
                    Response.Redirect("../Transactions/TA_UI_Transactions_LeaveSanctionViewForBulkApproval.aspx?LevelId=" + intCompanyId + "&Status=" + ddlStatus.SelectedValue + "&From_Date=" + txtFromDate.Text + "&To_Date=" + txtToDate.Text + "&strSwipeCardNo=" + Server.UrlEncode(strSwipeCardNo) + "&strEmployeeName=" + Server.UrlEncode(strEmployeeName) + "&strEmployeeCodeId=" + Server.UrlEncode(strEmployeeCodeId) + "");
                }
                else
                {
                    strMessage = rm.GetString("Alert_Thereisnorecord", ci);
                    strAlert = strAlert + "alert('" + strMessage + "');";
                    strAlert += "</script>";
                    Page.RegisterStartupScript("AlertManualApproval", strAlert);
                }
            }
        }
    }
}
