/*
 * Holds a check mode as an integer key and a name.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_ref_CheckModes
    {
        public int CheckModeID { get; set; }
        public string CheckMode { get; set; }
    }
}
