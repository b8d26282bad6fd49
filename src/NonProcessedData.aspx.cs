/*
 * Loads per-request user context from session and can check whether the user's group has rights to
 * page 7. Page_Load fills the resource manager, culture, employee id and group name fields, and
 * UserRights sends the user to TransactionLandingPage.aspx when checkRights returns no rows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Resources;
using System.Threading;
using DevExpress.Web;
using System.Data.SqlClient;
using AjaxControlToolkit;
using BusinessAccessLayer;

public partial class Transactions_NonProcessedData : Base.BasePage
{
    NonProcessed objNonProcessed = new NonProcessed();
    Cls_CheckUser objCheckUser = new Cls_CheckUser();
    DataSet ds_Checkuser = new DataSet();
    DataSet ds_NonProcessed = new DataSet();
    ResourceManager rm;
    CultureInfo ci;
    int EmployeeID;
    string gstrUserGroupName = string.Empty;
    string source_Language;
    string strScript = string.Empty;

    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        source_Language = Convert.ToString(Session["Session_ActiveLanguage"]);
        // The resource base name is the active language value from session, so each language maps
        // to its own resource set in App_GlobalResources.
        rm = new ResourceManager(source_Language, System.Reflection.Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        // A missing EmpAutoID becomes an empty string after Convert.ToString, and Convert.ToInt32
        // then throws a FormatException, so this session key must be set before the page loads.
        EmployeeID = Convert.ToInt32(Convert.ToString(Session["EmpAutoID"]));
        gstrUserGroupName = Convert.ToString(Session["UserGroupName"]);
    }

    private void UserRights()
    {
        ds_Checkuser = objCheckUser.checkRights(7, Convert.ToInt32(Session["userGroup_Id"]), "");

        if (ds_Checkuser.Tables[0].Rows.Count > 0)
        {
            return;
        }
        else
        {
            Response.Redirect("TransactionLandingPage.aspx");
        }
    }
}
