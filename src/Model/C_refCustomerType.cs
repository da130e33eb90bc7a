/*
 * Holds a customer type with its key, its name and a CustomerCount value.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refCustomerType
    {
        public int CustomerTypeID { get; set; }
        public string CustomerType { get; set; }
        public int CustomerCount { get; set; }
    }
}
