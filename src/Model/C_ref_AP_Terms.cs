/*
 * Holds a term as an integer key and a text.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_ref_AP_Terms
    {
        public int TermID { get; set; }
        public string Term { get; set; }
    }
}
