/*
 * Holds one product row tied to a customer: supplier, category, brand and model names, pricing
 * figures, stock and reorder data, audit stamps, and last purchase, price and cost values. Pricing
 * fields are non-nullable decimals that read zero when unset. Stock, reorder level, the
 * discontinued flag and the last-price and last-cost values are nullable, so null there means no
 * value rather than zero.
 */
using System;

namespace InventoryManagement.Model
{
    public class CustomerProductList_Result
    {
        public int CustomerID { get; set; }
        public int ProductID { get; set; }
        public int SupplierID { get; set; }
        public string SupplierName { get; set; }
        public string CategoryName { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        public string BarCode { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// SupplierDiscount is text and SupplierDiscountAmount a decimal; nothing here derives one
        /// from the other.
        /// </summary>
        public string SupplierDiscount { get; set; }
        public decimal SupplierDiscountAmount { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }
        public decimal WholeSalePrice { get; set; }
        public decimal MaxDiscount { get; set; }
        public string Unit { get; set; }
        public double? Stocks { get; set; }
        public int? ReorderLevel { get; set; }
        public bool? Discontinued { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// LastDatePurchased, LastDate, LastPrice and LastCost are independent nullable values with
        /// no link kept between them.
        /// </summary>
        public DateTime? LastDatePurchased { get; set; }
        public decimal? LastPrice { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? LastCost { get; set; }
    }
}
