/*
 * Shows a popup grid of shift requisitions, filtered by query-string values, and lets the user set
 * the selected rows to Pending, Approved, Forwarded or Rejected. On the first request Page_Load
 * checks the license, the selected company and that company's approval settings. If a check fails
 * it hides the parent page's modal, adding an alert for the company and settings checks. Otherwise
 * it builds a default date range from the active year settings and binds the grid. The loaded rows
 * live in Session["DataManualEntrySanction"]: the checkbox handlers set each row's SelectedRecords
 * to "1" or "0" there, and the status buttons update only rows marked "1".
 * Session["SelectAllStatus"] carries the header checkbox state across rebinds and paging.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Resources;
using System.Threading;
using AjaxControlToolkit;
using System.Text;
using BusinessAccessLayer;

public partial class Transactions_PopUpShiftRequisitionApproval : Base.BasePage
{
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    ResourceManager rm;
    CultureInfo ci;
    ManualEntryEventData objManualEntryEventData = new ManualEntryEventData();
    ManualEntryEventData objShiftRequisition = new ManualEntryEventData();
    DataTable dtManualEntrySanctionView = new DataTable();
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    YearSettingsEventData objYearSettingsEventData = new YearSettingsEventData();
    int vmonthValue;
    string startDate;
    DataSet dsYearSetting = new DataSet();
    cls_Common objcls_Common = new cls_Common();
    DataSet ds_Checkuser = new DataSet();
    Rpt_Common rptcommon = new Rpt_Common();
    string strSwipeCard = "";
    bool CheckGrid;
    bool statusProcess;
    bool checkRecordExists;
    int intCount;
    int EmployeeCategory;
    int EmployeeType;
    string endDate;
    string gstrDateFormat;
    string LevelId;
    string Status;
    string From_Date;
    string To_Date;
    string StartMonth;
    string EndMonth;
    string StartYear;
    string EndYear;
    string EmployeeID;
    string EmployeeName;

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        int checkPageExists = 0;
        // When license page 98 is absent, only the modal-hiding script is registered and the
        // method returns, so no rights check, strings or data load.
        checkPageExists = objcls_Common.CheckPageExistsInLicense(98);
        if (checkPageExists == 0)
        {
            string script = "";
            script += "<script language='javascript'>";
            script += "parent.$('#myModal').modal('hide');</script>";
            this.Page.RegisterStartupScript("AlertManualApproval", script);
            return;
        }
        string source_Language = Convert.ToString(Session["Session_ActiveLanguage"]);
        rm = new System.Resources.ResourceManager(source_Language, System.Reflection.Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]);
        objcls_Common.menu("ShiftTransaction", "28");

        // Rights, labels and the client alert texts are set only on the first request. The alert
        // texts are passed to client functions that the page's script must define.
        if (!IsPostBack)
        {
            UserRights();
            LoadStrings(ci);
            string script = "";
            script += "<script language='javascript'>";
            script = script + "MaxLengthh('" + rm.GetString("Alert_MaximumLengthis", ci) + "');";
            script += "SetAlertMessages_DeleteRestore('" + rm.GetString("Alert_ConfirmDelete") + "','" + rm.GetString("Alert_SelectItemsToDelete") + "','" + rm.GetString("Alert_ConfirmDeletePermanent") + "','" + rm.GetString("Alert_Areyousuretorestore") + "','" + rm.GetString("Alert_SelectItemsToRestore") + "','" + rm.GetString("Alert_SelectItemToForwarded") + "','" + rm.GetString("Alert_SelectItemToApproved") + "');";
            script += "</script>";
            this.Page.RegisterStartupScript("SetAlertMessages", script);
        }

        // Query-string filters are read on every request, postbacks included. EmpCategory and
        // EmpType must be present and numeric, because .ToString() and Convert.ToInt32 are applied
        // to them directly.
        Status = Convert.ToString(Request.QueryString["Status"]);
        From_Date = Convert.ToString(Request.QueryString["FromDate"]);
        To_Date = Convert.ToString(Request.QueryString["ToDate"]);
        EmployeeID = Convert.ToString(Request.QueryString["EmpId"]);
        EmployeeName = Convert.ToString(Request.QueryString["EmpName"]);
        EmployeeCategory = Convert.ToInt32(Request.QueryString["EmpCategory"].ToString());
        EmployeeType = Convert.ToInt32(Request.QueryString["EmpType"].ToString());
        strSwipeCard = Convert.ToString(Request.QueryString["SwipeCard"]);
        LevelId = rptcommon.getNodes(Convert.ToInt32(Session["parentLevelId"]), Convert.ToString(Session["LevelRights"]));
        gstrDateFormat = Convert.ToString(Session["MDateFormat"]);

        // Non-empty dates are converted from the session date format by DateConvertion. Empty ones
        // stay empty and later default to the bounds of the active year.
        if (From_Date != string.Empty)
        {
            From_Date = objcls_Common.DateConvertion(gstrDateFormat, From_Date);
        }

        if (To_Date != string.Empty)
        {
            To_Date = objcls_Common.DateConvertion(gstrDateFormat, To_Date);
        }

        if (!IsPostBack)
        {
            string status = string.Empty;
            string ApprovalModuleName = string.Empty;
            int intCompanyId;

            string strMessage = "";
            strMessage += "<script language='javascript'>";
            bool parentNodeStatus = true;
            ApprovalModuleName = "ShiftRequisition";
            // A missing or zero parentLevelId means no company is selected. The user is alerted
            // and the modal closes.
            if (Session["parentLevelId"] == null)
                parentNodeStatus = false;
            else
                if (Convert.ToInt32(Session["parentLevelId"]) == 0)
                    parentNodeStatus = false;

            if (!parentNodeStatus)
            {
                Div1.Visible = false;
                strMessage = strMessage + "alert('" + rm.GetString("Alert_SelectCompany", ci) + "');parent.$('#myModal').modal('hide');";
                strMessage += "</script>";
                this.Page.RegisterStartupScript("AlertManualApproval", strMessage);
                return;
            }

            // The company is the LevelID of the first parent level found for the selected level,
            // and its approval setting for the ShiftRequisition column decides whether loading
            // goes on.
            intCompanyId = getParentCompany(Convert.ToInt32(Session["parentLevelId"]));
            status = GetApprovalStatus(intCompanyId, ApprovalModuleName);

            // Only the two blocking results are handled here. "ApprovalRequired", and the empty
            // string GetApprovalStatus returns when no settings table comes back, both fall
            // through and the page loads.
            switch (status)
            {
                case "ApprovalNotRequired":
                    status = rm.GetString("Alert_ApprovalNotRequiredforthiscompany", ci);
                    Div1.Visible = false;
                    strMessage = strMessage + "alert('" + status + "');parent.$('#myModal').modal('hide');";
                    strMessage += "</script>";
                    this.Page.RegisterStartupScript("AlertManualApproval", strMessage);
                    return;

                case "NotDefined":
                    status = rm.GetString("Alert_ApprovalSettingsnotdefinedforthiscompany", ci);
                    Div1.Visible = false;
                    strMessage = strMessage + "alert('" + status + "');parent.$('#myModal').modal('hide');";
                    strMessage += "</script>";
                    this.Page.RegisterStartupScript("AlertManualApproval", strMessage);
                    return;
            }

            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);

            // Without an active year setting the method returns here, leaving the grid unbound and
            // the buttons as declared in markup.
            dsYearSetting = objYearSettingsEventData.GetActiveYearSettings();

            if (dsYearSetting.Tables[0].Rows.Count <= 0)
                return;

            StartMonth = dsYearSetting.Tables[0].Rows[0]["StartMonth"].ToString();
            StartYear = dsYearSetting.Tables[0].Rows[0]["StartYear"].ToString();
            // Month names must match MonthValue exactly. An unknown name gives 0, and
            // DateTime.DaysInMonth then throws for month 0 when the end date is built.
            vmonthValue = MonthValue(StartMonth);
            startDate = vmonthValue.ToString() + "/1/" + StartYear;

            EndMonth = dsYearSetting.Tables[0].Rows[0]["EndMonth"].ToString();
            EndYear = dsYearSetting.Tables[0].Rows[0]["EndYear"].ToString();
            vmonthValue = MonthValue(EndMonth);
            // The end date uses the last day of the end month. For EndMonth "February" in a leap
            // EndYear, DaysInMonth returns 29, so endDate is "2/29/" followed by the year.
            endDate = vmonthValue.ToString() + "/" + DateTime.DaysInMonth(Convert.ToInt32(EndYear), vmonthValue) + "/" + EndYear;

            // A level of "0" is passed on as null to the data queries.
            if (LevelId == "0")
                LevelId = null;

            // The dropdown placeholder text is treated as the "All" status filter.
            if (Status == "-Select Status-")
                Status = "All";

            if (From_Date == string.Empty)
                From_Date = startDate;

            if (To_Date == string.Empty)
                To_Date = endDate;

            BindManualEntrySanctionDetails();

            // The button for the filtered status is hidden. With the Approved filter, Forward is
            // hidden as well.
            switch (Status)
            {
                case "Pending":
                    btnPending.Visible = false;
                    break;

                case "Approved":
                    btnApproved.Visible = false;
                    btnForwarded.Visible = false;
                    break;

                case "Forwarded":
                    btnForwarded.Visible = false;
                    break;

                case "Rejected":
                    btnReject.Visible = false;
                    break;
            }
        }
        checkRecordExists = true;

    }

    /// <summary>
    /// Returns the LevelID from the first row of the parent-level lookup for the given level, or 0
    /// when the lookup yields no rows.
    /// </summary>
    public int getParentCompany(int iEmployeeLevelID)
    {
        org_levelsEventData objLvlEventData = new org_levelsEventData();

        objLvlEventData.GetOrgParentLevels_FromID(iEmployeeLevelID);

        DataSet ds = objLvlEventData.GetOrgParentLevels();

        int iparentLevelId = 0;
        if (ds != null && ds.Tables[0].Rows.Count > 0)
            iparentLevelId = Convert.ToInt32(ds.Tables[0].Rows[0]["LevelID"].ToString());

        return iparentLevelId;
    }

    /// <summary>
    /// Without license page 228 the result is always "ApprovalRequired". With it, the first
    /// settings row's boolean column named by strModule gives "ApprovalNotRequired" (false) or
    /// "ApprovalRequired" (true). A table with no rows gives "NotDefined", and a null dataset or
    /// one with no tables gives an empty string.
    /// </summary>
    public string GetApprovalStatus(int intCompanyId, string strModule)
    {
        int checkPageExists = 0;
        checkPageExists = objcls_Common.CheckPageExistsInLicense(228);
        string result = string.Empty;
        if (checkPageExists == 1)
        {
            DataSet ds = new DataSet();
            ShiftEvenData ShiftEvendata = new ShiftEvenData();

            ds = ShiftEvendata.SelectApprovalSettings(intCompanyId);

            if (ds != null && ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (Convert.ToBoolean(ds.Tables[0].Rows[0][strModule]) == false)
                        result = "ApprovalNotRequired";
                    else
                        result = "ApprovalRequired";
                }
                else
                {
                    result = "NotDefined";
                }
            }

            return result;

        }
        else
        {
            result = "ApprovalRequired";
            return result;
        }
    }


    /// <summary>
    /// Both branches store the row count in Session["TotalEmployees"] and the table in
    /// Session["DataManualEntrySanction"], which the checkbox, paging and status handlers all read
    /// later.
    /// </summary>
    public void BindManualEntrySanctionDetails()
    {
        // SuperAdmin or special-rights users are served by ShiftRequisitionApprovalGet with the
        // date strings as they are. Others go through GetManualEntrySanctionDetails, which takes
        // dates parsed by Convert.ToDateTime under the current culture plus the swipe-card filter.
        // In both, parentLevelId must fit a 16-bit integer or Convert.ToInt16 throws an
        // OverflowException.
        if (Convert.ToString(Session["UserGroupName"]) == "SuperAdmin" || Convert.ToString(Session["HasSpecialRights"]) == "True")
        {
            dtManualEntrySanctionView = objManualEntryEventData.ShiftRequisitionApprovalGet(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Status, EmployeeID, EmployeeName, EmployeeCategory, EmployeeType, From_Date, To_Date, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]));
            Session["TotalEmployees"] = dtManualEntrySanctionView.Rows.Count;
            Session["DataManualEntrySanction"] = dtManualEntrySanctionView;
        }
        else
        {
            dtManualEntrySanctionView = objManualEntryEventData.GetManualEntrySanctionDetails(Convert.ToInt32(Session["EmpAutoId"]), LevelId, Status, EmployeeID, EmployeeName, EmployeeCategory, EmployeeType, Convert.ToDateTime(From_Date), Convert.ToDateTime(To_Date), strSwipeCard, Convert.ToString(Session["UserGroupName"]), Convert.ToInt16(Session["parentLevelId"]));
            Session["TotalEmployees"] = dtManualEntrySanctionView.Rows.Count;
            Session["DataManualEntrySanction"] = dtManualEntrySanctionView;
        }

        if (dtManualEntrySanctionView.Rows.Count > 0)
        {
            gdManualEntrySanctionView.DataSource = dtManualEntrySanctionView;
            gdManualEntrySanctionView.DataBind();
        }
        else
        {
            // The empty table is still bound so the grid renders its empty state. Every action
            // button and the remarks field are then hidden, since there is nothing to act on.
            gdManualEntrySanctionView.DataSource = dtManualEntrySanctionView;
            gdManualEntrySanctionView.DataBind();

            btnApproved.Visible = false;
            btnForwarded.Visible = false;
            btnPending.Visible = false;
            btnReject.Visible = false;
            lblRemarks.Visible = false;
            txtRemarks.Visible = false;
            checkRecordExists = false;
        }

        if (checkRecordExists == true)
        {
            // The header checkall box is set from Session["SelectAllStatus"]. Here .ToString() is
            // called on that value, so the session key must already hold a value.
            CheckBox ChkBoxHeader = (CheckBox)gdManualEntrySanctionView.HeaderRow.Cells[0].FindControl("checkall");

            ChkBoxHeader.Checked = Convert.ToBoolean(Session["SelectAllStatus"].ToString());
        }
    }
    /// <summary>
    /// Maps full English month names, case-sensitively, to 1 through 12. For example, "March" gives
    /// 3, and any other text, such as "march" or "Mar", gives 0.
    /// </summary>
    public int MonthValue(string monthName)
    {
        int theMonth = 0;
        switch (monthName)
        {
            case "January":
                theMonth = 1;
                break;
            case "February":
                theMonth = 2;
                break;
            case "March":
                theMonth = 3;
                break;
            case "April":
                theMonth = 4;
                break;
            case "May":
                theMonth = 5;
                break;
            case "June":
                theMonth = 6;
                break;
            case "July":
                theMonth = 7;
                break;
            case "August":
                theMonth = 8;
                break;
            case "September":
                theMonth = 9;
                break;
            case "October":
                theMonth = 10;
                break;
            case "November":
                theMonth = 11;
                break;
            case "December":
                theMonth = 12;
                break;
            default:
                theMonth = 0;
                break;
        }
        return theMonth;

    }


    private void LoadStrings(System.Globalization.CultureInfo ci)
    {
        // The header text is fixed English, while button captions come from resources with two
        // non-breaking spaces in front.
        lbl_Header.Text = "Shift Requisition Approval";
        this.btnPending.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Pending", ci);
        this.btnApproved.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Approved", ci);
        this.btnForwarded.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Forwarded", ci);
        this.btnReject.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Reject", ci);
        lblRemarks.Text = rm.GetString("email_Remarks", ci);
        this.btn_Back.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Back", ci);

        // Headers are set by column index, so reordering the grid's columns in markup changes
        // which header each string lands on.
        gdManualEntrySanctionView.Columns[2].HeaderText = rm.GetString("email_EmployeeId", ci);
        gdManualEntrySanctionView.Columns[3].HeaderText = rm.GetString("email_EmployeeName", ci);
        gdManualEntrySanctionView.Columns[4].HeaderText = "Shift Month";
        gdManualEntrySanctionView.Columns[5].HeaderText = rm.GetString("email_Status", ci);
    }

    private void UserRights()
    {
        // Requires a "viewPrv" rights row for page 98. Response.Redirect with one argument ends
        // the request, so the return that follows is not reached on redirect.
        ds_Checkuser = objCheckUser.checkRights(98, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv");

        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("TransactionLandingPage.aspx");
            return;
        }
    }

    /// <summary>
    /// Works on the session copy of the grid data, not on posted grid controls, so only rows
    /// flagged by the checkbox handlers are updated. Tag is 1 only when called for Approved.
    /// </summary>
    protected void UpdatedManualTimeEntryStatus(string Status, int Tag)
    {
        string strMessage = string.Empty;
        string strEmail = string.Empty;
        DataTable dt = (System.Data.DataTable)Session["DataManualEntrySanction"];

        string strRemarks = txtRemarks.Text.Trim();
        intCount = dt.Rows.Count;
        if (dt.Rows.Count > 0)
        {
            // The row filter keeps only rows flagged "1", and ToTable copies them into a separate
            // table that the loop walks.
            dt.DefaultView.RowFilter = "SelectedRecords=1";
            DataTable dtCurRecord = dt.DefaultView.ToTable();
            int intTotalRows = 0;

            if (dtCurRecord.Rows.Count > 0)
            {
                // CheckGrid becomes true only when at least one row is selected. The button
                // handlers read it after this call to decide whether to show the select-a-record
                // alert.
                CheckGrid = true;
                for (int i = 0; i < dtCurRecord.Rows.Count; i++)
                {

                    int ShiftRequisitionId = Convert.ToInt32(dtCurRecord.Rows[i]["ShiftRequisitionID"].ToString());
                    string RequisitionDate = dtCurRecord.Rows[i]["RequisitionDate"].ToString();

                    // Each selected row is updated with its ShiftRequisitionID, the new status
                    // text, its RequisitionDate as a string, and Tag.
                    objShiftRequisition.UpdateShiftRequisitionApprovalgrid(ShiftRequisitionId, Status, RequisitionDate, Tag);
                    intTotalRows = intTotalRows + 1;

                }

                // intTotalRows grows once per loop pass, so when the loop finishes without an
                // exception it equals the selected-row count and the success alert is registered.
                if (intTotalRows == dtCurRecord.Rows.Count)
                {
                    string script = "<script language='javascript'>";
                    script += "alert('Shift Requisition Approval saved successfully');";
                    script += "</script>";
                    this.Page.RegisterStartupScript("Alert", script);
                }

            }
        }
    }

    /// <summary>
    /// Expects sender to be a Label and fills it with the localized "no records" text.
    /// </summary>
    public void GetEmptyText(Object sender, EventArgs e)
    {
        Label lbl = (Label)sender;
        lbl.Text = rm.GetString("Alert_Norecordsfound", ci);
    }

    protected void gdManualEntrySanctionView_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            string DisplayTimeFormat = string.Empty;
            string strTimeFormat = Convert.ToString(Session["ITimeFormat"]);
            // A session time format of "%H:%M" selects 24-hour display. Any other value, including
            // an unset one, selects 12-hour display with an AM/PM marker.
            if (strTimeFormat == "%H:%M")
            {
                DisplayTimeFormat = "HH:mm:ss";
            }
            else
            {
                DisplayTimeFormat = "hh:mm:ss tt";
            }


            Label lblManualTimeEntryDate = (Label)e.Row.Cells[1].FindControl("lblManualTimeEntryDate");
            // The date label's text must parse under the current culture, and the MDateFormat
            // session key must be set, or this line throws.
            lblManualTimeEntryDate.Text = Convert.ToDateTime(lblManualTimeEntryDate.Text).ToString(Session["MDateFormat"].ToString());


            Label lblInEntry = (Label)e.Row.Cells[1].FindControl("lblInEntry");
            if (lblInEntry != null)
            {
                if (lblInEntry.Text != string.Empty && lblInEntry.Text != null)
                {
                    // Only text that splits into at least three space-separated parts is
                    // reformatted: a date, a time and a marker. For a value of a date, then
                    // "9:15:00 AM", the time part "9:15:00 AM" becomes "09:15:00" under 24-hour
                    // display. Text with fewer parts is left as it is.
                    string[] strInEntry = lblInEntry.Text.Split(" ".ToCharArray());
                    if (strInEntry.Length > 2)
                    {
                        string InTime = strInEntry[1] + " " + strInEntry[2];
                        lblInEntry.Text = Convert.ToDateTime(strInEntry[0]).ToString(Session["MDateFormat"].ToString()) + " " + Convert.ToDateTime(InTime).ToString(DisplayTimeFormat);
                    }
                }
            }

            Label lblOutEntry = (Label)e.Row.Cells[1].FindControl("lblOutEntry");
            if (lblOutEntry != null)
            {
                if (lblOutEntry.Text != string.Empty && lblOutEntry.Text != null)
                {
                    string[] strOutEntry = lblOutEntry.Text.Split(" ".ToCharArray());
                    if (strOutEntry.Length > 2)
                    {
                        string OutTime = strOutEntry[1] + " " + strOutEntry[2];
                        lblOutEntry.Text = Convert.ToDateTime(strOutEntry[0]).ToString(Session["MDateFormat"].ToString()) + " " + Convert.ToDateTime(OutTime).ToString(DisplayTimeFormat);
                    }
                }
            }

            Label lblManualTimeEntryStatus = (Label)e.Row.Cells[1].FindControl("lblManualTimeEntryStatus");
            if (lblManualTimeEntryStatus != null)
            {
                // Stored English status values are swapped for localized button captions, with
                // Rejected using the btn_Reject text. Any other value is shown unchanged.
                switch (lblManualTimeEntryStatus.Text)
                {
                    case "Approved":
                        lblManualTimeEntryStatus.Text = rm.GetString("btn_Approved", ci);
                        break;

                    case "Forwarded":
                        lblManualTimeEntryStatus.Text = rm.GetString("btn_Forwarded", ci);
                        break;

                    case "Pending":
                        lblManualTimeEntryStatus.Text = rm.GetString("btn_Pending", ci);
                        break;

                    case "Rejected":
                        lblManualTimeEntryStatus.Text = rm.GetString("btn_Reject", ci);
                        break;
                }
            }

            Label lblManualTimeEntryReason = (Label)e.Row.Cells[1].FindControl("lblManualTimeEntryReason");
            if (lblManualTimeEntryReason != null)
            {
                // Only the exact reason "Discrepancy Entry", after trimming, is localized.
                if (lblManualTimeEntryReason.Text.Trim() == "Discrepancy Entry")
                {
                    lblManualTimeEntryReason.Text = rm.GetString("Discrepancy_Entry", ci);
                }
            }

        }
    }

    protected void gdManualEntrySanctionView_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // After a postback the grid holds no data, so each page change rebinds from the session
        // table and then restores the header checkbox.
        gdManualEntrySanctionView.PageIndex = e.NewPageIndex;
        DataTable dt = (System.Data.DataTable)Session["DataManualEntrySanction"];
        gdManualEntrySanctionView.DataSource = dt;
        gdManualEntrySanctionView.DataBind();

        CheckBox ChkBoxHeader = (CheckBox)gdManualEntrySanctionView.HeaderRow.Cells[0].FindControl("checkall");
        // Convert.ToBoolean of an unset session value gives false here, so the header box simply
        // stays unchecked.
        ChkBoxHeader.Checked = Convert.ToBoolean(Session["SelectAllStatus"]);
    }

    protected void grv_Check_CheckedChanged(object sender, EventArgs e)
    {
        CheckBox ChkBoxRows = (CheckBox)sender;
        // The row's hidden id label holds the ShiftRequisitionID. It is placed into a Select
        // expression unquoted, so the label must contain a number.
        string strShiftRequisitionId = ((Label)ChkBoxRows.FindControl("lblManualTimeEntryId")).Text;
        DataTable dtCurrentTable = (System.Data.DataTable)Session["DataManualEntrySanction"];

        DataRow[] foundRow = dtCurrentTable.Select("ShiftRequisitionID = " + strShiftRequisitionId);
        if (foundRow.Length > 0)
        {
            if (ChkBoxRows.Checked == true)
            {
                foundRow[0]["SelectedRecords"] = "1";
            }
            else
            {
                foundRow[0]["SelectedRecords"] = "0";
            }

        }
        // Counting rows still flagged "0" decides the header box. For example, with three rows and
        // two checked the count is 1, so the header is unchecked; checking the third makes the
        // count 0 and the header is checked. The filter is then cleared so later readers see every
        // row.
        dtCurrentTable.DefaultView.RowFilter = "SelectedRecords=0";
        int count = dtCurrentTable.DefaultView.ToTable().Rows.Count;
        dtCurrentTable.DefaultView.RowFilter = string.Empty;

        CheckBox headerCheckBox = (CheckBox)gdManualEntrySanctionView.HeaderRow.Cells[0].FindControl("checkall");
        if (count == 0)
            headerCheckBox.Checked = true;
        else
            headerCheckBox.Checked = false;
        Session["SelectAllStatus"] = headerCheckBox.Checked;

        Session["DataManualEntrySanction"] = dtCurrentTable;
    }
    protected void grv_CheckAll_CheckedChanged(object sender, EventArgs e)
    {
        try
        {

            DataTable dt = (System.Data.DataTable)Session["DataManualEntrySanction"];

            // Every row in the session table takes the header box's state, including rows on other
            // grid pages.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];

                if (((CheckBox)sender).Checked == true)
                {
                    dr["SelectedRecords"] = "1";
                }
                else
                {
                    dr["SelectedRecords"] = "0";
                }
            }
            DataSet DS = new DataSet();
            // The grid is bound to a copy, while the session keeps the original table that the
            // flags were set on.
            DataTable TempTable = dt.Copy();

            DS.Tables.Add(TempTable);

            gdManualEntrySanctionView.DataSource = DS.Tables[0];
            gdManualEntrySanctionView.DataBind();

            Session["DataManualEntrySanction"] = dt;

            // The header box is set again after DataBind, because binding recreates the header row
            // from its template.
            CheckBox headerCheckBox = (CheckBox)gdManualEntrySanctionView.HeaderRow.Cells[0].FindControl("checkall");
            if (((CheckBox)sender).Checked == true)
                headerCheckBox.Checked = true;
            else
                headerCheckBox.Checked = false;
            Session["SelectAllStatus"] = headerCheckBox.Checked;

        }
        catch (Exception Ex)
        {

            throw Ex;
        }
    }

    protected void btnBack_Click(object sender, EventArgs e)
    {
        // Clears the cached grid data before leaving, so a later visit loads fresh data on its
        // first request.
        Session["DataManualEntrySanction"] = null;
        Response.Redirect("Transactions_TA_UI_Transaction_RequisitionApproval.aspx");
    }

    protected void btn_Pending_Click(object sender, EventArgs e)
    {
        // CheckGrid starts false on each request and is set only when rows were selected, so the
        // alert appears when nothing was flagged.
        UpdatedManualTimeEntryStatus("Pending", 0);
        if (!(CheckGrid))
        {
            this.Message(rm.GetString("Alert_SelectAnyRecord", ci));
        }
    }
    protected void btn_Approved_Click(object sender, EventArgs e)
    {
        // Approve is the only action that passes Tag 1 to the update.
        UpdatedManualTimeEntryStatus("Approved", 1);
        if (!(CheckGrid))
        {
            this.Message(rm.GetString("Alert_SelectAnyRecord", ci));
        }
    }
    protected void btn_Forwarded_Click(object sender, EventArgs e)
    {
        UpdatedManualTimeEntryStatus("Forwarded", 0);
        if (!(CheckGrid))
        {
            this.Message(rm.GetString("Alert_SelectAnyRecord", ci));
        }
    }
    protected void btn_Reject_Click(object sender, EventArgs e)
    {
        UpdatedManualTimeEntryStatus("Rejected", 0);
        if (!(CheckGrid))
        {
            this.Message(rm.GetString("Alert_SelectAnyRecord", ci));
        }
    }
    protected void btn_Back_Click(object sender, EventArgs e)
    {
        // Unlike btnBack_Click, this leaves Session["DataManualEntrySanction"] in place.
        Response.Redirect("/Transactions/TA_UI_Transaction_RequisitionApproval.aspx");
    }

    private void Message(string messageContent)
    {
        string script = "<script language='javascript' type='text/javascript'>";
        // The message is placed inside a single-quoted script string as it is, so text containing
        // an apostrophe ends that string early.
        script += "alert('" + messageContent + "');";
        script += " </script>";
        // Message and Message2 share the key "setScript", and only the first script registered
        // under a key is rendered for a request.
        RegisterStartupScript("setScript", script);
        return;
    }

    private void Message2(string messageContent)
    {
        string script = "<script language='javascript' type='text/javascript'>";
        script += "alert('" + messageContent + "');";
        // After the alert, the page reloads by clearing and then restoring its own URL.
        script += "var url = window.location.href;";
        script += "window.location.href='';";
        script += "window.location.href=url;";
        script += " </script>";
        RegisterStartupScript("setScript", script);
        return;
    }
}
