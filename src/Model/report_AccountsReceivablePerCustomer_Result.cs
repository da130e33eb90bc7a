/*
 * Holds one row of a per-customer accounts receivable report, with the same column names as
 * report_AccountsReceivableDetailedPerDate_Result.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_AccountsReceivablePerCustomer_Result
    {
        public int SaleID { get; set; }
        public string TransactionType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTradeName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Term { get; set; }
        public System.DateTime SalesDate { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public Nullable<System.DateTime> LastDatePaid { get; set; }
        /// <summary>
        /// Nullability here is the reverse of the per-date row: TotalDue may be null and AmountPaid
        /// may not. Code shared between the two row types must handle both cases.
        /// </summary>
        public Nullable<decimal> TotalDue { get; set; }
        public decimal AmountPaid { get; set; }
        public Nullable<decimal> Balance { get; set; }
        public bool Void { get; set; }
    }
}
