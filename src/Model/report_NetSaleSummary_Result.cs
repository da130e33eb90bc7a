/*
 * Holds one row of a net sales summary for one sale: OR number, date, remarks, customer, and the
 * price, discount, due and net figures.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_NetSaleSummary_Result
    {
        public int SaleID { get; set; }
        public string ORNumber { get; set; }
        public System.DateTime SalesDate { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// Price and Net are double, while TotalDiscount and TotalDue are decimal, so combining
        /// them needs an explicit conversion.
        /// </summary>
        public Nullable<double> Price { get; set; }
        public Nullable<decimal> TotalDiscount { get; set; }
        public Nullable<decimal> TotalDue { get; set; }
        public Nullable<double> Net { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
    }
}
