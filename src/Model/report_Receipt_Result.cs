/*
 * Flat row shape for a receipt report, holding no logic. Each instance carries the sale header
 * values together with one product line's values, so a sale with several products takes several
 * instances, each repeating the header. Nullable members may be left without a value for a given
 * row.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_Receipt_Result
    {   //for the header
        public int SaleID { get; set; }
        public Nullable<int> TransactionID { get; set; }

        public Nullable<int> CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string ORNumber { get; set; }
        public string PaymentMode { get; set; }
        public string Bank { get; set; }
        public string RefNo { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Terms is a nullable byte, so when set it holds 0 to 255, and it sits beside the string
        /// Term as a separate value.
        /// </summary>
        public Nullable<byte> Terms { get; set; }
        public Nullable<System.DateTime> DueDate { get; set; }
        public System.DateTime SalesDate { get; set; }
        public Nullable<decimal> CashReceived { get; set; }
        public decimal TotalAmount { get; set; }
        public string TerminalName { get; set; }
        public Nullable<System.DateTime> EncodeDate { get; set; }
        public string EncodeBy { get; set; }
        public Nullable<decimal> Discount { get; set; }
        public Nullable<decimal> OtherCharges { get; set; }

        //for the details
        public Nullable<int> ProductID { get; set; }
        public string ProductDescription { get; set; }
        /// <summary>
        /// Quantity is a float while Cost and SRP are decimal, so C# needs an explicit conversion
        /// to multiply them, for example (decimal)Quantity * SRP.
        /// </summary>
        public float Quantity { get; set; }
        public string Unit { get; set; }
        public int Multiplier { get; set; }
        public decimal Cost { get; set; }
        public decimal SRP { get; set; }


        public Nullable<decimal> TotalDue { get; set; }
        public string EntryType { get; set; }
        public string ModelName { get; set; }
    }
}
