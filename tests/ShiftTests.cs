/*
 * Exercises the shift import page and two employee-picker popups as the administrator, who is
 * logged in once per test instance in the constructor. The seed gives level 30 four employees with
 * different categories and types plus one existing allocation, and it gives level 31 twelve
 * generated employees for paging. Import tests build CSV text from Header and Row, post it as an
 * uploaded file and read the saved allocations back through SiteFixture.Sql. Popup tests post the
 * search form and look for employee codes as span text.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

[Collection("Site")]
public class ShiftTests
{
    private const string Import = "Transactions_TA_UI_Transaction_ShiftImport.aspx";
    private const string Level = "TA_UC_Organisation$ddlOrgLevel";
    /// <summary>
    /// Five fixed columns followed by Day1 to Day31 and a newline; it must equal the downloaded
    /// template body exactly.
    /// </summary>
    private static readonly string Header = "Employee_Code_Id,Employee_Name,Company_Name,Year,Mon," + string.Join(",", Enumerable.Range(1, 31).Select(day => "Day" + day)) + "\n";
    private readonly SiteFixture site;
    private readonly Browser admin;

    public ShiftTests(SiteFixture site)
    {
        this.site = site;
        // D''Souza doubles the quote as SQL requires, and the picker test later expects a single
        // apostrophe back. The recursive CTE yields ids 100 to 111, which makes twelve employees,
        // X100 to X111, at level 31, enough that X111 falls on the exchange grid's second page.
        site.Sql("INSERT OR IGNORE INTO OrgLevels VALUES (30, 'Plant', 1), (31, 'Stores', 1);"
            + "INSERT OR IGNORE INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, LevelID, CategoryId, TypeId) VALUES"
            + " (30, 'S301', 'Sam Shift', 30, 1, 1), (31, 'S302', 'Sue Shift', 30, 2, 1), (32, 'S303', 'Sid Kept', 30, 1, 2), (33, 'S304', 'Neil D''Souza', 30, 1, 1);"
            + "INSERT OR IGNORE INTO ShiftAllocations VALUES (32, '2026-12-01', 'S3', 0);"
            + "WITH RECURSIVE n(i) AS (SELECT 100 UNION ALL SELECT i + 1 FROM n WHERE i < 111)"
            + " INSERT OR IGNORE INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, LevelID, CategoryId, TypeId) SELECT i, 'X' || i, 'Xena ' || i, 31, 1, 1 FROM n;");
        admin = new Browser(site);
        admin.Login("admin", "admin");
    }

    /// <summary>
    /// Pads the given days with empty strings to 31 day columns. The quoted name holds a comma, so
    /// the row only lines up with Header if the importer honours CSV quoting. Example: Row("S302",
    /// "12", "S2") gives S302,"Shift, Name",Company,2026,12,S2 followed by thirty commas and a
    /// newline.
    /// </summary>
    private static string Row(string code, string month, params string[] days)
    {
        return code + ",\"Shift, Name\",Company,2026," + month + "," + string.Join(",", days.Concat(Enumerable.Repeat("", 31 - days.Length))) + "\n";
    }

    /// <summary>
    /// Fetches a fresh import page and posts btn_Upload with the text sent as file fup_ShiftImport;
    /// changes may be null.
    /// </summary>
    private Page Upload(string fileName, string text, Dictionary<string, string> changes = null)
    {
        return admin.Post(admin.Get(Import), "btn_Upload", changes, "fup_ShiftImport", fileName, text);
    }

    [Fact]
    public void TemplateDownloadsAndTheMonthIsSavedWithWeeklyOffs()
    {
        Page template = admin.Post(admin.Get(Import), "btn_Template");
        Assert.Equal("Shift_Allocation_Import.csv", template.Attachment);
        Assert.Equal(Header, template.Body);

        // lstWeeklyOffDays$6 ticks the weekly-off item at index 6, and chkSkip is on. With these,
        // the sixth of the month is expected as a weekly off with no shift for S301 and S302, and
        // S303 keeps its existing S3 instead of the imported GS.
        Page imported = Upload("shift.csv", Header + Row("S301", "12", "GS", "GS", "S1") + Row("S302", "12", "S2") + Row("S303", "12", "GS"),
            new Dictionary<string, string> { ["lstWeeklyOffDays$6"] = "1", ["chkSkip"] = "on" });
        Assert.Equal(new[] { "Import succeeded" }, imported.Alerts);
        // Only days up to the sixth are read, and ORDER BY 1, 2 sorts by code and then date;
        // sqlite3 joins the columns with | and the rows with newlines.
        Assert.Equal("S301|2026-12-01|GS|0\nS301|2026-12-02|GS|0\nS301|2026-12-03|S1|0\nS301|2026-12-06||1\nS302|2026-12-01|S2|0\nS302|2026-12-06||1\nS303|2026-12-01|S3|0",
            site.Sql("SELECT e.Employee_Code_Id, a.ShiftDate, a.ShiftCode, a.WeeklyOff FROM ShiftAllocations a JOIN Employees e ON e.Employee_Id = a.Employee_Id"
                + " WHERE e.LevelID = 30 AND a.ShiftDate <= '2026-12-06' ORDER BY 1, 2"));
    }

    [Fact]
    public void BadFilesSaveNothingAndAlert()
    {
        // The first row is valid, and each other row breaks one rule: NOBODY is unknown, ZZ is no
        // shift code, 13 is no month, and November has no Day31.
        Page bad = Upload("bad.csv", Header + Row("S301", "1", "GS") + Row("NOBODY", "1", "GS") + Row("S301", "2", "ZZ") + Row("S301", "13", "GS")
            + Row("S301", "11", Enumerable.Repeat("GS", 31).ToArray()));
        Assert.Equal(new[] { "Import not succeeded" }, bad.Alerts);
        foreach (string reason in new[] { "Unknown employee code", "Unknown shift code ZZ on Day1", "Invalid year or month", "Day31 is past the end of the month" })
        {
            Assert.Contains(reason, bad.Body);
        }
        // Even the valid January row is not saved, so one bad row fails the whole file.
        Assert.Equal("0", site.Sql("SELECT count(*) FROM ShiftAllocations WHERE ShiftDate LIKE '2026-01-%'"));

        // A file with too few columns gets a different alert than rows that fail validation. A
        // .txt name is refused even with a valid header, and posting with no file gets its own
        // alert.
        Assert.Equal(new[] { "Error in shift importing" }, Upload("short.csv", "Employee_Code_Id,Year\nS301,2026\n").Alerts);
        Assert.Equal(new[] { "The uploaded file is not a CSV file" }, Upload("shift.txt", Header).Alerts);
        Assert.Equal(new[] { "You have not specified a file" }, admin.Post(admin.Get(Import), "btn_Upload").Alerts);
    }

    [Fact]
    public void ShiftAddGridFindsEmployeesAndKeepsThePick()
    {
        Page popup = admin.Get("ShiftAddGrid.aspx?Txt=txtEmp");
        Assert.Contains(">Worker</option>", popup.Body);
        Assert.Contains(">Contract</option>", popup.Body);
        // Name S at level 30 with category 1 lists S301 and S303 but not S302, which is category
        // 2, and the first row's radio starts selected.
        Page found = admin.Post(popup, "butGo", new Dictionary<string, string> { [Level] = "30", ["txtEmployeeName"] = "S", ["ddlEmpCatagory"] = "1" });
        Assert.Contains(">S301</span>", found.Body);
        Assert.Contains(">S303</span>", found.Body);
        Assert.DoesNotContain(">S302</span>", found.Body);
        Assert.Equal("S301", found.Value("rdbEmployee"));

        // Done stores the pick in ShiftPopupEmployees against the admin, whom the query takes as
        // id 1, and the response sends the top window on without a sid parameter.
        Page done = admin.Post(found, "btn_done1", new Dictionary<string, string> { ["rdbEmployee"] = "S303" });
        Assert.Contains("window.top.location.href", done.Body);
        Assert.DoesNotContain("sid=", done.Body);
        Assert.Equal("32|S303|Sid Kept", site.Sql("SELECT Employee_Id, Employee_Code_Id, Employee_Name FROM ShiftPopupEmployees WHERE LoginEmployee_Id = 1"));
        // After a second pick the query still prints one row, now the new name with its apostrophe
        // intact.
        admin.Post(found, "btn_done1", new Dictionary<string, string> { ["rdbEmployee"] = "S304" });
        Assert.Equal("Neil D'Souza", site.Sql("SELECT Employee_Name FROM ShiftPopupEmployees WHERE LoginEmployee_Id = 1"));
    }

    [Fact]
    public void ShiftExchangeSearchesAndPages()
    {
        Page found = admin.Post(admin.Get("ShiftExchange.aspx?Txt=txtEmp&isFrom=From"), "butGo", new Dictionary<string, string> { [Level] = "31" });
        Assert.Contains(">X100</span>", found.Body);
        Assert.DoesNotContain(">X111</span>", found.Body);
        // Posting the grid with Page$2 as the event argument asks for its second page, which holds
        // X111 but not X100.
        Page second = admin.Post(found, "grv_Shift", new Dictionary<string, string> { ["__EVENTARGUMENT"] = "Page$2" });
        Assert.Contains(">X111</span>", second.Body);
        Assert.DoesNotContain(">X100</span>", second.Body);
    }

    [Fact]
    public void PopupSearchesStopWithTheirAlerts()
    {
        foreach (string popup in new[] { "ShiftAddGrid.aspx?Txt=t", "ShiftExchange.aspx?Txt=t&isFrom=" })
        {
            // Go with no level chosen stops with this alert.
            Assert.Equal(new[] { "Select all organization levels" }, admin.Post(admin.Get(popup), "butGo").Alerts);
            // A Go after the session has ended closes the popup.
            Page expired = new Browser(site).Post(admin.Get(popup), "butGo", new Dictionary<string, string> { [Level] = "30" });
            // The admin's form is posted by a new Browser that has not logged in; the reply is
            // still OK but only closes the window.
            Assert.Equal(System.Net.HttpStatusCode.OK, expired.Status);
            Assert.Contains("self.close();", expired.Body);
            Page found = admin.Post(admin.Get(popup), "butGo", new Dictionary<string, string> { [Level] = "30" });
            Assert.Empty(found.Alerts);
            // The results page, posted again with no changes, still gets the level alert.
            Assert.Equal(new[] { "Select all organization levels" }, admin.Post(found, "butGo").Alerts);
            Assert.Equal(new[] { "There is no record found for the selected criteria" },
                admin.Post(admin.Get(popup), "butGo", new Dictionary<string, string> { [Level] = "30", ["txtEmployeeId"] = "NOBODY" }).Alerts);
        }
    }
}
