/*
 * Plain property holder for one receivable sale row, with no logic. LastDatePaid, AmountPaid,
 * Balance and Discount are nullable and may hold no value.
 */
using System;

namespace InventoryManagement.Model
{
    public class vwAccountsReceivable
    {
        public int SaleID { get; set; }
        public string TransactionType { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Term { get; set; }
        public DateTime SalesDate { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? LastDatePaid { get; set; }
        /// <summary>
        /// TotalDue and TotalAmount are non-nullable decimals, so they read 0 when never assigned.
        /// </summary>
        public decimal TotalDue { get; set; }
        public decimal? AmountPaid { get; set; }
        public decimal? Balance { get; set; }
        public decimal? Discount { get; set; }
        public decimal TotalAmount { get; set; }
    }
}
