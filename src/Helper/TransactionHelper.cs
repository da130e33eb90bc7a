using InventoryManagement.Model;
using System.Linq;

namespace InventoryManagement.Helper
{
    public class TransactionHelper
    {
        /// <summary>
        /// The static context is disposed and replaced on every call, so the query reflects current
        /// database state rather than cached entities.
        /// </summary>
        private static InventoryManagementEntities db = new InventoryManagementEntities();
        public static Model.Transaction GetOpenTransaction()
        {
            db.Dispose();
            db = new InventoryManagementEntities();

            Model.Transaction trans = db.Transactions.Where(a => a.IsOpen == true).FirstOrDefault();

            // When no period is open, the caller gets a new, unsaved Transaction instead of null
            // and must detect it from its default values.
            if(trans == null)
            {
                trans = new Model.Transaction();
            }

            return trans;
        }
    }
}
