/*
 * Holds one row of a sales summary for one sale: OR number, date, remarks, customer, and the cost,
 * due, discount, receipt discount and net figures.
 */
using System;

namespace InventoryManagement.Model
{
    public class rptSaleSummary
    {
        public int SaleID { get; set; }
        public string ORNumber { get; set; }
        public System.DateTime SalesDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Cost and Net are double? while the money fields are decimal. ReceiptDiscount is the only
        /// non-nullable figure, so it reads 0 when unset.
        /// </summary>
        public Nullable<double> Cost { get; set; }
        public Nullable<decimal> TotalDue { get; set; }
        public Nullable<decimal> TotalDiscount { get; set; }
        public decimal ReceiptDiscount { get; set; }
        public Nullable<double> Net { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
    }
}
