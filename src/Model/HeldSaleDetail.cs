/*
 * Holds one line of a held sale, tied to its header through HeldSaleID: product, quantity, unit
 * with multiplier, several price columns, and discount and due amounts. It matches SaleDetail
 * field for field, except that it has no ReturnID and no Returns collection.
 */
using System;

namespace InventoryManagement.Model
{
    public class HeldSaleDetail
    {
        public int HeldSaleDetailID { get; set; }
        public int HeldSaleID { get; set; }
        /// <summary>
        /// Nullable, so a line can carry a ProductDescription without pointing at a product record.
        /// </summary>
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
        public Nullable<int> ReturnSaleDetailID { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public Nullable<decimal> Weight { get; set; }

    }
}
