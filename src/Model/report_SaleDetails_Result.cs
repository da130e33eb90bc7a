/*
 * Holds one sale line for a sales detail report: date, OR number, product, quantity, cost, price
 * and net. Quantity and the money columns are float rather than decimal, so their values carry
 * float rounding.
 */
using System;

namespace InventoryManagement.Model
{
    public class report_SaleDetails_Result
    {
        public System.DateTime SalesDate { get; set; }
        public string ORNumber { get; set; }
        public float Quantity { get; set; }
        public string ProductDescription { get; set; }
        public Nullable<float> Cost { get; set; }
        public Nullable<float> Price { get; set; }
        public Nullable<float> Net { get; set; }
    }
}
