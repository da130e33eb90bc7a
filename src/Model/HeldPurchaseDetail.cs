/*
 * Holds one line of a held purchase, linked to its header by the required HeldPurchaseID, with
 * product data, quantity, pricing, unit, multiplier, discount, total, stock and dates.
 */
using System;

namespace InventoryManagement.Model
{
    public class HeldPurchaseDetail
    {
        public int HeldPurchaseDetailID { get; set; }

        public int HeldPurchaseID { get; set; }

        /// <summary>
        /// Nullable, so a line can carry model and product names without a linked product.
        /// </summary>
        public int? ProductID { get; set; }

        public string SupplierName { get; set; }

        public String ModelName { get; set; }

        public String ProductName { get; set; }

        /// <summary>
        /// A double, so fractional quantities are allowed.
        /// </summary>
        public double Quantity { get; set; }

        public decimal? Price { get; set; }

        public String SupplierDiscount { get; set; }

        public decimal SupplierDiscountAmount { get; set; }

        public decimal Cost { get; set; }

        public decimal? SRP { get; set; }

        public decimal WholeSalePrice { get; set; }

        public String Unit { get; set; }

        public int? Multiplier { get; set; }

        /// <summary>
        /// Discount and TotalDue are stored values; this class does not compute TotalDue from
        /// Quantity, Cost or Discount.
        /// </summary>
        public decimal Discount { get; set; }

        public decimal TotalDue { get; set; }

        public String EntryType { get; set; }

        public String Remarks { get; set; }

        public double? Stocks { get; set; }

        public DateTime? DateLastPurchase { get; set; }

        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Nullable decimal, so an unknown weight stays null rather than zero.
        /// </summary>
        public decimal? Weight { get; set; }
    }
}
