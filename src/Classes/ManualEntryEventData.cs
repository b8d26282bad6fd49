/*
 * Serves the on-duty and shift-requisition sanction searches, an employee lookup and requisition
 * approval. Each search hands its row query and filters to Rpt_Common.Search, which keeps
 * employees in the given levels and every level below them. The user variants add a condition on
 * @p9, the user's id, so only employees reporting to that user remain.
 */
using System;
using System.Data;

public class ManualEntryEventData
{
    /// <summary>
    /// Search appends the JOIN to Employees e itself, so this query names only the r rows.
    /// </summary>
    private const string OnDutyRows = "SELECT r.OnDutyId, e.Employee_Code_Id, e.Employee_Name AS [Employee Name], r.FromDate, r.ToDate, r.Reason, r.Status FROM OnDutyEntries r";

    /// <summary>
    /// A requisition has one date, so the subquery copies RequisitionDate into FromDate and ToDate
    /// for Search's overlap test; a requisition then matches when its date lies within from..to.
    /// </summary>
    private const string RequisitionRows = "SELECT r.ShiftRequisitionID, r.RequisitionDate, e.Employee_Code_Id, e.Employee_Name AS [Employee Name], r.ShiftMonth,"
        + " r.Status, 0 AS SelectedRecords FROM (SELECT *, RequisitionDate AS FromDate, RequisitionDate AS ToDate FROM ShiftRequisitions) r";

    /// <summary>
    /// The employee with the code within the levels: "Employee Name", Employee_Id, TitleName,
    /// ReportingTo_Name, LeaveApproval_Name and DepartmentName.
    /// </summary>
    public DataSet SelectEmpName(int empAutoId, string empCode, string userGroupName, string gradeLevel, string levels, int unused, string isFrom)
    {
        // Both the list and LevelID are wrapped in commas, so the list "3,12" matches level 12 but
        // not 1 or 2; the left joins keep an employee with no reporting person or approver, with
        // null names.
        return SqlHelper.Fill("SELECT e.Employee_Name AS [Employee Name], e.Employee_Id, e.TitleName, r.Employee_Name AS ReportingTo_Name,"
            + " a.Employee_Name AS LeaveApproval_Name, e.DepartmentName FROM Employees e LEFT JOIN Employees r ON r.Employee_Id = e.ReportingTo"
            + " LEFT JOIN Employees a ON a.Employee_Id = e.LeaveApprover WHERE e.Employee_Code_Id = @p0 AND instr(',' || @p1 || ',', ',' || e.LevelID || ',') > 0",
            empCode, levels);
    }

    /// <summary>
    /// The LevelID of the company above the employee's level.
    /// </summary>
    public int GettingParentLevelidUsingEmpAutoID(int empId)
    {
        org_levelsEventData orgLevels = new org_levelsEventData();
        // An unknown employee gives a null scalar, which Convert.ToInt32 turns into level 0.
        orgLevels.GetOrgParentLevels_FromID(Convert.ToInt32(SqlHelper.Scalar("SELECT LevelID FROM Employees WHERE Employee_Id = @p0", empId)));
        DataTable chain = orgLevels.GetOrgParentLevels().Tables[0];
        // The answer is the first row that GetOrgParentLevels returns on the same object, or 0
        // when it returns no rows.
        return chain.Rows.Count > 0 ? Convert.ToInt32(chain.Rows[0]["LevelID"]) : 0;
    }

    public DataTable GetOnDutyEntrySanctionForSuperAdmin(int empAutoId, string levelId, string status, string employeeCode, string employeeName, int employeeCategory,
        int employeeType, string fromDate, string toDate, string swipeCard, string userGroupName, short parentLevelId)
    {
        // The date text is read by ParseDate in MM/dd/yyyy form.
        return Rpt_Common.Search(OnDutyRows, levelId, status, employeeCode, employeeName, swipeCard, employeeCategory, employeeType,
            SqlHelper.ParseDate(fromDate), SqlHelper.ParseDate(toDate), "", empAutoId);
    }

    /// <summary>
    /// As for the super admin, but only the entries of the employees reporting to the user.
    /// </summary>
    public DataTable GetOnDutySanctionForUser(int empAutoId, string levelId, string status, string employeeCode, string employeeName, int employeeCategory,
        int employeeType, string fromDate, string toDate, string swipeCard, string userGroupName, short parentLevelId)
    {
        return Rpt_Common.Search(OnDutyRows, levelId, status, employeeCode, employeeName, swipeCard, employeeCategory, employeeType,
            SqlHelper.ParseDate(fromDate), SqlHelper.ParseDate(toDate), " AND e.ReportingTo = @p9", empAutoId);
    }

    public DataTable ShiftRequisitionApprovalGet(int empAutoId, string levelId, string status, string employeeCode, string employeeName, int employeeCategory,
        int employeeType, string fromDate, string toDate, string userGroupName, short parentLevelId)
    {
        // An empty swipe card makes Search skip that filter.
        return Rpt_Common.Search(RequisitionRows, levelId, status, employeeCode, employeeName, "", employeeCategory, employeeType,
            SqlHelper.ParseDate(fromDate), SqlHelper.ParseDate(toDate), "", empAutoId);
    }

    /// <summary>
    /// As ShiftRequisitionApprovalGet, but only the requisitions of the employees reporting to the
    /// user.
    /// </summary>
    public DataTable GetManualEntrySanctionDetails(int empAutoId, string levelId, string status, string employeeCode, string employeeName, int employeeCategory,
        int employeeType, DateTime fromDate, DateTime toDate, string swipeCard, string userGroupName, short parentLevelId)
    {
        return Rpt_Common.Search(RequisitionRows, levelId, status, employeeCode, employeeName, swipeCard, employeeCategory, employeeType,
            fromDate, toDate, " AND e.ReportingTo = @p9", empAutoId);
    }

    public void UpdateShiftRequisitionApprovalgrid(int shiftRequisitionId, string status, string requisitionDate, int tag)
    {
        // Execute runs this single statement in its own transaction.
        SqlHelper.Execute("UPDATE ShiftRequisitions SET Status = @p1 WHERE ShiftRequisitionID = @p0", shiftRequisitionId, status);
    }
}
