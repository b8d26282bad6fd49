/// <summary>
/// UserControls_TA_uc_OrgLevelFilter_Updated 
/// </summary>
public partial class UserControls_TA_uc_OrgLevelFilter_Updated {
    
    /// <summary>
    /// ddlOrgLevel control
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.WebControls.DropDownList ddlOrgLevel;
}
