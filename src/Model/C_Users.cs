namespace InventoryManagement.Model
{
    /// <summary>
    /// A user account; UserLevelID 1 is an administrator.
    /// </summary>
    public class C_Users
    {
        public int UserID { get; set; }
        public int UserLevelID { get; set; }
    }
}
