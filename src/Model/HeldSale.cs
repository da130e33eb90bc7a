/*
 * Holds the header of a sale that was held rather than completed: customer, payment, term, date
 * and total fields. Each has the same name and type as a Sale header field, but the void audit
 * fields (VoidBy, VoidDate, VoidRemarks) and all navigation properties are absent. Its lines are
 * HeldSaleDetail records that point back to it through HeldSaleID.
 */
using System;

namespace InventoryManagement.Model
{
    public class HeldSale
    {
        public int HeldSaleID { get; set; }
        public int AgentID { get; set; }
        public int AreaID { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public int TransactionTypeId { get; set; }
        /// <summary>
        /// Nullable, so a held sale can be stored with no customer key. The customer's name, trade
        /// name and address are kept as plain strings on the record itself.
        /// </summary>
        public Nullable<int> CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerTradeName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Bank { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        public Nullable<int> TermID { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.DateTime SalesDate { get; set; }
        public decimal TotalDue { get; set; }
        public string DiscountType { get; set; }
        public Nullable<int> TotalCnt { get; set; }
        public Nullable<int> DiscCnt { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> OtherCharges { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<decimal> CashReceived { get; set; }
        public string TerminalName { get; set; }
        public string Remarks { get; set; }
        public bool Void { get; set; }
        public Nullable<System.DateTime> EncodeDate { get; set; }
        public string EncodeBy { get; set; }
        public string ShippingType { get; set; }
    }
}
