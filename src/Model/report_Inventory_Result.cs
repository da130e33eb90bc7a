/*
 * Holds one row of an inventory report: the product with supplier, category, two brand texts,
 * model, bar code and product code, pricing figures, stock and reorder data, purchase and
 * expiration dates, pack and weight values, descriptive texts and audit stamps. Pricing fields are
 * non-nullable decimals, while stock, weight and the pack and conversion values are nullable.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class report_Inventory_Result
    {
        public int ProductID { get; set; }
        public int SupplierID { get; set; }
        public string SupplierName { get; set; }
        public string CategoryName { get; set; }
        public string BrandName { get; set; }
        /// <summary>
        /// A second brand text kept separately from BrandName.
        /// </summary>
        public string BrandName2 { get; set; }
        public string ModelName { get; set; }
        public string BarCode { get; set; }
        public string ProductCode { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Price, SupplierDiscountAmount, Cost, SRP, WholeSalePrice and MaxDiscount read zero when
        /// unset, so a zero there cannot be told apart from a missing value.
        /// </summary>
        public decimal Price { get; set; }
        public string SupplierDiscount { get; set; }
        public decimal SupplierDiscountAmount { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }
        public decimal WholeSalePrice { get; set; }
        public decimal MaxDiscount { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// Nullable, so a null count is distinct from zero stock.
        /// </summary>
        public double? Stocks { get; set; }
        public int? ReorderLevel { get; set; }
        public bool? Discontinued { get; set; }
        public DateTime? LastDatePurchased { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// IsCustomAmount and Weight are nullable and may be absent.
        /// </summary>
        public bool? IsCustomAmount { get; set; }
        public decimal? Weight { get; set; }
        /// <summary>
        /// QtyInPack, ConvIPO and ConvIPW are nullable doubles; any arithmetic using them has to
        /// deal with null first.
        /// </summary>
        public double? QtyInPack { get; set; }
        public double? ConvIPO { get; set; }
        public double? ConvIPW { get; set; }
        /// <summary>
        /// Code, Variant, PackageSize and Size are free text with no format checked here.
        /// </summary>
        public string Code { get; set; }
        public string Variant { get; set; }
        public string PackageSize { get; set; }
        public string Size { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedDate { get; set; }
    }
}
