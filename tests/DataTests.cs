/*
 * Checks the database-backed helpers against real tables. Each test empties the tables it uses
 * with Db.Run, inserts its own rows through Db.Scalar, calls one helper and reads the result back
 * with SQL. Several helpers read the static LoginInfo, so a test sets it just before the call.
 */
using System;
using InventoryManagement.Helper;
using Xunit;

namespace InventoryManagement.Tests
{
    /// <summary>
    /// All classes in the "database" collection run one after another, because they delete and
    /// refill the same tables and would overwrite each other's rows if run in parallel.
    /// </summary>
    [Collection("database")]
    public class DataTests
    {
        [Fact]
        public void GetLastReferenceNoGivesTheNextPaddedNumber()
        {
            Db.Run("DELETE FROM ARCollection");
            // An empty table must give the first number, seven digits with leading zeros.
            Assert.Equal("0000001", ARCollectionHelper.GetLastReferenceNo());

            Db.Scalar("INSERT INTO ARCollection (ReferenceNo, PaymentDate, CreatedDate) VALUES (@p0, @p1, @p1), (@p2, @p1, @p1)",
                "0000041", DateTime.Now, "0000009");
            // 0000041 was inserted before 0000009, yet 41 plus one is expected, so the next number
            // follows the highest reference and not the last row inserted.
            Assert.Equal("0000042", ARCollectionHelper.GetLastReferenceNo());
        }

        [Fact]
        public void UpdateCodeMarksTheCodeUsedByTheLoggedInUser()
        {
            Db.Run("DELETE FROM AccessCode");
            Db.Scalar("INSERT INTO AccessCode (CodeGenerated, IsUsed, CreatedDate) VALUES (@p0, 0, @p1)", "ZX12", DateTime.Now);
            LoginInfo.Fullname = "Ana Cruz";

            // UpdateCode records LoginInfo.Fullname as the user, so it has to be set before the
            // call.
            AccessCodeHelper.UpdateCode("ZX12");

            Assert.Equal("Ana Cruz", Db.Scalar("SELECT UsedBy FROM AccessCode WHERE CodeGenerated = @p0 AND IsUsed = 1 AND UsedDate IS NOT NULL", "ZX12"));
            // A code with no matching row is expected to throw rather than do nothing.
            Assert.Throws<NullReferenceException>(() => AccessCodeHelper.UpdateCode("NONE"));
        }

        [Fact]
        public void CustomerExistAndIsCustomerBlockedReadSalesAndBlocks()
        {
            Db.Run("DELETE FROM Sale", "DELETE FROM HeldSale", "DELETE FROM CustomersBlocked");
            Db.Scalar("INSERT INTO Sale (CustomerID, SalesDate) VALUES (@p0, @p1)", 501, DateTime.Now);
            Db.Scalar("INSERT INTO HeldSale (CustomerID, SalesDate) VALUES (@p0, @p1)", 502, DateTime.Now);
            // Customer 501 has a sale and a block with Status 1. Customer 502 has only a held sale
            // and Status 0. Customer 503 has no rows in any table.
            Db.Scalar("INSERT INTO CustomersBlocked (CustomerID, Status) VALUES (@p0, 1), (@p1, 0)", 501, 502);

            Assert.True(CustomerHelper.CustomerExist(501));
            Assert.True(CustomerHelper.CustomerExist(502));
            Assert.False(CustomerHelper.CustomerExist(503));
            Assert.True(CustomerHelper.IsCustomerBlocked(501));
            Assert.False(CustomerHelper.IsCustomerBlocked(502));
        }

        [Fact]
        public void LessStockAndAddStockMoveQuantityAndWeight()
        {
            Db.Run("DELETE FROM Product");
            // Product 2 starts with NULL stock and weight, to show that AddStock treats NULL as
            // zero.
            Db.Scalar("INSERT INTO Product (ProductID, Stocks, Weight) VALUES (1, @p0, @p1), (2, NULL, NULL)", 10.0, 20.5m);

            InventoryHelper.LessStock(1, 3, 4.25m);
            InventoryHelper.AddStock(2, 5, 1.5m);
            // An unknown product id must neither fail nor add a row, which the count of two checks
            // below.
            InventoryHelper.LessStock(99, 1, 1m);

            // 10 less 3 gives 7 and 20.5 less 4.25 gives 16.25. Product 2 goes from NULL to 5 and
            // 1.5.
            Assert.Equal(7.0, Db.Scalar("SELECT Stocks FROM Product WHERE ProductID = 1"));
            Assert.Equal(16.25m, Db.Scalar("SELECT Weight FROM Product WHERE ProductID = 1"));
            Assert.Equal(5.0, Db.Scalar("SELECT Stocks FROM Product WHERE ProductID = 2"));
            Assert.Equal(1.5m, Db.Scalar("SELECT Weight FROM Product WHERE ProductID = 2"));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Product")));
        }

