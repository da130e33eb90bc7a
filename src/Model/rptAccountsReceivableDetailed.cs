/*
 * Holds the same accounts-receivable row fields as report_AccountsReceivableDetailed_Result as
 * settable properties, in a separate partial class with no link to that type.
 */
namespace InventoryManagement.Model
{
    using System;

    public partial class rptAccountsReceivableDetailed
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
        public decimal TotalDue { get; set; }
        /// <summary>
        /// AmountPaid may be null here, so copying it into
        /// report_AccountsReceivableDetailed_Result's non-nullable AmountPaid needs an explicit
        /// null case such as ?? 0.
        /// </summary>
        public Nullable<decimal> AmountPaid { get; set; }
        public Nullable<decimal> Balance { get; set; }
        public bool Void { get; set; }
    }
}
