/*
 * Holds a check transaction type whose CheckModeID is nullable, so a type may have no mode.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_ref_CheckTransTypes
    {
        public int CheckTransTypeID { get; set; }
        public string CheckTransType { get; set; }
        public int? CheckModeID { get; set; }
    }
}
