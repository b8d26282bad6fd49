using System;
using System.Web.UI.WebControls;

/// <summary>
/// The org level filter: a dropdown of the levels the user may see (Session["LevelRights"]).
/// Choosing one keeps its LevelID in Session["parentLevelId"], the level the pages search in.
/// </summary>
public partial class UserControls_TA_uc_OrgLevelFilter_Updated : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            ddlOrgLevel.DataSource = SqlHelper.FillTable("SELECT LevelID, LevelName FROM OrgLevels WHERE instr(',' || @p0 || ',', ',' || LevelID || ',') > 0 ORDER BY LevelID",
                Convert.ToString(Session["LevelRights"]));
            ddlOrgLevel.DataTextField = "LevelName";
            ddlOrgLevel.DataValueField = "LevelID";
            ddlOrgLevel.DataBind();
            ddlOrgLevel.Items.Insert(0, new ListItem("-Select-", "0"));
        }
    }

    protected void ddlOrgLevel_SelectedIndexChanged(object sender, EventArgs e)
    {
        Session["parentLevelId"] = Convert.ToInt32(ddlOrgLevel.SelectedValue);
    }
}
