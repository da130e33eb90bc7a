/*
 * Holds one row of a blocked-customer list: the block, the customer, the sale's OR number, date
 * and total due, a delay count and unblocking details, with Status as text.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class CustomerBlockedGetList_Result
    {
        public int BlockID { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime? DateBlocked { get; set; }
        public string ORNumber { get; set; }
        /// <summary>
        /// SalesDate and TotalDue are not nullable and read DateTime.MinValue and zero when unset.
        /// </summary>
        public DateTime SalesDate { get; set; }
        public decimal TotalDue { get; set; }
        public int? Delays { get; set; }
        public string UnBlockedBy { get; set; }
        public DateTime? UnBlockedDate { get; set; }
        /// <summary>
        /// Text here, unlike the nullable bool Status on CustomersBlocked.
        /// </summary>
        public string Status { get; set; }
    }
}
