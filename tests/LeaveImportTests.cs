/*
 * Drives the leave import page and two lookup pages over HTTP as a logged-in admin. Each test
 * posts forms through a Browser, then checks the alerts, the bodies and the rows the site wrote.
 * Rows are read back through the fixture's Sql, which joins rows by newlines and columns by bars.
 */
using System.Collections.Generic;
using Xunit;

[Collection("Site")]
public class LeaveImportTests
{
    private const string Page = "TA_UI_Transactions_LeaveImport.aspx";
    private const string Header = "Sl.no,Employee_Code_Id,FromDate,ToDate,LeaveType,NumberOfDays,Reason\n";
    private readonly SiteFixture site;
    private readonly Browser admin;

    public LeaveImportTests(SiteFixture site)
    {
        this.site = site;
        // xUnit builds a new instance for each test, so INSERT OR IGNORE lets this seed run again
        // without failing. Employee 22 gets 4 allotted days, an approved one-day leave and a
        // rejected two-day one for the LOP check.
        site.Sql("INSERT OR IGNORE INTO OrgLevels VALUES (20, 'Works', 1);"
            + "INSERT OR IGNORE INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, LevelID, TitleName, DepartmentName, ReportingTo, LeaveApprover) VALUES"
            + " (20, 'E201', 'Ann Import', 20, NULL, NULL, NULL, NULL), (21, 'E202', 'Ben Import', 20, NULL, NULL, NULL, NULL),"
            + " (22, 'E203', 'Cat Lookup', 20, 'Fitter', 'Assembly', 20, 21);"
            + "INSERT OR IGNORE INTO LeaveAllotments VALUES (22, 1, 1, 4);"
            + "INSERT OR IGNORE INTO LeaveApplications VALUES (20, 22, 1, '2026-11-02', '2026-11-02', 1, 'Cold', 'Approved', '2026-11-01', 22),"
            + " (21, 22, 1, '2026-11-09', '2026-11-10', 2, 'Trip', 'Rejected', '2026-11-01', 22);");
        admin = new Browser(site);
        admin.Login("admin", "admin");
    }

    private Page Upload(string fileName, string text)
    {
        // Loads the page fresh for its hidden state, then posts the CSV text as the file field
        // fuleave while raising btn_Upload.
        return admin.Post(admin.Get(Page), "btn_Upload", null, "fuleave", fileName, text);
    }

    [Fact]
    public void TemplateDownloadsAndGoodRowsAreSavedAsPendingApplications()
    {
        Page template = admin.Post(admin.Get(Page), "btnTemplate");
        Assert.Equal("LeaveImport.csv", template.Attachment);
        Assert.Equal(Header, template.Body);

        // The quoted reason holds a comma, so it is only saved whole if the import keeps a quoted
        // field together.
        Page imported = Upload("leave.csv", Header + "1,E201,07-Dec-2026,08-Dec-2026,Casual Leave,2,\"Family, trip\"\n2,E202,09-Dec-2026,09-Dec-2026,Sick Leave,1,Fever\n");
        Assert.Equal(new[] { "Leave data imported successfully" }, imported.Alerts);
        Assert.Equal("E201|1|2026-12-07|2026-12-08|2.0|Family, trip|Pending\nE202|2|2026-12-09|2026-12-09|1.0|Fever|Pending", site.Sql(
            "SELECT e.Employee_Code_Id, a.LeaveTypeId, a.FromDate, a.ToDate, a.NumberOfDays, a.Reason, a.Status FROM LeaveApplications a"
            + " JOIN Employees e ON e.Employee_Id = a.Employee_Id WHERE e.Employee_Code_Id IN ('E201', 'E202') ORDER BY 1"));
    }

    [Fact]
    public void BadFilesAreRefusedWithTheirAlerts()
    {
        // Only the first row is good; each other row breaks one rule.
        Page bad = Upload("bad.csv", Header + "1,E202,10-Dec-2026,10-Dec-2026,Casual Leave,1,Good\n2,NOBODY,10-Dec-2026,10-Dec-2026,Casual Leave,1,Who\n"
            + "3,E202,10-Dec-2026,10-Dec-2026,Moon Leave,1,What\n4,E202,12-Dec-2026,11-Dec-2026,Casual Leave,1,When\n5,E202,10-Dec-2026,10-Dec-2026,Casual Leave,x,How\n");
        Assert.Equal(new[] { "Leave data is not imported Successfully. Invalid data found in excel sheet, please correct it first and then import the file." }, bad.Alerts);
        foreach (string reason in new[] { "Unknown employee code", "Unknown leave type", "From date is after To date", "Number of days is not a number above 0" })
        {
            Assert.Contains(reason, bad.Body);
        }
        // One bad row refuses the whole file, so even the good row is not saved.
        Assert.Equal("0", site.Sql("SELECT count(*) FROM LeaveApplications WHERE Reason = 'Good'"));

        Assert.Equal(new[] { "Import the valid CSV file" }, Upload("short.csv", "Sl.no,Employee_Code_Id\n1,E202\n").Alerts);
        Assert.Equal(new[] { "The uploaded file is not a CSV file" }, Upload("leave.txt", Header).Alerts);
        Assert.Equal(new[] { "You have not specified a file" }, admin.Post(admin.Get(Page), "btn_Upload").Alerts);
    }

    [Fact]
    public void RemainingLopDaysAnswerTheDetailsOfTheActiveYear()
    {
        string answer = admin.Get("AjaxRemainingNoOfLOPDays.aspx?EmpId=22&leaveTypeId=1&LeaveFromDate=01-Dec-2026&LeaveToDate=05-Dec-2026").Body;
        // Taken counts only the approved day, not the rejected two. Requested is 5 days counted
        // inclusively, so remaining is 4 - 1 = 3 and LOP is 5 - 3 = 2. Whitespace is stripped so
        // the XML layout does not matter.
        Assert.Contains("<Details><AllottedDays>4</AllottedDays><TakenDays>1</TakenDays><RequestedDays>5</RequestedDays><RemainingDays>3</RemainingDays><LOPDays>2</LOPDays></Details>",
            answer.Replace("\r", "").Replace("\n", "").Replace(" ", ""));
        Assert.Equal("Fail", admin.Get("AjaxRemainingNoOfLOPDays.aspx?EmpId=&leaveTypeId=1").Body);
        Assert.Equal("Fail", admin.Get("AjaxRemainingNoOfLOPDays.aspx?EmpId=22&leaveTypeId=-Select-").Body);
    }

    [Fact]
    public void EmployeeLookupAnswersWithinTheLevelOnly()
    {
        // Fields come back as name, id, title, reporting-to name, approver name and department.
        // Under level 17 the same level-20 employee is not found.
        Assert.Equal("Cat Lookup,22,Fitter,Ann Import,Ben Import,Assembly", admin.Get("EmployeeName.aspx?EmpId=E203&LevelId=1").Body);
        Assert.Equal("Invalid Employee ID", admin.Get("EmployeeName.aspx?EmpId=E203&LevelId=17").Body);
        Assert.Equal("", admin.Get("EmployeeName.aspx?EmpId=&LevelId=1").Body);
    }
}
