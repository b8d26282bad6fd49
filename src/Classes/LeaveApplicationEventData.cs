using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;

public class LeaveApplicationEventData
{
    private const string LeaveRows = "SELECT r.LeaveApplicationId, e.Employee_Code_Id, e.Employee_Name AS [Employee Name], t.LeaveTypeName,"
        + " r.FromDate, r.ToDate, r.NumberOfDays, r.Reason, r.Status FROM LeaveApplications r JOIN LeaveTypes t ON t.LeaveTypeId = r.LeaveTypeId";

    /// <summary>
    /// One row for the employee's leave type in the year (0 = the active year): AllottedDays,
    /// TakenDays (not Rejected), RequestedDays (from..to inclusive), RemainingDays and LOPDays.
    /// </summary>
    public DataSet GetRemainingNoOfLOP(int empId, int leaveTypeId, string fromDate, string toDate, int yearSettingsId)
    {
        DataRow year = SqlHelper.FillTable("SELECT * FROM YearSettings WHERE YearSettingsId = @p0 OR (@p0 = 0 AND IsActive = 1)", yearSettingsId).Rows[0];
        DateTime yearStart = new DateTime(Convert.ToInt32(year["StartYear"]), MonthNumber(year["StartMonth"]), 1);
        DateTime yearEnd = new DateTime(Convert.ToInt32(year["EndYear"]), MonthNumber(year["EndMonth"]), 1).AddMonths(1).AddDays(-1);
        return SqlHelper.Fill("SELECT AllottedDays, TakenDays, RequestedDays, max(0, AllottedDays - TakenDays) AS RemainingDays,"
            + " max(0, RequestedDays - max(0, AllottedDays - TakenDays)) AS LOPDays FROM (SELECT"
            + " ifnull((SELECT AllottedDays FROM LeaveAllotments WHERE Employee_Id = @p0 AND LeaveTypeId = @p1 AND YearSettingsId = @p2), 0) AS AllottedDays,"
            + " ifnull((SELECT sum(NumberOfDays) FROM LeaveApplications WHERE Employee_Id = @p0 AND LeaveTypeId = @p1 AND Status <> 'Rejected'"
            + " AND FromDate BETWEEN @p3 AND @p4), 0) AS TakenDays, julianday(@p6) - julianday(@p5) + 1 AS RequestedDays)",
            empId, leaveTypeId, year["YearSettingsId"], SqlHelper.Day(yearStart), SqlHelper.Day(yearEnd), SqlHelper.Day(SqlHelper.ParseDate(fromDate)), SqlHelper.Day(SqlHelper.ParseDate(toDate)));
    }

    /// <summary>
    /// The successive-days limit set for the level, 0 if none.
    /// </summary>
    public int GetSuccessiveDaysCount(int levelId)
    {
        return Convert.ToInt32(SqlHelper.Scalar("SELECT SuccessiveDays FROM SuccessiveDaysSettings WHERE LevelID = @p0", levelId));
    }

    /// <summary>
    /// The callers double each quote in the employee name and code, so two quotes stand for one.
    /// </summary>
    public DataTable GetLeaveSanctionDetailsForSuperAdmin(int empAutoId, string levelId, string status, string fromDate, string toDate, string swipeCardNo,
        string employeeName, string employeeCodeId, string userGroupName, short parentLevelId, int unused1, int unused2)
    {
        return Rpt_Common.Search(LeaveRows, levelId, status, employeeCodeId.Replace("''", "'"), employeeName.Replace("''", "'"), swipeCardNo, 0, 0, SqlHelper.ParseDate(fromDate), SqlHelper.ParseDate(toDate), "", empAutoId);
    }

    /// <summary>
    /// As for the super admin (quotes included), but only the applications the user approves or
    /// whose employee reports to him.
    /// </summary>
    public DataTable GetLeaveSanctionDetails(int empAutoId, string levelId, string status, DateTime fromDate, DateTime toDate, string swipeCardNo,
        string employeeName, string employeeCodeId, string userGroupName, short parentLevelId, int unused1, int unused2)
    {
        return Rpt_Common.Search(LeaveRows, levelId, status, employeeCodeId.Replace("''", "'"), employeeName.Replace("''", "'"), swipeCardNo, 0, 0, fromDate, toDate,
            " AND (e.LeaveApprover = @p9 OR e.ReportingTo = @p9)", empAutoId);
    }

    /// <summary>
    /// RecordsCount: the Pending applications of the employees reporting to him.
    /// </summary>
    public DataSet GetRecordsCountLeaveReportingTo(int empId)
    {
        return SqlHelper.Fill("SELECT count(*) AS RecordsCount FROM LeaveApplications a JOIN Employees e ON e.Employee_Id = a.Employee_Id"
            + " WHERE e.ReportingTo = @p0 AND a.Status = 'Pending'", empId);
    }

