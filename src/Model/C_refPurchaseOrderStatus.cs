/*
 * Holds a purchase order status as an integer key and a status text.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refPurchaseOrderStatus
    {
        public int PurchaseOrderStatusID { get; set; }
        public string Status { get; set; }
    }
}
