/*
 * Holds one generated access code with stamps for its creation and its use; UsedBy and the
 * nullable UsedDate stay empty until something records the use.
 */
using System;

namespace InventoryManagement.Model
{
    public class AccessCode
    {
        public int CodeID { get; set; }

        public string CodeGenerated { get; set; }

        public bool IsUsed { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedDate { get; set; }

        public string UsedBy { get; set; }

        public Nullable<DateTime> UsedDate { get; set; }
    }
}
