/*
 * Holds one line of a purchase, tied to its header through PurchaseID: product, supplier and model
 * names, quantity, unit and multiplier, and the price, discount, cost and selling price columns.
 */
using System;

namespace InventoryManagement.Model
{
    public class PurchaseDetail
    {
        public int PurchaseDetailID { get; set; }
        public int PurchaseID { get; set; }
        /// <summary>
        /// Nullable, so a line may carry only the ProductName text, with no product key.
        /// </summary>
        public Nullable<int> ProductID { get; set; }
        public string SupplierName { get; set; }
        public string ModelName { get; set; }
        public string ProductName { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public string SupplierDiscount { get; set; }
        public decimal SupplierDiscountAmount { get; set; }
        public decimal Cost { get; set; }
        public Nullable<decimal> SRP { get; set; }
        public decimal WholeSalePrice { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Nullable here, whereas SaleDetail.Multiplier and HeldSaleDetail.Multiplier are plain
        /// int, so reading it needs a null check.
        /// </summary>
        public Nullable<int> Multiplier { get; set; }
        public decimal Discount { get; set; }
        public decimal TotalDue { get; set; }
        public string EntryType { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> ExpirationDate { get; set; }
        public Nullable<decimal> Weight { get; set; }

    }
}
