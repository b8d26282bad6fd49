using System;
using System.Configuration;
using System.Data;

/// <summary>
/// The login: checks the employee code and password against the database, fills the session
/// keys the pages read and opens TransactionLandingPage.aspx.
/// </summary>
public partial class Login : System.Web.UI.Page
{
    protected void btnLogin_Click(object sender, EventArgs e)
    {
        DataTable user = SqlHelper.FillTable("SELECT e.Employee_Id, e.GradeLevel, e.LevelID, g.UserGroup_Id, g.UserGroupName, g.HasSpecialRights"
            + " FROM Employees e JOIN UserGroups g ON g.UserGroup_Id = e.UserGroup_Id WHERE e.Employee_Code_Id = @p0 AND e.Password = @p1",
            txtEmployeeCode.Text.Trim(), txtPassword.Text);
        if (user.Rows.Count == 0)
        {
            lblMessage.Text = "Invalid employee code or password";
            return;
        }
        DataRow row = user.Rows[0];
        string allLevels = Convert.ToString(SqlHelper.Scalar("SELECT group_concat(LevelID) FROM OrgLevels"));
        Session["EmpAutoID"] = Convert.ToInt32(row["Employee_Id"]);
        Session["UserGroupName"] = Convert.ToString(row["UserGroupName"]);
        Session["userGroup_Id"] = Convert.ToInt32(row["UserGroup_Id"]);
        Session["HasSpecialRights"] = Convert.ToBoolean(row["HasSpecialRights"]).ToString();
        Session["GradeLevel"] = Convert.ToString(row["GradeLevel"]);
        // A super admin may see every level, any other user his own level and the levels below it.
        Session["LevelRights"] = Convert.ToString(row["UserGroupName"]) == "SuperAdmin" ? allLevels : new Rpt_Common().getNodes(Convert.ToInt32(row["LevelID"]), allLevels);
        foreach (string key in new[] { "MDateFormat", "IDateFormat", "ITimeFormat", "Session_ActiveLanguage", "SiteMapProvider", "GridCSS", "Edition" })
        {
            Session[key] = ConfigurationManager.AppSettings[key];
        }
        Response.Redirect("TransactionLandingPage.aspx");
    }
}
