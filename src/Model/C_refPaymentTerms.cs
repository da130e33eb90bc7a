/*
 * Holds a payment term with its key, text, DateAdd and Multi values, plus the set of customers on
 * that term.
 */
using System.Collections.Generic;
using System.Data.Entity.Core.Objects.DataClasses;

namespace InventoryManagement.Model
{
    public class C_refPaymentTerms
    {
        /// <summary>
        /// Silences the analysis warning raised because the constructor assigns the virtual
        /// Customers property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public C_refPaymentTerms()
        {
            // Starting with an empty HashSet means a new instance has no null Customers collection
            // until something assigns another one.
            this.Customers = new HashSet<Customer>();
        }
        public int TermID { get; set; }
        public string Terms { get; set; }
        public string DateAdd { get; set; }
        public int Multi { get; set; }

        /// <summary>
        /// Silences the warning for a settable collection property; the public setter lets callers
        /// replace the whole set.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<Customer> Customers { get; set; }
    }
}
