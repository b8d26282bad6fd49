using System.Data;

public class ShiftEvenData
{
    /// <summary>
    /// The company's approval settings row, one boolean column per module; no row when none is
    /// defined.
    /// </summary>
    public DataSet SelectApprovalSettings(int companyId)
    {
        return SqlHelper.Fill("SELECT LeaveSanction, ShiftRequisition FROM ApprovalSettings WHERE CompanyId = @p0", companyId);
    }
}
