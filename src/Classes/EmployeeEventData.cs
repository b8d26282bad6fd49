/*
 * Reads every employee category and every employee type as id and name rows, each ordered by its
 * id.
 */
using System.Data;

public class EmployeeEventData
{
    public DataSet SelectCategoryDetailsEmployee(string filter)
    {
        return SqlHelper.Fill("SELECT CategoryId, CategoryName FROM EmployeeCategory ORDER BY CategoryId");
    }

    public DataSet SelectTypeDetailsEmployee(string filter)
    {
        return SqlHelper.Fill("SELECT TypeId, TypeName FROM EmployeeType ORDER BY TypeId");
    }
}
