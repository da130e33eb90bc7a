/*
 * Holds one row of a printed sale receipt. It sets sale header values (customer, address, payment,
 * terminal, agent, OR number, void flag) beside one item (description, bar code, unit, quantity,
 * SRP, discounts, due). It also carries TaxRate, TIN, BusinessStyle, Terms, WTaxRate and
 * WTaxValue. rptReceiptHeld has the same fields, except that it has TotalDue where this class has
 * GrossTotal, and it lacks EncodeDate and ContactNo.
 */
using System;

namespace InventoryManagement.Model
{
    public class rptReceipt
    {
        public int? TransactionID { get; set; }
        /// <summary>
        /// SaleID is a plain int while TransactionID is int?, so a row always names a sale but may
        /// have no transaction.
        /// </summary>
        public int SaleID { get; set; }
        public System.DateTime SalesDate { get; set; }
        public decimal? ReceiptDisc { get; set; }
        public decimal? CashReceived { get; set; }
        public string TerminalName { get; set; }
        public string Description { get; set; }
        public double Quantity { get; set; }
        public decimal SRP { get; set; }
        public decimal GrossTotal { get; set; }
        public decimal TotalAmount { get; set; }
        public string Ship { get; set; }
        public string PaymentMode { get; set; }
        public string RefNo { get; set; }
        public string Bank { get; set; }
        public decimal? Discount { get; set; }
        /// <summary>
        /// CreditCharge is a plain int, like Terms, WTaxRate and WTaxValue, so any fractional value
        /// has to be rounded or cut before it is stored here.
        /// </summary>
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
        public double? Kls { get; set; }
        public bool Void { get; set; }
        public DateTime? EncodeDate { get; set; }
        public string ShippingType { get; set; }
        public string ContactNo { get; set; }
    }
}
