/*
 * Checks the on-duty sanction page and two related views against rows that the constructor seeds
 * into the shared database. Each test logs in its own Browser, fetches the sanction page and posts
 * its form with the View button and a few fields changed. It then compares the redirect Location,
 * the alerts or the body text. The seeding uses INSERT OR IGNORE, so running it again for every
 * test does not add or change rows whose keys already exist.
 */
using System;
using System.Collections.Generic;
using Xunit;

[Collection("Site")]
public class OnDutyTests
{
    private const string OnDuty = "TA_UI_Transactions_OnDutySanction.aspx";
    /// <summary>
    /// Posted name of the organisation level drop-down inside a user control; the $ joins the
    /// control's id to the inner field's id, so the name must match exactly or the level is not
    /// set.
    /// </summary>
    private const string Level = "TA_UC_Organisation$ddlOrgLevel";
    private readonly SiteFixture site;

    public OnDutyTests(SiteFixture site)
    {
        this.site = site;
        // Entries are dated today so they fall inside the page's default range, which the first
        // test shows starts on the first of last month and spans three months.
        string today = DateTime.Today.ToString("yyyy-MM-dd");
        // Employee 61 reports to supervisor 60 and employee 62 reports to nobody, so the
        // supervisor finds O401 but gets the no-record alert for O402. Groups 12 and 13 hold
        // different flags on the same rights row, and the tests expect clerk 63 to be turned away
        // from these pages.
        site.Sql("INSERT OR IGNORE INTO OrgLevels VALUES (40, 'Field', 1);"
            + "INSERT OR IGNORE INTO UserGroups VALUES (12, 'Supervisor', 0, 0), (13, 'Clerk', 0, 0);"
            + "INSERT OR IGNORE INTO UserRights VALUES (12, 174, 1, 0), (13, 174, 0, 1);"
            + "INSERT OR IGNORE INTO Employees (Employee_Id, Employee_Code_Id, Employee_Name, Password, UserGroup_Id, LevelID, CategoryId, TypeId, SwipeCardNo, ReportingTo) VALUES"
            + " (60, 'O40M', 'Oscar Supervisor', 'pw', 12, 40, 1, 1, NULL, NULL), (61, 'O401', 'Olga Field', NULL, NULL, 40, 2, 1, 'C401', 60),"
            + " (62, 'O402', 'Otto Field', NULL, NULL, 40, 1, 1, 'C402', NULL), (63, 'O40C', 'Ola Clerk', 'pw', 13, 40, 1, 1, NULL, NULL);"
            + "INSERT OR IGNORE INTO OnDutyEntries VALUES (40, 61, '" + today + "', '" + today + "', 'Client visit', 'Pending'),"
            + " (41, 62, '" + today + "', '" + today + "', 'Site audit', 'Approved');"
            + "INSERT OR IGNORE INTO Compensations VALUES (40, 61, '2026-12-01', '2026-11-29', 'Sunday', '09:00', '17:30', '8.5', 'Approved', 'Stock count');"
            + "INSERT OR IGNORE INTO ShiftRequisitions VALUES (40, 61, '2026-12-01', 'December 2026', 'Pending');");
    }

    /// <summary>
    /// Fetches a fresh sanction page before each post, so every call starts from the page's
    /// defaults plus only the given changes.
    /// </summary>
    private static Page View(Browser browser, Dictionary<string, string> changes)
    {
        return browser.Post(browser.Get(OnDuty), "btn_View", changes);
    }

    [Fact]
    public void OnDutySanctionRedirectsToTheListOfTheTickedStatuses()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        Page page = admin.Get(OnDuty);
        // For a run in March, the default From is the first of February and To is the last day of
        // April, three months less a day later.
        DateTime firstOfLastMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
        Assert.Equal(firstOfLastMonth.ToString("dd-MMM-yyyy"), page.Value("txtFromDate"));
        Assert.Equal(firstOfLastMonth.AddMonths(3).AddDays(-1).ToString("dd-MMM-yyyy"), page.Value("txtToDate"));
        // Two drop-downs each offer an option with value 2, so the title and text are matched as
        // well to tell Worker and Contract apart.
        Assert.Contains("<option value=\"2\" title=\"Worker\">Worker</option>", page.Body);
        Assert.Contains("<option value=\"2\" title=\"Contract\">Contract</option>", page.Body);

