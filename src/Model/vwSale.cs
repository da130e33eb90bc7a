/*
 * Plain property holder for one sale, keyed by SaleID and holding no logic. It carries customer,
 * payment, term, amount and terminal values, plus void details and a shipping type.
 */
using System;

namespace InventoryManagement.Model
{
    public class vwSale
    {
        public int SaleID { get; set; }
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
        public int? TermID { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime SalesDate { get; set; }
        /// <summary>
        /// TotalDue and TotalAmount are non-nullable and read 0 when unset, while Discount,
        /// OtherCharges and CashReceived are nullable and may hold no value.
        /// </summary>
        public decimal TotalDue { get; set; }
        public decimal? Discount { get; set; }
        public decimal? OtherCharges { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal? CashReceived { get; set; }
        public string Remarks { get; set; }
        public string TerminalName { get; set; }
        public bool Void { get; set; }
        public DateTime? EncodeDate { get; set; }
        public string EncodeBy { get; set; }

        public string CustomerTradeName { get; set; }
        public string DiscountType { get; set; }
        /// <summary>
        /// VoidDate is nullable, so it can stay empty even though Void is a plain bool. Nothing in
        /// this class keeps the two in step.
        /// </summary>
        public DateTime? VoidDate { get; set; }
        public string VoidBy { get; set; }
        public string VoidRemarks { get; set; }
        public string ShippingType { get; set; }
    }
}
