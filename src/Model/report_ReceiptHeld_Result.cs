/*
 * Holds one row of a held-sale receipt. The row sets header fields from HeldSale (customer,
 * payment, term, dates, totals, terminal, encoder) beside the fields of one HeldSaleDetail line
 * (product, quantity, unit, multiplier, cost, SRP, due, entry type). HeldSaleID names the header
 * and HeldSaleDetailID the line.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_ReceiptHeld_Result
    {
        public int HeldSaleID { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public Nullable<int> CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Bank { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        public Nullable<int> TermID { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.DateTime SalesDate { get; set; }
        public Nullable<decimal> CashReceived { get; set; }
        public decimal TotalAmount { get; set; }
        public string TerminalName { get; set; }
        public Nullable<System.DateTime> EncodeDate { get; set; }
        public string EncodeBy { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> OtherCharges { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductDescription { get; set; }
        public double Quantity { get; set; }
        public string Unit { get; set; }
        public int Multiplier { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }
        /// <summary>
        /// This TotalDue is nullable, matching HeldSaleDetail.TotalDue, not the non-nullable header
        /// TotalDue on HeldSale.
        /// </summary>
        public Nullable<decimal> TotalDue { get; set; }
        public string EntryType { get; set; }
        /// <summary>
        /// ModelName has no counterpart in either HeldSale or HeldSaleDetail.
        /// </summary>
        public string ModelName { get; set; }
        public int HeldSaleDetailID { get; set; }
        public string CustomerTradeName { get; set; }
    }
}
