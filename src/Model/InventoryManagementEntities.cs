/*
 * EF6 context over the inventory tables. The static constructor switches off database
 * initialization once per app domain, and the instance constructor takes its connection from
 * configuration. OnModelCreating fixes table names and primary keys before the model is first
 * built. HeldSaleDelete goes around the model and runs a stored procedure through the context's
 * database connection.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.SqlClient;

namespace InventoryManagement.Model
{
    /// <summary>
    /// The entity model on the connection string named InventoryManagementEntities. The schema
    /// ships as SQL, so no database initializer runs.
    /// </summary>
    public class InventoryManagementEntities : DbContext
    {
        static InventoryManagementEntities()
        {
            // With a null initializer EF never creates, checks or migrates the database, so the
            // tables must already match the model.
            Database.SetInitializer<InventoryManagementEntities>(null);
        }

        /// <summary>
        /// With the name= form, EF throws when the configuration has no connection string of that
        /// name, instead of treating it as a database name.
        /// </summary>
        public InventoryManagementEntities()
            : base("name=InventoryManagementEntities")
        {
        }

        public DbSet<ARCollection> ARCollections { get; set; }
        public DbSet<AccessCode> AccessCodes { get; set; }
        public DbSet<Sale> Sales { get; set; }
        public DbSet<HeldSale> HeldSales { get; set; }
        public DbSet<CustomersBlocked> CustomersBlockeds { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<Transaction> Transactions { get; set; }
        public DbSet<C_Users> C_Users { get; set; }
        public DbSet<C_refPermissionModules> C_refPermissionModules { get; set; }
        public DbSet<C_UsersPermission> C_UsersPermission { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Tables carry the class names.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Keys are declared here because none of these properties is named Id or the class
            // name plus Id, which is all EF's key convention looks for.
            modelBuilder.Entity<AccessCode>().HasKey(a => a.CodeID);
            modelBuilder.Entity<ARCollection>().HasKey(a => a.ARID);
            modelBuilder.Entity<CustomersBlocked>().HasKey(a => a.BlockID);
            modelBuilder.Entity<C_refPermissionModules>().HasKey(a => a.ModuleID);
            modelBuilder.Entity<C_Users>().HasKey(a => a.UserID);
            modelBuilder.Entity<C_UsersPermission>().HasKey(a => a.PermissionID);
            modelBuilder.Entity<C_refTransactionType>().HasKey(a => a.TransactionTypeId);
            modelBuilder.Entity<SalePayment>().HasKey(a => a.PaymentID);
        }

        /// <summary>
        /// Runs the stored procedure HeldSaleDelete, which deletes the held sale and records who
        /// deleted it.
        /// </summary>
        public virtual int HeldSaleDelete(int heldSaleId, string user)
        {
            // A null user is sent as DBNull so that the procedure receives SQL NULL. The result is
            // the row count ExecuteSqlCommand reports.
            return Database.ExecuteSqlCommand("EXEC HeldSaleDelete @heldSaleId, @user",
                new SqlParameter("@heldSaleId", heldSaleId),
                new SqlParameter("@user", (object)user ?? System.DBNull.Value));
        }
    }
}
