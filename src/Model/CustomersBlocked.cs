/*
 * Holds one customer block, optionally tied to a sale, with the balance, block date, a nullable
 * bool Status and who unblocked it and when.
 */
using System;

namespace InventoryManagement.Model
{
    public class CustomersBlocked
    {
        public int BlockID { get; set; }

        public Nullable<int> CustomerID { get; set; }

        public string CustomerName { get; set; }

        public string CustomerTradeName { get; set; }

        public Nullable<int> SaleID { get; set; }

        public Nullable<decimal> Balance { get; set; }

        public Nullable<System.DateTime> DateBlocked { get; set; }

        /// <summary>
        /// Three states: true, false and null, so a missing status is distinct from false.
        /// </summary>
        public Nullable<bool> Status { get; set; }

        public string UnBlockedBy { get; set; }

        public Nullable<System.DateTime> UnBlockedDate { get; set; }
    }
}
