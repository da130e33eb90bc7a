/*
 * Holds one summary row of accounts receivable per customer: balance, total due, discount, total
 * amount and amount paid. Every field is nullable, CustomerID included, so readers must handle
 * null in each.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_AccountsReceivable_Result
    {
        public Nullable<int> CustomerID { get; set; }
        public string CustomerName { get; set; }
        public Nullable<decimal> Balance { get; set; }
        public Nullable<decimal> TotalDue { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> TotalAmount { get; set; }
        public Nullable<decimal> AmountPaid { get; set; }
    }
}
