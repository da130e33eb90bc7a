/*
 * Holds a permission module entry with its key, a non-nullable ParentID, module and group names
 * and a nullable visibility flag.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refPermissionModules
    {
        public int ModuleID { get; set; }
        public int ParentID { get; set; }
        public string Module { get; set; }
        public string GroupName { get; set; }
        public bool? IsVisible { get; set; }
    }
}
