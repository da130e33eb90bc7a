/*
 * Records one payment against a sale: mode, bank, reference, check type, amount and remaining
 * balance, with deposit and void flags and who voided it. SaleID holds the key and Sale the linked
 * header.
 */
using System;

namespace InventoryManagement.Model
{
    public class SalePayment 
    {
        public int PaymentID { get; set; }
        public int SaleID { get; set; }
        public Nullable<int> ARID { get; set; }
        public System.DateTime DateTrans { get; set; }
        public int PaymentNo { get; set; }
        public string PaymentMode { get; set; }
        public string Bank { get; set; }
        public string BankCode { get; set; }
        public string ReferenceNo { get; set; }
        public System.DateTime TransactionDate { get; set; }
        public string CheckType { get; set; }
        public decimal Amount { get; set; }
        public decimal Balance { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// IsDeposited and Void are bool?, so each has three states (true, false and null) and
        /// every read must handle null. Sale.Void, by contrast, is a plain bool.
        /// </summary>
        public Nullable<bool> IsDeposited { get; set; }
        public Nullable<bool> Void { get; set; }
        public string VoidedBy { get; set; }
        public Nullable<System.DateTime> VoidedDate { get; set; }
        public System.DateTime EncodeDate { get; set; }
        public string EncodeBy { get; set; }

        public virtual Sale Sale { get; set; }
    }
}
