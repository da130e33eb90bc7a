/*
 * Holds one deposit of a check into a bank account, with deposit and clearing dates, amount and
 * depositor; every reference and date is nullable.
 */
using System;

namespace InventoryManagement.Model
{
    public class ChecksDeposit
    {
        public int DepositID { get; set; }

        public Nullable<int> CheckID { get; set; }

        public Nullable<int> BankAccountID { get; set; }

        /// <summary>
        /// DepositDate and DepositedDate are separate fields, and nothing here keeps them equal.
        /// </summary>
        public Nullable<System.DateTime> DepositDate { get; set; }

        public Nullable<System.DateTime> ClearingDate { get; set; }

        public Nullable<decimal> Amount { get; set; }

        public string DepositedBy { get; set; }

        public Nullable<System.DateTime> DepositedDate { get; set; }
    }
}
