/*
 * Holds a payment mode as an integer key and a name.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refPaymentMode
    {
        public int PaymentModeID { get; set; }
        public string PaymentMode { get; set; }
    }
}
