/*
 * Holds one row of an accounts receivable summary: sale, customer, OR number, payment mode, sale
 * and due dates, last payment date, total due, amount paid, balance, void flag, agent and terms.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class report_AccountsReceivableSummary_Result
    {
        public int SaleID { get; set; }
        public string TransactionType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTradeName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public DateTime SalesDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? LastDatePaid { get; set; }
        public decimal TotalDue { get; set; }
        /// <summary>
        /// AmountPaid and Balance are nullable while TotalDue is not, so a null Balance is distinct
        /// from zero, and no rule here ties Balance to TotalDue and AmountPaid.
        /// </summary>
        public decimal? AmountPaid { get; set; }
        public decimal? Balance { get; set; }
        public bool Void { get; set; }
        public string Agent { get; set; }
        public string Terms { get; set; }
    }
}
