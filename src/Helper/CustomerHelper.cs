/*
 * Answers whether a customer is referenced by any sale or held sale, and whether an active block
 * exists for them.
 */
using System.Linq;
using InventoryManagement.Model;
namespace InventoryManagement.Helper
{
    public class CustomerHelper
    {
        static InventoryManagementEntities db = new InventoryManagementEntities();
        public static bool CustomerExist(int customerId)
        {
            // The shared static context is disposed and recreated on each call, so results come
            // from the database rather than from entities cached by earlier queries.
            db.Dispose();
            db = new InventoryManagementEntities();
            var lstOrder = db.Sales.Where(a => a.CustomerID == customerId).ToList();
            if (lstOrder.Any())
            {
                return true;
            }
            var lstHeldOrder = db.HeldSales.Where(a => a.CustomerID == customerId).ToList();
            if (lstHeldOrder.Any())
            {
                return true;
            }

            return false;
        }

        public static bool IsCustomerBlocked(int customerId)
        {
            db.Dispose();
            db = new InventoryManagementEntities();
            // Only block rows with Status true count; inactive ones are ignored.
            var lstBlocked = db.CustomersBlockeds.Where(a => a.CustomerID == customerId && a.Status == true).ToList();
            if (lstBlocked.Any())
            {
                return true;
            }

            return false;
        }
    }
}
