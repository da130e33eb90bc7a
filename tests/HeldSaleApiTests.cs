/*
 * Saves a held sale header with its lines through HeldSaleHelper.SaveHeldSale and checks the
 * stored rows. It also covers a header with no lines and a call with no header.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using InventoryManagement.Model;
using Xunit;

namespace InventoryManagement.Tests
{
    [Collection("database")]
    public class HeldSaleApiTests
    {
        [Fact]
        public async Task SaveHeldSaleStoresTheHeaderAndItsLines()
        {
            var sale = new HeldSale { CustomerName = "Dela Cruz Store", SalesDate = new DateTime(2026, 5, 6, 7, 8, 9), TotalDue = 150.5m, HeldSaleID = 999 };
            var lines = new List<HeldSaleDetail>
            {
                new HeldSaleDetail { ProductDescription = "Rice 25kg", Quantity = 2, SRP = 50m },
                new HeldSaleDetail { ProductDescription = "Sugar 1kg", Quantity = 1, SRP = 50.5m },
            };

            int id = await new HeldSaleHelper().SaveHeldSale(sale, lines);

            // The returned id must differ from the 999 set on the object, so the id is assigned by
            // the store.
            Assert.NotEqual(999, id);
            // The filter also matches on date and total, which checks that both were stored
            // unchanged.
            Assert.Equal("Dela Cruz Store", Db.Scalar("SELECT CustomerName FROM HeldSale WHERE HeldSaleID = @p0 AND SalesDate = @p1 AND TotalDue = 150.5", id, sale.SalesDate));
            Assert.Equal("Rice 25kg,Sugar 1kg", Db.Scalar("SELECT GROUP_CONCAT(ProductDescription ORDER BY ProductDescription) FROM HeldSaleDetail WHERE HeldSaleID = @p0", id));

            // A null line list still stores the header, but no lines.
            int empty = await new HeldSaleHelper().SaveHeldSale(new HeldSale { SalesDate = DateTime.Now }, null);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HeldSale WHERE HeldSaleID = @p0", empty)));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HeldSaleDetail WHERE HeldSaleID = @p0", empty)));

            // A null header is rejected with ArgumentNullException.
            await Assert.ThrowsAsync<ArgumentNullException>(() => new HeldSaleHelper().SaveHeldSale(null, lines));
        }
    }
}
