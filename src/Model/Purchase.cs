/*
 * Describes a purchase header from a supplier: invoice, term, check and due dates, total, clearing
 * flag and who encoded it. It also carries the set of payments made against the purchase.
 */
using System;
using System.Collections.Generic;

namespace InventoryManagement.Model
{
    public class Purchase
    {
        /// <summary>
        /// CA2214 is suppressed because the constructor assigns the virtual PurchasePayments
        /// property. The assignment means a new Purchase starts with an empty payment set rather
        /// than null, so callers can add payments straight away.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public Purchase()
        {
            this.PurchasePayments = new HashSet<PurchasePayment>();
        }

        public int PurchaseID { get; set; }
        /// <summary>
        /// Nullable, so a purchase can name its supplier through SupplierName alone, with no
        /// supplier key.
        /// </summary>
        public Nullable<int> SupplierID { get; set; }
        public string SupplierName { get; set; }
        public System.DateTime DeliveryDate { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceNo { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        public Nullable<System.DateTime> CheckDate { get; set; }
        public Nullable<int> TermDays { get; set; }
        public decimal TotalDue { get; set; }
        public string Remarks { get; set; }
        public string DeliveredBy { get; set; }
        public bool IsCleared { get; set; }
        public string EncodedBy { get; set; }
        public Nullable<System.DateTime> EncodedDate { get; set; }
        public string PaymentType { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
    
        /// <summary>
        /// CA2227 is suppressed because the collection has a public setter. Code that sets it
        /// replaces the set made in the constructor, and can even replace it with null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<PurchasePayment> PurchasePayments { get; set; }

    }
}
