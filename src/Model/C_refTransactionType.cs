namespace InventoryManagement.Model
{
    /// <summary>
    /// A transaction type lookup entry, the type that Sale.TransactionTypeId points at.
    /// </summary>
    public class C_refTransactionType
    {
        public int TransactionTypeId { get; set; }
        public string TransactionType { get; set; }
    }
}
