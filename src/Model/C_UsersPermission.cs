namespace InventoryManagement.Model
{
    /// <summary>
    /// One module granted to one user.
    /// </summary>
    public class C_UsersPermission
    {
        public int PermissionID { get; set; }
        public int UserID { get; set; }
        public int ModuleID { get; set; }
    }
}
