/*
 * Carries one row of a detailed accounts-receivable listing as plain settable properties: the
 * sale, its customer, payment mode and term, key dates, amounts due and paid, a balance and a void
 * flag. Being partial, other declarations may add members.
 */
namespace InventoryManagement.Model
{
    using System;

    public partial class report_AccountsReceivableDetailed_Result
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
        /// AmountPaid is a non-nullable decimal that defaults to 0 when unset, while Balance,
        /// DueDate and LastDatePaid can hold null.
        /// </summary>
        public decimal AmountPaid { get; set; }
        public Nullable<decimal> Balance { get; set; }
        public bool Void { get; set; }
    }
}
