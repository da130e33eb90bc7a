/*
 * Holds one row of a purchase report. It has the same header fields and types as Purchase, except
 * that SupplierID, IsCleared, PaymentType and DueDate are left out and there is no payments
 * collection.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_Purchase_Result
    {
        public int PurchaseID { get; set; }
        public string SupplierName { get; set; }
        public System.DateTime DeliveryDate { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceNo { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        public Nullable<System.DateTime> CheckDate { get; set; }
        public Nullable<int> TermDays { get; set; }
        /// <summary>
        /// Non-nullable, so every row carries a total, which is 0 if none was set.
        /// </summary>
        public decimal TotalDue { get; set; }
        public string Remarks { get; set; }
        public string DeliveredBy { get; set; }
        public string EncodedBy { get; set; }
        public Nullable<System.DateTime> EncodedDate { get; set; }
    }
}
