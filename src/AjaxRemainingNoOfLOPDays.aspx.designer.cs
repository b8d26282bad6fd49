/// <summary>
/// Transactions_AjaxRemainingNoOfLOPDays 
/// </summary>
public partial class Transactions_AjaxRemainingNoOfLOPDays {
}
