/*
 * Holds a blocked-customer list row with exactly the same members and types as
 * CustomerBlockedGetList_Result, so values copy across one member at a time.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class CustomerBlockedList
    {
        public int BlockID { get; set; }
        public int? CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime? DateBlocked { get; set; }
        public string ORNumber { get; set; }
        /// <summary>
        /// Not nullable, so an unset SalesDate reads DateTime.MinValue and an unset TotalDue reads
        /// zero.
        /// </summary>
        public DateTime SalesDate { get; set; }
        public decimal TotalDue { get; set; }
        public int? Delays { get; set; }
        public string UnBlockedBy { get; set; }
        public DateTime? UnBlockedDate { get; set; }
        public string Status { get; set; }
    }
}
