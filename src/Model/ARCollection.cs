/*
 * Holds one accounts-receivable collection record as plain settable properties: a customer payment
 * with its totals, void status and audit fields, with no logic or validation of its own.
 */
using System;


namespace InventoryManagement.Model
{
    public class ARCollection
    {
        public int ARID { get; set; }

        public string ReferenceNo { get; set; }

        /// <summary>
        /// Nullable, so a record can carry a customer name, trade name and address without a linked
        /// customer ID.
        /// </summary>
        public Nullable<int> CustomerID { get; set; }

        public string CustomerName { get; set; }

        public string CustomerTradeName { get; set; }

        public string CustomerAddress { get; set; }

        public DateTime PaymentDate { get; set; }

        public string PaymentMode { get; set; }

        public decimal TotalDue { get; set; }

        public decimal TotalAmountPaid { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// VoidedBy and VoidedDate are separate fields; nothing in this class sets them when Void
        /// changes.
        /// </summary>
        public bool Void { get; set; }

        public string VoidedBy { get; set; }

        public DateTime? VoidedDate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
