/*
 * Holds a brand as an integer key and a name.
 */
namespace InventoryManagement.Model
{
    public class Brand
    {
        public int BrandID { get; set; }

        public string BrandName { get; set; }
    }
}
