/*
 * Plain property holder for a held sale, keyed by HeldSaleID and holding no logic. Its members
 * largely match vwSale, but it has no void date, void by, void remarks, discount type or shipping
 * fields.
 */
using System;

namespace InventoryManagement.Model
{
    public class vwHeldSale
    {
        public int HeldSaleID { get; set; }
        public int? TransactionID { get; set; }
        public int TransactionTypeId { get; set; }
        public string TransactionType { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Bank { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// TermID is a nullable int carried beside the Term string, so either may be present
        /// without the other.
        /// </summary>
        public int? TermID { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime SalesDate { get; set; }
        public decimal TotalDue { get; set; }
        public decimal? Discount { get; set; }
        public decimal? OtherCharges { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal? CashReceived { get; set; }
        public string TerminalName { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Void is a non-nullable bool, so a held sale reads as not void unless it is set to true.
        /// </summary>
        public bool Void { get; set; }
        public DateTime? EncodeDate { get; set; }
        public string EncodeBy { get; set; }

        public string CustomerTradeName { get; set; }
    }
}
