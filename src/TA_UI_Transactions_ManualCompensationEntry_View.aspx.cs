/*
 * Shows one compensation record, chosen by the CoffId query string, as read-only labels with
 * localized captions and either a left-to-right or right-to-left stylesheet set. On every request
 * Page_Load builds the ResourceManager, applies the stylesheets, reads the id and localizes the
 * captions. The rights check and the data load run only on the first request; on postbacks the
 * labels keep their values through view state. Cancel returns to the manual compensation entry
 * page.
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

public partial class Transactions_TA_UI_Transactions_ManualCompensationEntry_View : Base.BasePage
{
    #region Declarations
    /// <summary>
    /// Raw CoffId value; it stays empty when the query string has no such key.
    /// </summary>
    string strCompoffID = string.Empty;
    string strComDate = string.Empty;
    string CompensationDate = string.Empty;
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    LeaveApplicationEventData objEmployeeEventData = new LeaveApplicationEventData();
    DataSet dsCompensation = new DataSet();
    string gstrDateFormat = string.Empty;
    cls_Common objClassCommon = new cls_Common();
    bool isValid = true;
    int intIndividualUser;
    string strFromDateTime;
    int CompOffID;
    DateTime gdtmBackDate;
    DataSet ds_Checkuser = new DataSet();
    #endregion
    
    /// <summary>
    /// Set in Page_Load and set again inside loadcss; LoadStrings reads whichever instance was
    /// built last.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);

        string strLocale = Convert.ToString(Session["Session_ActiveLanguage"]);
        rm = new ResourceManager(strLocale, Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
      

        loadcss();
        
        if (Request.QueryString["CoffId"] != null)
        {
            strCompoffID = Request.QueryString["CoffId"].ToString();
        }
        LoadStrings(ci);

        if (!Page.IsPostBack)
        {
            UserRights();
            // A missing or non-numeric id leaves CompOffID at 0, and that value is still passed to
            // the compensation lookup.
            int.TryParse(strCompoffID, out CompOffID);
            dsCompensation = objEmployeeEventData.SelectCompensationDatabyid(CompOffID);
            intIndividualUser = objCheckUser.CheckIndividualUser(Convert.ToString(Session["UserGroupName"]));
            DataSet ds = objEmployeeEventData.GetEmployeeGroupName(Convert.ToInt32(Session["EmpAutoId"]));
            // Only the first returned row is shown; with no rows the labels keep their markup
            // values.
            if (dsCompensation.Tables[0].Rows.Count > 0)
            {
                lbl_EmployeeID.Text = dsCompensation.Tables[0].Rows[0]["Employee_Id"].ToString();
                lbl_EmployeeName.Text = dsCompensation.Tables[0].Rows[0]["Employee_FirstName"].ToString();
                lbl_LeaveApplicationDate.Text = dsCompensation.Tables[0].Rows[0]["ApplicationDate"].ToString();
                lblFromDate.Text = dsCompensation.Tables[0].Rows[0]["FromDate"].ToString();
                lblType.Text = dsCompensation.Tables[0].Rows[0]["DayWorked"].ToString();
                lblIntime.Text = dsCompensation.Tables[0].Rows[0]["InTime"].ToString();
                lblOuttime.Text = dsCompensation.Tables[0].Rows[0]["OutTime"].ToString();
                lblWorkedHrs.Text = dsCompensation.Tables[0].Rows[0]["WorkedHours"].ToString();
                lblStatus.Text = dsCompensation.Tables[0].Rows[0]["Comp_Status"].ToString();
                lbl_CompOffID.Text = dsCompensation.Tables[0].Rows[0]["Compensation_Id"].ToString();
                lblReason.Text = dsCompensation.Tables[0].Rows[0]["Reason"].ToString();
            }
            // Reads the session date format into the field on the first request only.
            gstrDateFormat = Convert.ToString(Session["MDateFormat"]);
           
        }
    }


    private void UserRights()
    {
        
        // Checks view rights on page 254 for the session's user group. If no row comes back, the
        // user is sent to the landing page before the record is loaded.
        ds_Checkuser = objCheckUser.checkRights(254, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
                Response.Redirect("TransactionLandingPage.aspx");
        }
    }





    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        Response.Redirect("../Transactions/TA_UI_Transactions_ManualCompensationEntry.aspx");
    }
    protected void btn_Delete_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Caption texts come from the ResourceManager built in Page_Load, using the thread's current
    /// culture.
    /// </summary>
    private void LoadStrings(CultureInfo ci)
    {
        lblEmployeeIDLabel.Text = rm.GetString("email_EmployeeId", ci);
        lblEmployeeNameLabel.Text = rm.GetString("email_EmployeeName", ci);
        lblLeaveApplicationDate.Text = rm.GetString("LeaveApplication_LeaveApplicationDate", ci);
        lblFromDateLabel.Text = rm.GetString("lbl_DutyDate", ci);
        lbl_InTime.Text = rm.GetString("ManualTimeEntry_In_Time", ci);
        lbl_outTime.Text = rm.GetString("ManualTimeEntry_Out_Time", ci);
        lbl_DayWorked.Text = rm.GetString("lbl_Dayworked", ci);
        lbl_WorkedHrs.Text = rm.GetString("lbl_ExtraWorkedHrs", ci);
        lblReasonLabel.Text = rm.GetString("email_Reason", ci);

    }
    protected void btnEdit_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds its own ResourceManager and culture, so it does not depend on Page_Load having set
    /// them. It sets the page's dir attribute from the Direction resource string. It then points
    /// the stylesheet links at the RTL files only for the Resources.Resource_AR locale; fonts.css
    /// is the same in both cases.
    /// </summary>
    private void loadcss()
    {
        string strLocale = Convert.ToString(Session["Session_ActiveLanguage"]);
        rm = new ResourceManager(strLocale, Assembly.Load("App_GlobalResources"));
        CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        htmlLeaveView.Attributes.Add("dir", rm.GetString("Direction", ci));

        if (strLocale == "Resources.Resource_AR")
        {

            stylebootstrap.Href = "../bootstrap/css/bootstrap-rtl.min.css";
            stylefontawesome.Href = "../bootstrap/font-awesome/css/font-awesome-rtl.css";
            styleAdminLTE.Href = "../dist/css/AdminLTE.min-rtl.css";
            stylecustom.Href = "../dist/css/custom-rtl.css";
            stylefonts.Href = "../dist/css/fonts.css";
        }
        else
        {
            stylebootstrap.Href = "../bootstrap/css/bootstrap.min.css";
            stylefontawesome.Href = "../bootstrap/font-awesome/css/font-awesome.css";
            styleAdminLTE.Href = "../dist/css/AdminLTE.min.css";
            stylecustom.Href = "../dist/css/custom.css";
            stylefonts.Href = "../dist/css/fonts.css";
        }
    }
}
