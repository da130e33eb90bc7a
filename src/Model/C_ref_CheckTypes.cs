/*
 * Holds a check type as an integer key and a name.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_ref_CheckTypes
    {
        public int CheckTypeID { get; set; }
        public string CheckType { get; set; }
    }
}
