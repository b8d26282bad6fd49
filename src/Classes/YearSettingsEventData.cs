/*
 * Returns the active year rows: id, start and end month and year.
 */
using System.Data;

public class YearSettingsEventData
{
    public DataSet GetActiveYearSettings()
    {
        return SqlHelper.Fill("SELECT YearSettingsId, StartMonth, EndMonth, StartYear, EndYear FROM YearSettings WHERE IsActive = 1");
    }
}