        // With only Pending ticked, the category and swipe card are carried into the bulk-approval
        // query string, with empty id and name and type 0 where nothing was chosen.
        Page pending = admin.Post(page, "btn_View", new Dictionary<string, string> { [Level] = "40", ["CBPending"] = "on", ["ddlEmpCatagory"] = "2", ["txtSwipeCard"] = "C401" });
        Assert.EndsWith("/Transactions/TA_UI_Transactions_OnDutySanctionViewForBulkApproval.aspx?EmpId=&EmpName=&EmpCategory=2&EmpType=0&FromDate="
            + page.Value("txtFromDate") + "&ToDate=" + page.Value("txtToDate") + "&Status=Pending&SwipeCard=C401", pending.Location);
        // Ticking two statuses joins them with a comma, Approved before Pending, and leads to the
        // plain view page instead of the bulk-approval one.
        Page both = View(admin, new Dictionary<string, string> { [Level] = "40", ["CbApproved"] = "on", ["CBPending"] = "on" });
        Assert.Contains("/Transactions/TA_UI_Transactions_OnDutySanctionView.aspx?", both.Location);
        Assert.Contains("&Status=Approved,Pending&", both.Location);

        Browser supervisor = new Browser(site);
        supervisor.Login("O40M", "pw");
        // The supervisor only finds employees who report to them: O401 opens the view, while O402
        // gives the no-record alert.
        Assert.Contains("OnDutySanctionView.aspx", View(supervisor, new Dictionary<string, string> { [Level] = "40", ["txtEmployeeId"] = "O401" }).Location);
        Assert.Equal(new[] { "There is no record found for the selected criteria" }, View(supervisor, new Dictionary<string, string> { [Level] = "40", ["txtEmployeeId"] = "O402" }).Alerts);
    }

    [Fact]
    public void OnDutySanctionStopsWithItsAlerts()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        Assert.Equal(new[] { "Select a company" }, View(admin, new Dictionary<string, string>()).Alerts);
        Assert.Equal(new[] { "There is no record found for the selected criteria" }, View(admin, new Dictionary<string, string> { [Level] = "40", ["CBRejected"] = "on" }).Alerts);
        // A To date before the From date gives no redirect, so Location is null and the message
        // appears in the page body.
        Page backwards = View(admin, new Dictionary<string, string> { [Level] = "40", ["txtFromDate"] = "10-Dec-2026", ["txtToDate"] = "09-Dec-2026" });
        Assert.Null(backwards.Location);
        Assert.Contains("To date should be greater than From date", backwards.Body);

        Browser clerk = new Browser(site);
        clerk.Login("O40C", "pw");
        // The clerk is sent back to the landing page instead of being shown the sanction page.
        Assert.Equal("/TransactionLandingPage.aspx", clerk.Get(OnDuty).Location);
    }

    [Fact]
    public void CompensationViewShowsTheEntry()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        // CoffId 40 is the compensation row seeded for employee 61.
        string body = admin.Get("TA_UI_Transactions_ManualCompensationEntry_View.aspx?CoffId=40").Body;
        foreach (string text in new[] { "O401", "Olga Field", "2026-12-01", "2026-11-29", "Sunday", "09:00", "17:30", "8.5", "Approved", "Stock count" })
        {
            // Wrapping each value in > and </span> checks that it is the whole text of a span, not
            // part of another value.
            Assert.Contains(">" + text + "</span>", body);
        }

        Browser clerk = new Browser(site);
        clerk.Login("O40C", "pw");
        Assert.Equal("/TransactionLandingPage.aspx", clerk.Get("TA_UI_Transactions_ManualCompensationEntry_View.aspx?CoffId=40").Location);
    }

    [Fact]
    public void RequisitionApprovalPopupIsRefusedByTheLicenceAndOnlyHidesTheModal()
    {
        Browser admin = new Browser(site);
        admin.Login("admin", "admin");
        // Even with a level chosen, as the page that opens the popup has it.
        admin.Post(admin.Get(OnDuty), "", new Dictionary<string, string> { [Level] = "40" });
        // Every filter except Status is empty, and a pending requisition for employee 61 is
        // seeded, yet the popup is expected to list nothing.
        Page popup = admin.Get("PopUpShiftRequisitionApproval.aspx?Status=Pending&FromDate=&ToDate=&EmpId=&EmpName=&EmpCategory=0&EmpType=0&SwipeCard=");
        // The popup's whole response is a script that hides the parent page's modal, with no
        // alert.
        Assert.Contains("<script language='javascript'>parent.$('#myModal').modal('hide');</script>", popup.Body);
        Assert.Empty(popup.Alerts);
        Assert.DoesNotContain("O401", popup.Body);
    }
}
