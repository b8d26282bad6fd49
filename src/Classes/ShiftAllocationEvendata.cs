using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

public class ShiftAllocationEvendata
{
    public DataSet SelectEmployeeforpopup(int empAutoId, string nodes, string userGroupName, string gradeLevel, int levelId, string employeeCode,
        string employeeName, int employeeCategory, int employeeType, string isFrom)
    {
        return Employees(nodes, employeeCode, employeeName, employeeCategory, employeeType, null);
    }

    /// <summary>
    /// As SelectEmployeeforpopup by name; a set shiftEmployeeId keeps that employee only.
    /// </summary>
    public DataSet SelectEmployeeForShiftAlloc(int empAutoId, string nodes, string userGroupName, string gradeLevel, string shiftEmployeeId, int levelId,
        string employeeName, short employeeCategory, short employeeType, int unused)
    {
        return Employees(nodes, "", employeeName, employeeCategory, employeeType, shiftEmployeeId);
    }

    /// <summary>
    /// The employees in the node list whose code and name contain the texts, of the category and
    /// type when not 0.
    /// </summary>
    private static DataSet Employees(string nodes, string employeeCode, string employeeName, int employeeCategory, int employeeType, string employeeId)
    {
        return SqlHelper.Fill("SELECT Employee_Id, Employee_Code_Id, Employee_Name AS [Employee Name] FROM Employees"
            + " WHERE instr(',' || @p0 || ',', ',' || LevelID || ',') > 0 AND Employee_Code_Id LIKE '%' || @p1 || '%' AND Employee_Name LIKE '%' || @p2 || '%'"
            + " AND (@p3 = 0 OR CategoryId = @p3) AND (@p4 = 0 OR TypeId = @p4) AND (@p5 IS NULL OR Employee_Id = @p5) ORDER BY Employee_Code_Id",
            nodes, employeeCode, employeeName, employeeCategory, employeeType, employeeId);
    }

    public void DeleteEmpShiftDetails(int loginEmployeeId)
    {
        SqlHelper.Execute("DELETE FROM ShiftPopupEmployees WHERE LoginEmployee_Id = @p0", loginEmployeeId);
    }

    /// <summary>
    /// The caller doubles each quote in the name, so two quotes stand for one.
    /// </summary>
    public void InsertEmpDetails(int employeeId, string employeeCode, string employeeName, int loginEmployeeId)
    {
        SqlHelper.Execute("INSERT INTO ShiftPopupEmployees (LoginEmployee_Id, Employee_Id, Employee_Code_Id, Employee_Name) VALUES (@p0, @p1, @p2, @p3)",
            loginEmployeeId, employeeId, employeeCode, employeeName.Replace("''", "'"));
    }

    /// <summary>
    /// The employees the user picked in the shift popup.
    /// </summary>
    public DataSet SelectEmployeeDetails(int loginEmployeeId)
    {
        return SqlHelper.Fill("SELECT Employee_Id, Employee_Code_Id, Employee_Name AS [Employee Name] FROM ShiftPopupEmployees WHERE LoginEmployee_Id = @p0",
            loginEmployeeId);
    }

    /// <summary>
    /// Imports the DataSet XML of the shift CSV (Employee_Code_Id, Employee_Name, Company_Name,
    /// Year, Mon, Day1..Day31 shift codes). Any bad row: nothing is saved, and a table with an
    /// Employee_Id column lists each bad row with its reason. Else each row is saved as the
    /// employee's month, days whose weekday (1 = Sunday .. 7 = Saturday) is in weeklyOffDays as
    /// weekly off; with skip a month the employee already has stays as it is, else it is
    /// replaced. A one-row table's Message then starts "Msg:".
    /// </summary>
    public DataSet EmployeeShiftAllcationImport(string xml, string weeklyOffDays, bool skip)
    {
        DataSet input = new DataSet();
        input.ReadXml(new StringReader(xml));
        string[] offDays = weeklyOffDays.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        DataTable errors = SqlHelper.ImportErrors();
        List<KeyValuePair<string, object[]>> statements = new List<KeyValuePair<string, object[]>>();
        int months = 0;
        foreach (DataRow row in input.Tables.Count > 0 ? input.Tables[0].Select() : new DataRow[0])
        {
            string code = SqlHelper.Text(row, "Employee_Code_Id");
            object employeeId = SqlHelper.Scalar("SELECT Employee_Id FROM Employees WHERE Employee_Code_Id = @p0", code);
            int year, month;
            List<string> reasons = new List<string>();
            if (employeeId == null)
            {
                reasons.Add("Unknown employee code");
            }
            bool validMonth = int.TryParse(SqlHelper.Text(row, "Year"), out year) & int.TryParse(SqlHelper.Text(row, "Mon"), out month)
                && year >= 1 && year <= 9999 && month >= 1 && month <= 12;
            if (!validMonth)
            {
                reasons.Add("Invalid year or month");
            }
            for (int day = 1; day <= 31; day++)
            {
                string shiftCode = SqlHelper.Text(row, "Day" + day);
                if (shiftCode == "")
                {
                    continue;
                }
                if (validMonth && day > DateTime.DaysInMonth(year, month))
                {
                    reasons.Add("Day" + day + " is past the end of the month");
                }
                else if (SqlHelper.Scalar("SELECT ShiftCode FROM Shifts WHERE ShiftCode = @p0", shiftCode) == null)
                {
                    reasons.Add("Unknown shift code " + shiftCode + " on Day" + day);
                }
            }
            if (reasons.Count > 0)
            {
                errors.Rows.Add(code, string.Join("; ", reasons));
                continue;
            }
            string monthPattern = string.Format("{0:D4}-{1:D2}-%", year, month);
            if (skip && Convert.ToInt32(SqlHelper.Scalar("SELECT count(*) FROM ShiftAllocations WHERE Employee_Id = @p0 AND ShiftDate LIKE @p1", employeeId, monthPattern)) > 0)
            {
                continue;
            }
            months++;
            statements.Add(new KeyValuePair<string, object[]>("DELETE FROM ShiftAllocations WHERE Employee_Id = @p0 AND ShiftDate LIKE @p1", new[] { employeeId, monthPattern }));
            for (int day = 1; day <= DateTime.DaysInMonth(year, month); day++)
            {
                DateTime date = new DateTime(year, month, day);
                string shiftCode = SqlHelper.Text(row, "Day" + day);
                bool weeklyOff = offDays.Contains(((int)date.DayOfWeek + 1).ToString());
                if (shiftCode != "" || weeklyOff)
                {
                    statements.Add(new KeyValuePair<string, object[]>("INSERT OR REPLACE INTO ShiftAllocations (Employee_Id, ShiftDate, ShiftCode, WeeklyOff) VALUES (@p0, @p1, @p2, @p3)",
                        new object[] { employeeId, SqlHelper.Day(date), shiftCode == "" ? null : shiftCode, weeklyOff ? 1 : 0 }));
                }
            }
        }
        return SqlHelper.SaveImport(errors, statements, months + " employee months imported");
    }
}
