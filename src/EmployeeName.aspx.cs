/*
 * Answers a request carrying an EmpId query value with one plain-text line about that employee,
 * for a caller that reads the raw response rather than a rendered page. Page_Load turns LevelId
 * and the session's LevelRights into a set of level nodes, and GetEmployeeName then looks the
 * employee up within them. It stores the successive-days count for the employee's parent level in
 * session and writes the fields joined by commas. An unknown employee gets the text "Invalid
 * Employee ID", and a request without EmpId gets an empty body.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Resources;


public partial class Transactions_EmployeeName : Base.BasePage
{
    #region Initializations
    ManualEntryEventData obj = new ManualEntryEventData();
    string EmpCode;
    string EmpName;
    string LevelId;
    string level;
    string isFrom = string.Empty;
    int employeeId;
    string EmpDesignation = "";
    string ReportingTo_Name = "";
    string LeaveApproval_Name = "";
    string DepartmentName = "";
    LeaveApplicationEventData objLeaveApplicationEventData = new LeaveApplicationEventData();
    int DaysForSuccessive;
    int NewLevelId;
    #endregion Initializations
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        if (!string.IsNullOrEmpty(Request.QueryString["EmpId"]))
        {
            EmpCode = Convert.ToString(Request.QueryString["EmpId"]);
            LevelId = Convert.ToString(Request.QueryString["LevelId"]);

            if (Request.QueryString["isFrom"] != null)
            {
                isFrom = Request.QueryString["isFrom"].ToString();
            }

            //Get all the Subnodes of Level Id 
            Rpt_Common objRpt_Common = new Rpt_Common();
            // A missing LevelId stays null, and Convert.ToInt32 turns null into 0, so getNodes is
            // then called with level 0.
            level = objRpt_Common.getNodes(Convert.ToInt32(LevelId), Convert.ToString(Session["LevelRights"]));

            GetEmployeeName(EmpCode, level, isFrom);
        }
        else
        {
            Response.Clear();
            Response.End();
        }
    }
    private void GetEmployeeName(string EmpCode, string level, string isFrom)
    {
        DataSet dsEmpName = obj.SelectEmpName(Convert.ToInt32(Session["EmpAutoId"]), EmpCode, Convert.ToString(Session["UserGroupName"]), Convert.ToString(Session["GradeLevel"]), level, 0, isFrom);
        if (dsEmpName != null)
        {
            if (dsEmpName.Tables[0].Rows.Count > 0)
            {
                EmpName = Convert.ToString(dsEmpName.Tables[0].Rows[0]["Employee Name"]);
                employeeId = Convert.ToInt32(dsEmpName.Tables[0].Rows[0]["Employee_Id"]);
                EmpDesignation = Convert.ToString(dsEmpName.Tables[0].Rows[0]["TitleName"]);
                ReportingTo_Name = Convert.ToString(dsEmpName.Tables[0].Rows[0]["ReportingTo_Name"]);
                LeaveApproval_Name = Convert.ToString(dsEmpName.Tables[0].Rows[0]["LeaveApproval_Name"]);
                DepartmentName = Convert.ToString(dsEmpName.Tables[0].Rows[0]["DepartmentName"]);

                // The successive-days count is keyed by the parent level of the employee that was
                // found, not by the LevelId from the query, and it is left in session for later
                // requests.
                NewLevelId = obj.GettingParentLevelidUsingEmpAutoID(employeeId);
                DaysForSuccessive = objLeaveApplicationEventData.GetSuccessiveDaysCount(NewLevelId);

                Session["DaysForSuccessive"] = DaysForSuccessive;
                Response.Clear();
                // Six values in this order: name, employee id, title, reporting-to name,
                // leave-approval name and department; the caller splits them on commas.
                Response.Write(EmpName + "," + employeeId + "," + EmpDesignation + "," + ReportingTo_Name + "," + LeaveApproval_Name + "," + DepartmentName);
                Response.End();
            }
            else
            {
                Response.Clear();
                Response.Write("Invalid Employee ID");
                Response.End();
            }
            dsEmpName.Dispose();
        }
    }
}
