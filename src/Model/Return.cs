/*
 * Holds one returned sale line: the sale and sale line by ID and by reference, the returned
 * quantity, SRP, total amount, stock, remarks and who returned it and when.
 */
using System;

namespace InventoryManagement.Model
{
    public class Return
    {
        public int ReturnID { get; set; }
        public int SaleID { get; set; }
        public int SaleDetailID { get; set; }
        /// <summary>
        /// Qty is a float while Stocks is a double, so arithmetic mixing them widens Qty to double.
        /// </summary>
        public float Qty { get; set; }
        public decimal SRP { get; set; }
        public decimal TotalAmount { get; set; }
        public Nullable<double> Stocks { get; set; }
        public string Remarks { get; set; }
        public string ReturnedBy { get; set; }
        public System.DateTime ReturnedDate { get; set; }

        /// <summary>
        /// Object references alongside SaleID and SaleDetailID; nothing in this class keeps the IDs
        /// and the objects in step.
        /// </summary>
        public virtual SaleDetail SaleDetail { get; set; }
        public virtual Sale Sale { get; set; }
    }
}
