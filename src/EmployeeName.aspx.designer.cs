/// <summary>
/// Transactions_EmployeeName 
/// </summary>
public partial class Transactions_EmployeeName {
}
