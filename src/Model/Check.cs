/*
 * Holds one check record: nullable IDs for client, mode, status, transaction type, check type,
 * bank account and agent, then the check's own details, its dates and who encoded and last updated
 * it. Every reference, the amount and every date are nullable, so a record can exist with any of
 * them unset, and nothing here checks that the IDs agree with one another.
 */
using System;

namespace InventoryManagement.Model
{
    public class Check
    {
        public int CheckID { get; set; }

        public Nullable<int> ClientID { get; set; }

        /// <summary>
        /// Mode, status and transaction type are stored independently; the reference classes pair
        /// status and transaction type with a mode, but this class does not enforce that pairing.
        /// </summary>
        public Nullable<int> CheckModeID { get; set; }

        public Nullable<int> CheckStatusID { get; set; }

        public Nullable<int> CheckTransTypeID { get; set; }

        public Nullable<int> CheckTypeID { get; set; }

        public Nullable<int> BankAccountID { get; set; }

        public Nullable<int> AgentID { get; set; }

        public string Payee { get; set; }

        public string AccountNo { get; set; }

        public string AccountName { get; set; }

        public string Bank { get; set; }

        public string CheckNo { get; set; }

        /// <summary>
        /// Nullable decimal, so a missing amount stays null rather than reading as zero.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }

        /// <summary>
        /// Four separate dates with no order enforced among them.
        /// </summary>
        public Nullable<System.DateTime> DateReceived { get; set; }

        public Nullable<System.DateTime> DateReleased { get; set; }

        public Nullable<System.DateTime> DateCheck { get; set; }

        public Nullable<System.DateTime> DateDeposited { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// EncodedDate, EncodedBy, LastUpdated and LastUpdatedBy are plain fields; nothing here
        /// stamps them.
        /// </summary>
        public Nullable<System.DateTime> EncodedDate { get; set; }

        public string EncodedBy { get; set; }

        public Nullable<System.DateTime> LastUpdated { get; set; }

        public string LastUpdatedBy { get; set; }
    }
}
