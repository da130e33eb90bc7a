/*
 * Links a product to a named measurement with a float quantity, and exposes the linked Product
 * through a virtual property.
 */
namespace InventoryManagement.Model
{
    public class ProductsMeasurement
    { 
        public int MeasurementID { get; set; }
        public int ProductID { get; set; }
        public string Measurement { get; set; }
        public float Quantity { get; set; }
        
        public virtual Product Product { get; set; }
    }
}
