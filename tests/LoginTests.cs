/*
 * Logs in through a Browser against the fixture's running site and checks three outcomes: the
 * administrator is redirected to the landing page and every link on it answers OK, a wrong
 * password stays on the login page with its message, and a visitor who has not logged in is
 * redirected to Login.aspx.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class LoginTests
{
    private readonly SiteFixture site;

    public LoginTests(SiteFixture site)
    {
        this.site = site;
    }

    [Fact]
    public void AdministratorLogsInAndEveryLinkedPageOpens()
    {
        Browser browser = new Browser(site);
        Page login = browser.Login("admin", "admin");
        Assert.Equal("/TransactionLandingPage.aspx", login.Location);
        Page landing = browser.Get("TransactionLandingPage.aspx");
        // Collects each double-quoted href value and HTML-decodes it, so an &amp; in a query
        // string becomes & before the link is requested; the test expects exactly twelve.
        string[] links = Regex.Matches(landing.Body, "href=\"([^\"]+)\"").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();
        Assert.Equal(12, links.Length);
        foreach (string link in links)
        {
            Page page = browser.Get(link);
            Assert.True(page.Status == HttpStatusCode.OK, link + ": " + page.Body);
        }
    }

    [Fact]
    public void WrongPasswordStaysOnLoginWithItsMessage()
    {
        Page page = new Browser(site).Login("admin", "wrong");
        Assert.Equal(HttpStatusCode.OK, page.Status);
        Assert.Contains("Invalid employee code or password", page.Body);
    }

    [Fact]
    public void PagesSendAVisitorWhoHasNotLoggedInToLogin()
    {
        Assert.Equal("/Login.aspx", new Browser(site).Get("TA_UI_Transactions_LeaveImport.aspx").Location);
    }
}
