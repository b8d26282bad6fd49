/*
 * Checks the leave sanction search page and its Angler variant: the default dates, which results
 * page each search redirects to and with what query, the alerts that stop a search, and the
 * redirects for users without the right or in edition one. Applications are seeded dated today so
 * they fall in the default range.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

[Collection("Site")]
public class LeaveSanctionTests
{
    /// <summary>
    /// Posted name of the ddlOrgLevel dropdown inside the TA_UC_Organisation control; setting it
    /// chooses the company level searched.
    /// </summary>
    private const string Level = "TA_UC_Organisation$ddlOrgLevel";
    private readonly SiteFixture site;

    public LeaveSanctionTests(SiteFixture site)
    {
        this.site = site;
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        // Level 16 sits under 15, and neither has an ApprovalSettings row, while 17 has one. MGR1
        // is reporting-to for E101, leave approver for E102 and unlinked to E103. The doubled
        // quote stores an apostrophe in E104's name.
        site.Sql("INSERT OR IGNORE INTO OrgLevels VALUES (10, 'Sales', 1), (15, 'Unset Co', 0), (16, 'Unset Plant', 15), (17, 'Free Co', 0);"
            + "INSERT OR IGNORE INTO ApprovalSettings VALUES (17, 0, 1);"
            + "INSERT OR IGNORE INTO UserGroups VALUES (10, 'Approver', 0, 0), (11, 'Viewer', 0, 0);"
            + "INSERT OR IGNORE INTO UserRights VALUES (10, 24, 1, 0), (10, 260, 1, 0), (11, 24, 0, 1);"
            + "INSERT OR IGNORE INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, Password, UserGroup_Id, LevelID, ReportingTo, LeaveApprover) VALUES"
            + " (10, 'MGR1', 'Mona Manager', 'pw', 10, 10, NULL, NULL), (11, 'E101', 'Eli Reporter', NULL, NULL, 10, 10, NULL),"
            + " (12, 'E102', 'Eve Approved', NULL, NULL, 10, NULL, 10), (13, 'E103', 'Ed Unrelated', NULL, NULL, 10, NULL, NULL),"
            + " (14, 'VIEW1', 'Vic Viewer', 'pw', 11, 10, NULL, NULL), (15, 'E104', 'Neil D''Souza', NULL, NULL, 10, NULL, NULL);"
            + "INSERT OR IGNORE INTO LeaveApplications VALUES (10, 11, 1, '" + today + "', '" + today + "', 1, 'Fever', 'Pending', '" + today + "', 11),"
            + " (11, 12, 1, '" + today + "', '" + today + "', 1, 'Trip', 'Forwarded', '" + today + "', 12),"
            + " (12, 13, 2, '" + today + "', '" + today + "', 1, 'Rest', 'Approved', '" + today + "', 13),"
            + " (13, 15, 2, '" + today + "', '" + today + "', 1, 'Home', 'Approved', '" + today + "', 15);");
    }

    private Page View(Browser browser, string page, Dictionary<string, string> changes)
    {
        // Loads the page fresh, applies the changes and clicks btn_View.
        return browser.Post(browser.Get(page), "btn_View", changes);
    }

    [Fact]
    public void LeaveSanctionShowsDefaultDatesAndRedirectsToTheListOfItsStatus()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        Page page = admin.Get("TA_UI_Transactions_LeaveSanction.aspx");
        DateTime firstOfLastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
        // The default range runs from the first of last month to the day before three months
        // later: for a day in month M, from day 1 of M-1 to the last day of M+1.
        Assert.Equal(firstOfLastMonth.ToString("dd-MMM-yyyy"), page.Value("txtFromDate"));
        Assert.Equal(firstOfLastMonth.AddMonths(3).AddDays(-1).ToString("dd-MMM-yyyy"), page.Value("txtToDate"));

        Page all = admin.Post(page, "btn_View", new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "All", ["txtEmployeeId"] = "E10" });
        // The partial code E10 is passed on as typed, with an empty swipe card and name. Browser
        // URL-decodes Location, so the dates compare as shown.
        Assert.EndsWith("/Transactions/TA_UI_Transactions_LeaveSanctionView.aspx?LevelId=10&Status=All&From_Date=" + page.Value("txtFromDate")
            + "&To_Date=" + page.Value("txtToDate") + "&strSwipeCardNo=&strEmployeeName=&strEmployeeCodeId=E10", all.Location);
        Page pending = View(admin, "TA_UI_Transactions_LeaveSanction.aspx", new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "Pending" });
        // Pending alone goes to the bulk approval page instead.
        Assert.Contains("/Transactions/TA_UI_Transactions_LeaveSanctionViewForBulkApproval.aspx?LevelId=10&Status=Pending&", pending.Location);
        // An apostrophe in the name filter still finds the approved row and redirects.
        Assert.Contains("LeaveSanctionView.aspx", View(admin, "TA_UI_Transactions_LeaveSanction.aspx",
            new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "Approved", ["txt_EmpName"] = "D'Souza" }).Location);

        Browser approver = new Browser(site);
        approver.Login("MGR1", "pw");
        // MGR1 sees E102, whose leave approver it is.
        Assert.Contains("LeaveSanctionView.aspx", View(approver, "TA_UI_Transactions_LeaveSanction.aspx",
            new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "All", ["txtEmployeeId"] = "E102" }).Location);
        // E103 has no link to MGR1, so the search stops with an alert and no redirect.
        Page unrelated = View(approver, "TA_UI_Transactions_LeaveSanction.aspx", new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "All", ["txtEmployeeId"] = "E103" });
        Assert.Null(unrelated.Location);
        Assert.Equal(new[] { "There is no record found for the selected criteria" }, unrelated.Alerts);
    }

    [Fact]
    public void AnglerPresetsStatusesFromTheCountsAndRedirectsWithTheTickedOnes()
    {
        Browser approver = new Browser(site);
        approver.Login("MGR1", "pw");
        Page page = approver.Get("TA_UI_Transactions_LeaveSanction_Angler.aspx");
        // The ticks follow what MGR1 can see: E101's pending and E102's forwarded leave. The
        // approved leave belongs to employees unlinked to MGR1.
        Assert.Equal("on", page.Value("CBPending"));
        Assert.Equal("on", page.Value("CBForwarded"));
        Assert.Null(page.Value("CbApproved"));

        // A null change drops the field as an unticked box, so only Pending stays ticked and the
        // bulk approval page answers.
        Page pending = approver.Post(page, "btn_View", new Dictionary<string, string> { [Level] = "10", ["CBForwarded"] = null });
        Assert.Contains("/Transactions/TA_UI_Transactions_LeaveSanctionViewForBulkApproval.aspx?LevelId=10&Status=Pending&From_Date=", pending.Location);
        // With no box ticked, the search widens to every status, sent in this fixed order to the
        // ordinary view page.
        Page all = View(approver, "TA_UI_Transactions_LeaveSanction_Angler.aspx", new Dictionary<string, string> { [Level] = "10", ["CBForwarded"] = null, ["CBPending"] = null });
        Assert.Contains("/Transactions/TA_UI_Transactions_LeaveSanctionView.aspx?LevelId=10&Status=Approved,Pending,Resend,Forwarded,Rejected,Reply&", all.Location);
    }

    [Fact]
    public void AnglerSendsUsersAwayInEditionOne()
    {
        string config = Path.Combine(site.Site, "Web.config");
        string original = File.ReadAllText(config);
        try
        {
            // Editing Web.config makes ASP.NET restart the application. The pause gives it time,
            // and logging in afterwards avoids a session lost in the restart.
            File.WriteAllText(config, original.Replace("key=\"Edition\" value=\"2\"", "key=\"Edition\" value=\"1\""));
            Thread.Sleep(3000);
            Browser admin = new Browser(site);
            admin.Login("admin", "admin");
            Assert.Equal("/TransactionLandingPage.aspx", admin.Get("TA_UI_Transactions_LeaveSanction_Angler.aspx").Location);
        }
        finally
        {
            // Restores edition 2 and waits again, so later tests in the collection run against it.
            File.WriteAllText(config, original);
            Thread.Sleep(3000);
        }
    }

    [Fact]
    public void SearchesStopWithTheirAlerts()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        // No level chosen stops both pages before any search.
        Assert.Equal(new[] { "Select a company" }, View(admin, "TA_UI_Transactions_LeaveSanction.aspx", new Dictionary<string, string>()).Alerts);
        Assert.Equal(new[] { "Select a company" }, View(admin, "TA_UI_Transactions_LeaveSanction_Angler.aspx", new Dictionary<string, string>()).Alerts);

        // A From date after the To date is refused with an alert and no redirect.
        Page backwards = View(admin, "TA_UI_Transactions_LeaveSanction.aspx", new Dictionary<string, string> { [Level] = "10", ["txtFromDate"] = "10-Dec-2026", ["txtToDate"] = "09-Dec-2026" });
        Assert.Null(backwards.Location);
        Assert.Equal(new[] { "To date should be greater than From date" }, backwards.Alerts);
        Assert.Equal(new[] { "There is no record found for the selected criteria" },
            View(admin, "TA_UI_Transactions_LeaveSanction.aspx", new Dictionary<string, string> { [Level] = "10", ["ddlStatus"] = "Rejected" }).Alerts);

        // Level 16 has no ApprovalSettings row, while level 17's row makes the Angler page refuse
        // the search.
        Assert.Equal(new[] { "Approval Settings not defined for this company" },
            View(admin, "TA_UI_Transactions_LeaveSanction_Angler.aspx", new Dictionary<string, string> { [Level] = "16" }).Alerts);
        Assert.Equal(new[] { "Approval Not Required for this company" },
            View(admin, "TA_UI_Transactions_LeaveSanction_Angler.aspx", new Dictionary<string, string> { [Level] = "17" }).Alerts);
    }

    [Fact]
    public void UsersWithoutTheViewRightLandOnTheLandingPage()
    {
        Browser viewer = new Browser(site);
        viewer.Login("VIEW1", "pw");
        // VIEW1's group differs from the approver's in its row for page 24, and both pages send it
        // to the landing page.
        Assert.Equal("/TransactionLandingPage.aspx", viewer.Get("TA_UI_Transactions_LeaveSanction.aspx").Location);
        Assert.Equal("/TransactionLandingPage.aspx", viewer.Get("TA_UI_Transactions_LeaveSanction_Angler.aspx").Location);
    }
}
