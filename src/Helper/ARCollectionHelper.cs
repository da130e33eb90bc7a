/*
 * Produces the next collection reference number by reading the highest stored ReferenceNo, adding
 * one and padding the result to seven digits.
 */
using InventoryManagement.Model;
using System;
using System.Linq;

namespace InventoryManagement.Helper
{
    public class ARCollectionHelper
    {
        public static string GetLastReferenceNo()
        {
            InventoryManagementEntities db = new InventoryManagementEntities();
            var collection = db.ARCollections.OrderByDescending(a => a.ReferenceNo).Take(1).FirstOrDefault();
            int numGenerated = 1;
            if (collection != null)
            {
                numGenerated = Convert.ToInt32(collection.ReferenceNo) + 1;
            }

            // A stored "0000041" yields "0000042". With no collections, the result is "0000001".
            return numGenerated.ToString("0000000");
        }
    }
}
