/*
 * Holds one row of a purchase detail report. It joins Purchase header fields (supplier, delivery
 * date, invoice, remarks) with the fields of one PurchaseDetail line (product, model, unit, cost,
 * price, discount, SRP, wholesale price, weight).
 */
using System;

namespace InventoryManagement.Model
{
    public class rptPurchaseDetail
    {
        public int PurchaseID { get; set; }
        public string SupplierName { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceNo { get; set; }
        public string Remarks { get; set; }
        public string ProductName { get; set; }
        public string Unit { get; set; }
        public decimal Cost { get; set; }
        public decimal Price { get; set; }
        public decimal TotalDue { get; set; }
        /// <summary>
        /// Quantity is float and Weight is double?, while PurchaseDetail stores them as double and
        /// decimal?. Copying from there needs explicit casts, and the double to float cast can lose
        /// precision.
        /// </summary>
        public float Quantity { get; set; }
        public string ModelName { get; set; }
        public string SupplierDiscount { get; set; }
        public decimal? SRP { get; set; }
        public decimal WholeSalePrice { get; set; }
        public int? SupplierID { get; set; }
        public double? Weight { get; set; }
    }
}
