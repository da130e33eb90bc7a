/*
 * Plain property holder that pairs a user with a module. PermissionID is nullable, so a pairing
 * may carry no permission value.
 */
namespace InventoryManagement.Model
{
    public class UserPermission
    {
        public int UserID { get; set; }
        public int ModuleID { get; set; }
        public int ParentID { get; set; }
        public string Module { get; set; }
        public string GroupName { get; set; }
        public int? PermissionID { get; set; }
    }
}
