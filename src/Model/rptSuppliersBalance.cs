/*
 * Holds one row of a supplier balance report: purchase, delivery date, invoice number, supplier,
 * total due, term, due and payment dates, reference number, amount paid, balance and a cleared
 * flag.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class rptSuppliersBalance
    {
        public int PurchaseID { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string InvoiceNo { get; set; }
        public string SupplierName { get; set; }
        public decimal TotalDue { get; set; }
        public string Term { get; set; }
        public DateTime? DueDate { get; set; }
        public DateTime? PaymentDate { get; set; }
        public string ReferenceNo { get; set; }
        /// <summary>
        /// AmountPaid is non-nullable but Balance is nullable, and IsCleared is stored apart from
        /// both; nothing here derives any of them.
        /// </summary>
        public decimal AmountPaid { get; set; }
        public decimal? Balance { get; set; }
        public bool IsCleared { get; set; }
        public int? SupplierID { get; set; }
    }
}
