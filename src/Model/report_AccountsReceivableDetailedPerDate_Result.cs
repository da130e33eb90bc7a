/*
 * Holds one row of a per-sale accounts receivable report: the customer, OR number, payment mode,
 * term, sales and due dates, the last payment date, total due, amount paid, balance and void flag.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_AccountsReceivableDetailedPerDate_Result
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
        /// <summary>
        /// Nullable, like AmountPaid and Balance, so a row can come back with any of these empty.
        /// </summary>
        public Nullable<System.DateTime> LastDatePaid { get; set; }
        public decimal TotalDue { get; set; }
        public Nullable<decimal> AmountPaid { get; set; }
        public Nullable<decimal> Balance { get; set; }
        public bool Void { get; set; }
    }
}
