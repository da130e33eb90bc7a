/*
 * Plain property holder for one product's pricing as tied to a customer through CustomerID and
 * ProductID. It gathers supplier, category, brand, model, price, cost, stock and audit values in
 * one flat shape and holds no logic.
 */
using System;
using System.ComponentModel;

namespace InventoryManagement.Model
{
    public class vwCustomersPrice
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
        /// SupplierDiscount is text while SupplierDiscountAmount is a decimal. Nothing here
        /// converts one into the other, so each must be set on its own.
        /// </summary>
        public string SupplierDiscount { get; set; }
        public decimal SupplierDiscountAmount { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }
        public decimal WholeSalePrice { get; set; }
        public decimal MaxDiscount { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Stocks is a nullable double, so it can hold fractional amounts or no value at all,
        /// unlike the nullable int ReorderLevel.
        /// </summary>
        public double? Stocks { get; set; }
        public int? ReorderLevel { get; set; }
        public bool? Discontinued { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
        public DateTime? LastDatePurchased { get; set; }
        /// <summary>
        /// LastPrice is a non-nullable decimal that reads 0 when unset, while LastCost and LastDate
        /// are nullable.
        /// </summary>
        public decimal LastPrice { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? LastCost { get; set; }
    }
}
