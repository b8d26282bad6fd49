using System.Data;

public class org_levelsEventData
{
    private int levelId;

    /// <summary>
    /// Remembers the level whose chain GetOrgParentLevels returns.
    /// </summary>
    public void GetOrgParentLevels_FromID(int levelId)
    {
        this.levelId = levelId;
    }

    /// <summary>
    /// The chain of levels from the top-level company down to the remembered level, company first
    /// (LevelID, LevelName, ParentLevelID).
    /// </summary>
    public DataSet GetOrgParentLevels()
    {
        return SqlHelper.Fill("WITH RECURSIVE Chain(LevelID, LevelName, ParentLevelID, Depth) AS ("
            + "SELECT LevelID, LevelName, ParentLevelID, 0 FROM OrgLevels WHERE LevelID = @p0"
            + " UNION ALL SELECT o.LevelID, o.LevelName, o.ParentLevelID, c.Depth + 1 FROM OrgLevels o JOIN Chain c ON o.LevelID = c.ParentLevelID)"
            + " SELECT LevelID, LevelName, ParentLevelID FROM Chain ORDER BY Depth DESC", levelId);
    }
}