    /// <summary>
    /// RecordsCount: the Forwarded applications whose leave approver he is.
    /// </summary>
    public DataSet GetRecordsCountLeaveSanction(int empId)
    {
        return SqlHelper.Fill("SELECT count(*) AS RecordsCount FROM LeaveApplications a JOIN Employees e ON e.Employee_Id = a.Employee_Id"
            + " WHERE e.LeaveApprover = @p0 AND a.Status = 'Forwarded'", empId);
    }

    /// <summary>
    /// Imports the DataSet XML of the leave CSV (Sl.no, Employee_Code_Id, FromDate, ToDate,
    /// LeaveType, NumberOfDays, Reason). Any bad row: nothing is saved, and a table with an
    /// Employee_Id column lists each bad row with its reason. Else all rows are saved as Pending
    /// applications, and a one-row table's Message starts "Msg:".
    /// </summary>
    public DataSet ImportLeaveApplication(string xml, long empAutoId, string userGroupName)
    {
        DataSet input = new DataSet();
        input.ReadXml(new StringReader(xml));
        DataTable errors = SqlHelper.ImportErrors();
        List<KeyValuePair<string, object[]>> inserts = new List<KeyValuePair<string, object[]>>();
        foreach (DataRow row in input.Tables.Count > 0 ? input.Tables[0].Select() : new DataRow[0])
        {
            string code = SqlHelper.Text(row, "Employee_Code_Id");
            object employeeId = SqlHelper.Scalar("SELECT Employee_Id FROM Employees WHERE Employee_Code_Id = @p0", code);
            object leaveTypeId = SqlHelper.Scalar("SELECT LeaveTypeId FROM LeaveTypes WHERE LeaveTypeName = @p0", SqlHelper.Text(row, "LeaveType"));
            DateTime from, to;
            double days;
            List<string> reasons = new List<string>();
            if (employeeId == null)
            {
                reasons.Add("Unknown employee code");
            }
            if (!ImportDate(SqlHelper.Text(row, "FromDate"), out from) | !ImportDate(SqlHelper.Text(row, "ToDate"), out to))
            {
                reasons.Add("Invalid date, use DD-MON-YYYY");
            }
            else if (from > to)
            {
                reasons.Add("From date is after To date");
            }
            if (leaveTypeId == null)
            {
                reasons.Add("Unknown leave type");
            }
            if (!double.TryParse(SqlHelper.Text(row, "NumberOfDays"), NumberStyles.Float, CultureInfo.InvariantCulture, out days) || days <= 0)
            {
                reasons.Add("Number of days is not a number above 0");
            }
            if (reasons.Count > 0)
            {
                errors.Rows.Add(code, string.Join("; ", reasons));
                continue;
            }
            inserts.Add(new KeyValuePair<string, object[]>("INSERT INTO LeaveApplications (Employee_Id, LeaveTypeId, FromDate, ToDate, NumberOfDays, Reason,"
                + " Status, ApplicationDate, AppliedBy) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'Pending', @p6, @p7)",
                new object[] { employeeId, leaveTypeId, SqlHelper.Day(from), SqlHelper.Day(to), days, SqlHelper.Text(row, "Reason"), SqlHelper.Day(DateTime.Today), empAutoId }));
        }
        return SqlHelper.SaveImport(errors, inserts, inserts.Count + " leave applications imported");
    }

    /// <summary>
    /// The comp-off entry, with its employee's code as Employee_Id and name as Employee_FirstName.
    /// </summary>
    public DataSet SelectCompensationDatabyid(int compensationId)
    {
        return SqlHelper.Fill("SELECT c.Compensation_Id, e.Employee_Code_Id AS Employee_Id, e.Employee_Name AS Employee_FirstName, c.ApplicationDate, c.FromDate,"
            + " c.DayWorked, c.InTime, c.OutTime, c.WorkedHours, c.Comp_Status, c.Reason FROM Compensations c"
            + " JOIN Employees e ON e.Employee_Id = c.Employee_Id WHERE c.Compensation_Id = @p0", compensationId);
    }

    public DataSet GetEmployeeGroupName(int empId)
    {
        return SqlHelper.Fill("SELECT g.UserGroupName FROM Employees e JOIN UserGroups g ON g.UserGroup_Id = e.UserGroup_Id WHERE e.Employee_Id = @p0", empId);
    }

    private static bool ImportDate(string text, out DateTime date)
    {
        return DateTime.TryParseExact(text, "d-MMM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
    }

    private static int MonthNumber(object monthName)
    {
        return DateTime.ParseExact(Convert.ToString(monthName), "MMMM", CultureInfo.InvariantCulture).Month;
    }
}
