using System;

namespace Base
{
    /// <summary>
    /// The base of the pages: the Page_Load they call first, the login and rights check, and the
    /// alert they show.
    /// </summary>
    public class BasePage : System.Web.UI.Page
    {
        protected virtual void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends a visitor who has not logged in to Login.aspx, and for pageId > 0 a user whose
        /// group lacks the view right on that page to TransactionLandingPage.aspx.
        /// </summary>
        public void CheckPages(int pageId)
        {
            if (Session["EmpAutoID"] == null)
            {
                Response.Redirect("Login.aspx");
            }
            else if (pageId > 0 && new Cls_CheckUser().checkRights(pageId, Convert.ToInt32(Session["userGroup_Id"]), "viewPrv").Tables[0].Rows.Count == 0)
            {
                Response.Redirect("TransactionLandingPage.aspx");
            }
        }

        protected void Message(string messageContent)
        {
            string script = "<script language='javascript' type='text/javascript'>";
            script += "alert('" + messageContent + "');";
            script += " </script>";
            RegisterStartupScript("setScript", script);
        }
    }
}
