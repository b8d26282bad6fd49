using System;
using System.Data;

public class Cls_CheckUser
{
    /// <summary>
    /// The rights rows of the page and group where the named right (viewPrv or addPrv) is set;
    /// an empty right means any right.
    /// </summary>
    public DataSet checkRights(int pageId, int userGroupId, string right)
    {
        string condition = right == "viewPrv" ? "viewPrv = 1" : right == "addPrv" ? "addPrv = 1" : "(viewPrv = 1 OR addPrv = 1)";
        return SqlHelper.Fill("SELECT * FROM UserRights WHERE PageId = @p0 AND UserGroup_Id = @p1 AND " + condition, pageId, userGroupId);
    }

    /// <summary>
    /// 1 for a group flagged as individual users, else 0.
    /// </summary>
    public int CheckIndividualUser(string userGroupName)
    {
        return Convert.ToInt32(SqlHelper.Scalar("SELECT count(*) FROM UserGroups WHERE UserGroupName = @p0 AND IsIndividualUser = 1", userGroupName)) > 0 ? 1 : 0;
    }
}
