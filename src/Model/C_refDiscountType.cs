/*
 * Holds a discount type whose rate and active flag are both nullable, so either may be unset.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refDiscountType
    {
        public int DiscountTypeID { get; set; }
        public string DiscountType { get; set; }
        public double? Rate { get; set; }
        public bool? IsActive { get; set; }
    }
}
