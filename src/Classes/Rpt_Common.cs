using System;
using System.Data;
using System.Linq;

public class Rpt_Common
{
    /// <summary>
    /// Opens a query with Below(LevelID): the levels named in @p0 (a comma list of level ids) and
    /// every level under them.
    /// </summary>
    public const string LevelsBelow = "WITH RECURSIVE Below(LevelID) AS (SELECT LevelID FROM OrgLevels WHERE instr(',' || @p0 || ',', ',' || LevelID || ',') > 0"
        + " UNION SELECT o.LevelID FROM OrgLevels o JOIN Below b ON o.ParentLevelID = b.LevelID) ";

    /// <summary>
    /// Runs a sanction search: selectFrom names the rows as r (with Employee_Id, Status, FromDate
    /// and ToDate); the rows are those of employees e in the levels and below, with status "All"
    /// or one of a comma list (or the 'A','B' form), code and name containing the text, the swipe
    /// card, category and type when given (0 = any), overlapping from..to, and the user's
    /// condition on @p9, the user's id.
    /// </summary>
    public static DataTable Search(string selectFrom, string levels, string status, string code, string name, string swipeCard, int category, int type,
        DateTime from, DateTime to, string userCondition, int userId)
    {
        return SqlHelper.FillTable(LevelsBelow + selectFrom + " JOIN Employees e ON e.Employee_Id = r.Employee_Id"
            + " WHERE e.LevelID IN (SELECT LevelID FROM Below) AND (@p1 = 'All' OR instr(',' || @p1 || ',', ',' || r.Status || ',') > 0)"
            + " AND e.Employee_Code_Id LIKE '%' || @p2 || '%' AND e.Employee_Name LIKE '%' || @p3 || '%' AND (@p4 = '' OR e.SwipeCardNo = @p4)"
            + " AND (@p5 = 0 OR e.CategoryId = @p5) AND (@p6 = 0 OR e.TypeId = @p6) AND r.FromDate <= @p8 AND r.ToDate >= @p7"
            + userCondition + " ORDER BY r.FromDate, e.Employee_Code_Id",
            levels, status.Replace("','", ","), code, name, swipeCard, category, type,
            SqlHelper.Day(from), SqlHelper.Day(to), userId);
    }

    /// <summary>
    /// The comma list of levelId and every level below it, keeping only the ids in levelRights.
    /// </summary>
    public string getNodes(int levelId, string levelRights)
    {
        DataTable levels = SqlHelper.FillTable(LevelsBelow + "SELECT LevelID FROM Below WHERE instr(',' || @p1 || ',', ',' || LevelID || ',') > 0 ORDER BY LevelID",
            levelId.ToString(), levelRights);
        return string.Join(",", levels.Rows.Cast<DataRow>().Select(row => row["LevelID"].ToString()));
    }
}
