/*
 * Adjusts a product's stock quantity and weight in the database and saves each change at once.
 * LessStock subtracts and AddStock adds.
 */
using InventoryManagement.Model;
using System.Linq;

namespace InventoryManagement.Helper
{
    public class InventoryHelper
    {
        static InventoryManagementEntities db = new InventoryManagementEntities();
        public static void LessStock(int ProductID, float Qty, decimal Weight)
        {
            // A fresh context replaces the shared one on each call, so the product is read from
            // current database values.
            db = new InventoryManagementEntities();
            var objProduct = db.Products.Where(a => a.ProductID == ProductID).SingleOrDefault();
            // An unknown ProductID leaves the database unchanged.
            if (objProduct != null)
            {
                // A missing Stocks or Weight is treated as zero, because arithmetic on a null
                // nullable value would leave the field null.
                if (!objProduct.Stocks.HasValue)
                {
                    objProduct.Stocks = 0;
                }

                if (!objProduct.Weight.HasValue)
                {
                    objProduct.Weight = 0;
                }
                // With Stocks 10 and Weight 2.5, a Qty of 3 and a Weight of 1.0 leave the product
                // at 7 and 1.5.
                objProduct.Stocks = objProduct.Stocks - Qty;
                objProduct.Weight = objProduct.Weight - Weight;

                db.SaveChanges();
            }
        }

        public static void AddStock(int ProductID, float Qty, decimal Weight)
        {
            db = new InventoryManagementEntities();
            var objProduct = db.Products.Where(a => a.ProductID == ProductID).SingleOrDefault();
            if (objProduct != null)
            {
                if (!objProduct.Stocks.HasValue)
                {
                    objProduct.Stocks = 0;
                }

                if (!objProduct.Weight.HasValue)
                {
                    objProduct.Weight = 0;
                }

                objProduct.Stocks = objProduct.Stocks + Qty;
                objProduct.Weight = objProduct.Weight + Weight;


                db.SaveChanges();
            }
        }
    }
}
