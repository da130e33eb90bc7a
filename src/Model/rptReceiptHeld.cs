/*
 * Holds one row of a printed receipt for a held sale, with the same fields as rptReceipt. The
 * differences are that it has TotalDue in place of GrossTotal and has no EncodeDate or ContactNo.
 * Like rptReceipt, each row pairs the receipt header values with one item, alongside tax and
 * business fields.
 */
using System;

namespace InventoryManagement.Model
{
    public class rptReceiptHeld
    {
        public int? TransactionID { get; set; }
        public int SaleID { get; set; }
        public System.DateTime SalesDate { get; set; }
        public decimal? ReceiptDisc { get; set; }
        public decimal? CashReceived { get; set; }
        public string TerminalName { get; set; }
        public string Description { get; set; }
        public double Quantity { get; set; }
        public decimal SRP { get; set; }
        /// <summary>
        /// TotalDue takes the place of rptReceipt's GrossTotal. Both are non-nullable decimal, so a
        /// row always carries a value, which is 0 when unset.
        /// </summary>
        public decimal TotalDue { get; set; }
        public decimal TotalAmount { get; set; }
        public string Ship { get; set; }
        public string PaymentMode { get; set; }
        public string RefNo { get; set; }
        public string Bank { get; set; }
        public decimal? Discount { get; set; }
        public int CreditCharge { get; set; }
        public decimal? OtherCharges { get; set; }
        public int? ProductID { get; set; }
        public string BarCode { get; set; }
        public string Unit { get; set; }
        public decimal? Due { get; set; }
        public decimal? ItemDiscount { get; set; }
        public string EncodeBy { get; set; }
        public string CustomerName { get; set; }
        public string Address { get; set; }
        public decimal? TaxRate { get; set; }
        public string Configuration { get; set; }
        public string TIN { get; set; }
        public int Terms { get; set; }
        public int WTaxRate { get; set; }
        public int WTaxValue { get; set; }
        public string BusinessStyle { get; set; }
        public string ORNumber { get; set; }
        public string Agent { get; set; }
        public string AgentName { get; set; }
        /// <summary>
        /// Kls is double? while Quantity is double, so only Kls can be absent.
        /// </summary>
        public double? Kls { get; set; }
        public bool Void { get; set; }
        public string ShippingType { get; set; }
    }
}
