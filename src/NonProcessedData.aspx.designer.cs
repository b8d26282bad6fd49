/// <summary>
/// Transactions_NonProcessedData 
/// </summary>
public partial class Transactions_NonProcessedData {
}
