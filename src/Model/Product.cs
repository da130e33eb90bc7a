namespace InventoryManagement.Model
{
    /// <summary>
    /// A product with its stock on hand, counted and weighed.
    /// </summary>
    public class Product
    {
        public int ProductID { get; set; }
        public double? Stocks { get; set; }
        public decimal? Weight { get; set; }
    }
}