        [Fact]
        public void GetLastORGivesTheNumberAfterTheNewestSale()
        {
            Db.Run("DELETE FROM Sale");
            Assert.Equal("0", ReceiptHelper.GetLastOR());

            // Sale 8 is the newest by SaleID, though its OR number 125 is lower than 900. The
            // expected 126 therefore follows the latest sale and not the largest OR number.
            Db.Scalar("INSERT INTO Sale (SaleID, ORNumber, SalesDate) VALUES (7, @p0, @p2), (8, @p1, @p2)", "900", "125", DateTime.Now);
            Assert.Equal("126", ReceiptHelper.GetLastOR());
        }

        [Fact]
        public void GetOpenTransactionGivesTheOpenOneOrANewOne()
        {
            Db.Run("DELETE FROM `Transaction`");
            Db.Scalar("INSERT INTO `Transaction` (TransDate, IsOpen, OpenedDate, OpenedBy) VALUES (@p0, 0, @p0, 'old'), (@p0, 1, @p0, @p1)", DateTime.Today, "Ana Cruz");
            // Only the row with IsOpen = 1 may be returned, because the closed row has a different
            // OpenedBy.
            Assert.Equal("Ana Cruz", TransactionHelper.GetOpenTransaction().OpenedBy);

            Db.Run("UPDATE `Transaction` SET IsOpen = 0");
            var none = TransactionHelper.GetOpenTransaction();
            // When nothing is open, the helper returns an object with default values instead of
            // null.
            Assert.Equal(0, none.TransactionID);
            Assert.Null(none.OpenedBy);
        }

        [Fact]
        public void IsAdminAndIsAllowedReadUsersAndPermissions()
        {
            Db.Run("DELETE FROM C_Users", "DELETE FROM C_refPermissionModules", "DELETE FROM C_UsersPermission");
            // UserLevelID 1 counts as admin and 3 does not. An unknown user id gives false.
            Db.Run("INSERT INTO C_Users (UserID, UserLevelID) VALUES (1, 1), (2, 3)");
            Db.Scalar("INSERT INTO C_refPermissionModules (ModuleID, Module) VALUES (10, @p0), (11, @p1)", "Sales", "Reports");
            Db.Run("INSERT INTO C_UsersPermission (UserID, ModuleID) VALUES (2, 10)");

            Assert.True(UserAccessHelper.IsAdmin(1));
            Assert.False(UserAccessHelper.IsAdmin(2));
            Assert.False(UserAccessHelper.IsAdmin(99));

            // IsAllowed looks up the module by name and checks the static LoginInfo.UserID against
            // the permission rows for that module.
            LoginInfo.UserID = 2;
            Assert.True(UserAccessHelper.IsAllowed("Sales"));
            Assert.False(UserAccessHelper.IsAllowed("Reports"));
            // Reports has a module row but no permission for user 2, and Unknown has no module row
            // at all.
            Assert.False(UserAccessHelper.IsAllowed("Unknown"));
        }

        [Fact]
        public void HeldSaleDeleteRemovesTheHeldSaleAndRecordsTheUser()
        {
            Db.Run("DELETE FROM HeldSale", "DELETE FROM HeldSaleDetail", "DELETE FROM HeldSaleDeleted");
            Db.Scalar("INSERT INTO HeldSale (HeldSaleID, SalesDate) VALUES (31, @p0), (32, @p0)", DateTime.Now);
            // Held sale 32 and its line are control rows that must survive the deletion of 31.
            Db.Run("INSERT INTO HeldSaleDetail (HeldSaleID, Quantity) VALUES (31, 1), (31, 2), (32, 1)");
            LoginInfo.Fullname = "Ben Reyes";

            HeldSaleHelper.HeldSaleDelete(31);

            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HeldSale WHERE HeldSaleID = 31")));
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HeldSaleDetail WHERE HeldSaleID = 31")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM HeldSaleDetail WHERE HeldSaleID = 32")));
            Assert.Equal("Ben Reyes", Db.Scalar("SELECT DeletedBy FROM HeldSaleDeleted WHERE HeldSaleID = 31"));
        }
    }
}
