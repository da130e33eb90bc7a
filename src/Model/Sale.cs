/*
 * Describes a completed sale header: customer, payment, term, dates, discount and totals, plus
 * void details recording who voided the sale, when and why. It links to a transaction type, to the
 * returns made against the sale and to its payments. The constructor gives both collections empty
 * sets, so a new Sale never starts with a null collection. Every HeldSale field has a counterpart
 * here with the same name and type.
 */
using System;
using System.Collections.Generic;

namespace InventoryManagement.Model
{
    public class Sale
    {
        /// <summary>
        /// CA2214 is suppressed because the constructor assigns virtual properties. A subclass that
        /// overrides them would have its setter run before its own constructor body.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Sale()
        {
            this.Returns = new HashSet<Return>();
            this.SalePayments = new HashSet<SalePayment>();
        }
    
        public int SaleID { get; set; }
        public int AgentID { get; set; }
        public int AreaID { get; set; }
        public Nullable<int> TransactionID { get; set; }
        public int TransactionTypeId { get; set; }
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
        /// <summary>
        /// The Void flag and the VoidBy, VoidDate and VoidRemarks fields are set independently.
        /// This class does not tie them together, so readers should check each one rather than
        /// infer one from another.
        /// </summary>
        public bool Void { get; set; }
        public string VoidBy { get; set; }
        public Nullable<System.DateTime> VoidDate { get; set; }
        public string VoidRemarks { get; set; }
        public Nullable<System.DateTime> EncodeDate { get; set; }
        public string EncodeBy { get; set; }
        public string ShippingType { get; set; }
    
        /// <summary>
        /// Navigation to the transaction type. TransactionTypeId is the matching key field on this
        /// class.
        /// </summary>
        public virtual C_refTransactionType C_refTransactionType { get; set; }
        /// <summary>
        /// Returns and SalePayments both have public setters, which CA2227 flags. Assigning either
        /// one replaces the empty set made in the constructor.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<Return> Returns { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<SalePayment> SalePayments { get; set; }
    }
}
