/*
 * Holds one line of a stock adjustment with the product, the stock figures and remarks, linked to
 * its parent both by AdjustmentID and by the Adjustment1 reference.
 */
using System;


namespace InventoryManagement.Model
{
    public class AdjustmentDetail
    {
        public int DetailID { get; set; }

        public Nullable<int> AdjustmentID { get; set; }

        public Nullable<int> ProductID { get; set; }

        public string Adjustment { get; set; }

        public Nullable<double> ActualStock { get; set; }

        public Nullable<double> NewStock { get; set; }

        public Nullable<double> DiffStock { get; set; }

        public string Remarks { get; set; }

        /// <summary>
        /// Not the string Adjustment above; this member holds the parent Adjustment object.
        /// </summary>
        public virtual Adjustment Adjustment1 { get; set; }
    }
}
