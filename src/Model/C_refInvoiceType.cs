/*
 * Holds an invoice type as an integer key and a name.
 */
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refInvoiceType
    {
        public int InvoicetTypeID { get; set; }
        public string InvoiceType { get; set; }
    }
}
