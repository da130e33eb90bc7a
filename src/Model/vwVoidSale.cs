/*
 * Holds one sale row with its void details: transaction and customer data, OR number, payment
 * mode, bank and reference number, term and due date, amounts, cash received, terminal, encoding
 * stamps, trade name, discount type, and who voided it, when and why. Void, SalesDate, TotalDue
 * and TotalAmount are non-nullable, while the void date, void remarks and void user may be absent.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class vwVoidSale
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
        /// TotalDue and TotalAmount are separate stored values; Discount, OtherCharges and
        /// CashReceived are nullable, so any sum over them must handle null.
        /// </summary>
        public decimal TotalDue { get; set; }
        public decimal? Discount { get; set; }
        public decimal? OtherCharges { get; set; }
        public decimal TotalAmount { get; set; }
        public decimal? CashReceived { get; set; }
        public string Remarks { get; set; }
        public string TerminalName { get; set; }
        /// <summary>
        /// Void is a plain bool while VoidDate is nullable; nothing here keeps them consistent.
        /// </summary>
        public bool Void { get; set; }
        public DateTime? EncodeDate { get; set; }
        public string EncodeBy { get; set; }
        public string CustomerTradeName { get; set; }
        public string DiscountType { get; set; }
        public DateTime? VoidDate { get; set; }
        public string VoidRemarks { get; set; }
        public string VoidBy { get; set; }
    }
}
