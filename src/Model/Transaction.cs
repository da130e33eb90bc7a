/*
 * Plain property holder for a transaction record. CloseDate is nullable, so a record can exist
 * with no close date set.
 */
using System;

namespace InventoryManagement.Model
{
    public class Transaction
    {
        public int TransactionID { get; set; }
        public DateTime TransDate { get; set; }
        public bool IsOpen { get; set; }
        public DateTime OpenedDate { get; set; }
        public string OpenedBy { get; set; }
        public DateTime? CloseDate { get; set; }
        public string CloseBy { get; set; }
    }
}
