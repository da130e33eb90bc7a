/*
 * Holds a check status tied to a required CheckModeID, unlike the nullable one on check
 * transaction types.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_ref_CheckStatus
    {
        public int CheckStatusID { get; set; }
        public int CheckModeID { get; set; }
        public string CheckStatus { get; set; }
    }
}
