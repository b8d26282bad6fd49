/*
 * Answers an AJAX request for an employee's remaining LOP days: it reads the employee, leave type,
 * date range and optional year setting from the query string, gets a DataSet from
 * GetRemainingNoOfLOP, and writes its tables as XML or the bare text "Fail".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Data;

public partial class Transactions_AjaxRemainingNoOfLOPDays : Base.BasePage
{
    LeaveApplicationEventData objLeaveApplicationEventData=new LeaveApplicationEventData();
    DataSet dsRemainingNoOfLOPDays = new DataSet();
    cls_Common objclsCommon = new cls_Common();
	
	int intYearSettingsId;
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);

        // A blank employee or leave type, or the dropdown placeholder "-Select-", gives "Fail"
        // without calling the data layer.
        if (Request.QueryString["EmpId"].ToString() == "" ||  Request.QueryString["leaveTypeId"].ToString() == "" || Request.QueryString["leaveTypeId"].ToString() == "-Select-")
        {
            Response.Write("Fail");
        }
        else
        {
            int EmpId = Convert.ToInt32(Request.QueryString["EmpId"]);
            int leaveTypeId = Convert.ToInt32(Request.QueryString["leaveTypeId"]);
            String fromDate = Request.QueryString["LeaveFromDate"].ToString();
            String toDate = Request.QueryString["LeaveToDate"].ToString();

            fromDate = objclsCommon.DateConvertion(Session["MDateFormat"].ToString(), fromDate);
            toDate = objclsCommon.DateConvertion(Session["MDateFormat"].ToString(), toDate);
            // intYearSettingsId stays 0 unless ApplicationYear is present and non-empty.
            if (Request.QueryString["ApplicationYear"] != string.Empty)
            {
                if (Request.QueryString["ApplicationYear"] != null)
                {
                    intYearSettingsId = Convert.ToInt32(Request.QueryString["ApplicationYear"]);
                }
            }
            try
            {
                // Both dates go down as ToShortDateString text, so their layout follows the
                // current thread culture.
                dsRemainingNoOfLOPDays = objLeaveApplicationEventData.GetRemainingNoOfLOP(EmpId, leaveTypeId, Convert.ToDateTime(fromDate).ToShortDateString(), Convert.ToDateTime(toDate).ToShortDateString(),intYearSettingsId);
                if (dsRemainingNoOfLOPDays.Tables.Count > 0 && dsRemainingNoOfLOPDays.Tables[0].Rows.Count > 0)
                {
                    // With the first table renamed, each of its rows is written as a Details
                    // element by GetXml.
                    dsRemainingNoOfLOPDays.Tables[0].TableName = "Details";
                    if (dsRemainingNoOfLOPDays.Tables["Details"].Rows.Count > 0)
                    {
                        Response.Clear();
                        Response.ContentType = "text/xml";
                        Response.Write(dsRemainingNoOfLOPDays.GetXml());
                        dsRemainingNoOfLOPDays.Dispose();
                    }
                }
                else
                {
                    Response.Clear();
                    Response.ContentType = "text/xml";
                    Response.Write("Fail");
                }
            }
            catch
            {
                // A lookup or date-parsing failure yields the same "Fail" body as an empty result.
                Response.Clear();
                Response.ContentType = "text/xml";
                Response.Write("Fail");
            }
        }
        // Ending the response here keeps page markup from being added after the XML or "Fail"
        // text.
        Response.End();
    }

}
