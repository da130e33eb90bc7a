/*
 * Holds an expense group as an integer key and a name.
 */
namespace InventoryManagement.Model
{
    public class ExpenseGroup
    {
        public int ExpGroupID { get; set; }
        public string GroupName { get; set; }
    }
}
