/*
 * Holds a product category with its code, name and a nullable LastAutoNo value.
 */
using System;

namespace InventoryManagement.Model
{
    public class Category
    {

        public int CategoryID { get; set; }

        public string Code { get; set; }

        public string CategoryName { get; set; }

        public Nullable<int> LastAutoNo { get; set; }
    }
}
