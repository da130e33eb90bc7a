/*
 * Holds one line of a completed sale, tied to its header through SaleID: product, quantity, unit
 * with multiplier, cost, SRP, retail and wholesale prices, and discount and due amounts. It links
 * to returns in two ways: through the nullable ReturnSaleDetailID and ReturnID keys, and through a
 * Returns collection that the constructor sets to an empty set.
 */
using System;
using System.Collections.Generic;

namespace InventoryManagement.Model
{
    public class SaleDetail
    {
        /// <summary>
        /// CA2214 is suppressed because the constructor assigns the virtual Returns property.
        /// Without this assignment, Returns would start as null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public SaleDetail()
        {
            this.Returns = new HashSet<Return>();
        }
    
        public int SaleDetailID { get; set; }
        public int SaleID { get; set; }
        public Nullable<int> ProductID { get; set; }
        public string ProductDescription { get; set; }
        public double Quantity { get; set; }
        public string Unit { get; set; }
        public int Multiplier { get; set; }
        public Nullable<decimal> Price { get; set; }
        public string SupplierDiscount { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal WholeSalePrice { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> TotalDiscount { get; set; }
        public Nullable<decimal> TotalDue { get; set; }
        public string EntryType { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Nullable like ReturnID below, so a line can carry neither return link, either one, or
        /// both.
        /// </summary>
        public Nullable<int> ReturnSaleDetailID { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public Nullable<decimal> Weight { get; set; }
        public Nullable<int> ReturnID { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<Return> Returns { get; set; }
    }
}
