/*
 * Holds the header of a held purchase: supplier, delivery date, invoice type and numbers, term,
 * payment type, total due and who delivered and encoded it. Its lines are HeldPurchaseDetail
 * records that carry the same HeldPurchaseID.
 */
using System;

namespace InventoryManagement.Model
{
    public class HeldPurchase
    {
        public int HeldPurchaseID { get; set; }

        public String SupplierName { get; set; }

        public DateTime DeliveryDate { get; set; }

        public String InvoiceType { get; set; }

        public String InvoiceNo { get; set; }

        public String RefNo { get; set; }

        public String Term { get; set; }

        /// <summary>
        /// CheckDate and TermDays are nullable; DeliveryDate and TotalDue are not and read
        /// DateTime.MinValue and zero when unset.
        /// </summary>
        public DateTime? CheckDate { get; set; }

        public int? TermDays { get; set; }

        public decimal TotalDue { get; set; }

        public String Remarks { get; set; }

        public String PaymentType { get; set; }

        public String DeliveredBy { get; set; }

        public String EncodedBy { get; set; }

        public DateTime? EncodedDate { get; set; }
    }
}
