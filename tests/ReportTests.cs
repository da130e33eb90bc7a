/*
 * Fills the sales, purchase and collection tables with a small fixed data set. It then builds each
 * report through ReportHelper, prints it with Console.Out captured, and checks which rows appear
 * in the printed text. Some rows fall just outside From..To, or belong to another supplier, agent
 * or id, so that each report's filters can be seen working. The receipt helpers print by
 * themselves, so they go through the Action form of Print.
 */
using System;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using InventoryManagement.Helper;
using Xunit;

namespace InventoryManagement.Tests
{
    [Collection("database")]
    public class ReportTests
    {
        /// <summary>
        /// Sale 103, purchase 303 and collection 0000101 are dated after To, so every report
        /// filtered by this range must leave them out.
        /// </summary>
        private static readonly DateTime From = new DateTime(2026, 3, 1), To = new DateTime(2026, 3, 31);

        /// <summary>
        /// Three sales (two in March, one in April) of two agents, their lines, a payment, a held
        /// sale, purchases from two suppliers and collections in and out of March.
        /// </summary>
        private static void Arrange()
        {
            // Every table a report reads is emptied, so the printed rows come only from Arrange.
            Db.Run("DELETE FROM Sale", "DELETE FROM SaleDetail", "DELETE FROM SalePayment", "DELETE FROM HeldSale",
                "DELETE FROM HeldSaleDetail", "DELETE FROM Product", "DELETE FROM Agent", "DELETE FROM Customer",
                "DELETE FROM Purchase", "DELETE FROM PurchaseDetail", "DELETE FROM ARCollection");
            Db.Scalar("INSERT INTO Agent (AgentID, AgentName) VALUES (1, @p0), (2, @p1)", "Juan", "Pedro");
            Db.Scalar("INSERT INTO Customer (CustomerID, CustomerName, AgentID) VALUES (1, @p0, 1), (2, @p1, 2)", "Alpha Store", "Beta Mart");
            Db.Scalar("INSERT INTO Product (ProductID, Description, SRP) VALUES (1, @p0, 50), (2, @p1, 20), (3, @p2, 5)", "Rice 25kg", "Sugar 1kg", "Salt 1kg");
            Db.Scalar("INSERT INTO Sale (SaleID, ORNumber, SalesDate, CustomerID, CustomerName, AgentID, AreaID, ShippingType, TotalDue, TotalAmount) VALUES "
                + "(101, '5001', @p0, 1, @p3, 1, 1, @p5, 500, 500), (102, '5002', @p1, 2, @p4, 2, 2, @p6, 300, 300), (103, '5003', @p2, 1, @p3, 1, 1, @p5, 100, 100)",
                new DateTime(2026, 3, 10, 9, 0, 0), new DateTime(2026, 3, 11, 15, 0, 0), new DateTime(2026, 4, 20), "Alpha Store", "Beta Mart", "Delivery", "Pickup");
            Db.Scalar("INSERT INTO SaleDetail (SaleID, ProductID, ProductDescription, Quantity, SRP, Weight, TotalDue) VALUES "
                + "(101, 1, @p0, 2, 50, 50, 100), (102, 2, @p1, 3, 20, 3, 60), (103, 1, @p0, 1, 50, 25, 50)", "Rice 25kg", "Sugar 1kg");
            // A payment of 200 against sale 101's total of 500 gives the Balance=300.00 that the
            // receivable reports expect.
            Db.Scalar("INSERT INTO SalePayment (SaleID, DateTrans, TransactionDate, Amount, EncodeDate) VALUES (101, @p0, @p0, 200, @p0)", new DateTime(2026, 3, 12));
            Db.Scalar("INSERT INTO HeldSale (HeldSaleID, SalesDate, CustomerName) VALUES (201, @p0, @p1)", new DateTime(2026, 3, 10), "Held Customer");
            Db.Scalar("INSERT INTO HeldSaleDetail (HeldSaleID, ProductID, ProductDescription, Quantity) VALUES (201, 3, @p0, 4)", "Salt 1kg");
            Db.Scalar("INSERT INTO Purchase (PurchaseID, SupplierID, SupplierName, DeliveryDate, InvoiceNo) VALUES "
                + "(301, 7, 'Mill A', @p0, 'INV-301'), (302, 8, 'Mill B', @p0, 'INV-302'), (303, 7, 'Mill A', @p1, 'INV-303')", new DateTime(2026, 3, 10), new DateTime(2026, 5, 1));
            Db.Scalar("INSERT INTO PurchaseDetail (PurchaseID, ProductID, ProductName, Quantity) VALUES (301, 1, @p0, 10), (302, 2, @p1, 5), (303, 1, @p0, 7)", "Rice 25kg", "Sugar 1kg");
            Db.Scalar("INSERT INTO ARCollection (ReferenceNo, CustomerName, PaymentDate, CreatedDate) VALUES ('0000100', @p0, @p1, @p1), ('0000101', @p0, @p2, @p2)",
                "Alpha Store", new DateTime(2026, 3, 12), new DateTime(2026, 5, 1));
        }

        private static string Print(ReportDocument report)
        {
            // Prints one copy, collated, with start and end pages of zero, which Crystal Reports
            // takes as all pages.
            return Print(() => report.PrintToPrinter(1, true, 0, 0));
        }

        private static string Print(Action print)
        {
            // Console.Out is shared by the whole process, so anything other code writes during the
            // print is captured too. The finally block restores the old writer even when printing
            // throws, so later tests still write to the real console.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                print();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        /// <summary>
        /// These are substring checks, so an absent value such as "5002" fails wherever it appears
        /// in the text, not only as an ORNumber field.
        /// </summary>
        private static void Holds(string text, string[] present, string[] absent)
        {
            foreach (string value in present)
            {
                Assert.Contains(value, text);
            }
            foreach (string value in absent)
            {
                Assert.DoesNotContain(value, text);
            }
        }

        [Fact]
        public void EveryReportHoldsTheRowsItsParametersSelect()
        {
            Arrange();
            // Uses the current culture's short date pattern, which is the text the report's
            // comment line must carry.
            string range = "txtComment: Date From : " + From.ToShortDateString() + " To " + To.ToShortDateString();

            // Sale 102 is Pickup and sale 103 is after To, so only 5001 matches Delivery within
            // the range.
            Holds(Print(ReportHelper.LoadDailySales(From, To, "Store", "Delivery")), new[] { range, "ORNumber=5001" }, new[] { "5002", "5003" });
            Holds(Print(ReportHelper.LoadDailySalesDetailed(From, To)), new[] { range, "ORNumber=5001", "ORNumber=5002" }, new[] { "5003" });
            Holds(Print(ReportHelper.LoadDailySalesSummary(From, To)), new[] { range, "ORNumber=5001", "ORNumber=5002" }, new[] { "5003" });
            // Salt appears only in a held sale and never in a sale or purchase, so every inventory
            // layout must leave it out.
            foreach (var inventory in new[] { ReportHelper.LoadDailyInventory(From, To), ReportHelper.LoadDailyInventoryByBox(From, To),
                ReportHelper.LoadDailyInventoryByWeight(From, To), ReportHelper.LoadDailyInventoryWarehouse(From, To) })
            {
                Holds(Print(inventory), new[] { range, "Rice 25kg", "Sugar 1kg" }, new[] { "Salt" });
            }
            Holds(Print(ReportHelper.LoadSalesInventoryPerProduct(1, From, To)), new[] { range, "ORNumber=5001" }, new[] { "5002", "5003" });
            // The receivable reports take an as-of date and a name filter instead of a range, so
            // no date comment is expected. 500 less the 200 payment leaves 300.
            Holds(Print(ReportHelper.LoadAccountReceivableDetailed(To, "Alpha")), new[] { "Alpha Store", "Balance=300.00" }, new[] { "Beta", "txtComment" });
            Holds(Print(ReportHelper.LoadAccountReceivableSummary(To, "Beta")), new[] { "ORNumber=5002", "Agent=Pedro" }, new[] { "5001", "5003" });
            Holds(Print(ReportHelper.LoadSTTReport(From, To)), new[] { "ORNumber=5001", "ORNumber=5002" }, new[] { "5003" });
            Holds(Print(ReportHelper.LoadDailySalesReceivable(From, To, 1, "Delivery")), new[] { range, "ORNumber=5001", "Balance=300.00" }, new[] { "5002", "5003" });
            Holds(Print(ReportHelper.LoadCustomerList()), new[] { "Alpha Store", "Beta Mart" }, new string[0]);
            Holds(Print(ReportHelper.LoadPriceList()), new[] { "Rice 25kg", "Sugar 1kg", "Salt 1kg" }, new string[0]);
            Holds(Print(ReportHelper.LoadPriceListForDealer()), new[] { "Table: Products (3 rows)" }, new string[0]);
            // Sale 101 weighs 50. Adding sale 103, which weighs 25 and is dated after To, would
            // give 75, and that must not appear.
            Holds(Print(ReportHelper.LoadAccumulatedTotalKilos(From, To, "Juan", 1)), new[] { "Alpha Store", "TotalKilos=50.00" }, new[] { "Beta", "75.00" });
            // Sale 102 is agent 2's only sale, and its line weight is 3.
            Holds(Print(ReportHelper.LoadTotalKilosPerDealer(From, To, "Pedro")), new[] { range, "Beta Mart", "TotalKilos=3.00" }, new[] { "Alpha" });
            Holds(Print(ReportHelper.PreviewFinalReceipt(101)), new[] { "(Portrait)", "Rice 25kg" }, new[] { "Sugar" });
            // With an empty name filter only 0000100 is expected, because 0000101 is dated after
            // To.
            Holds(Print(ReportHelper.LoadCollectionReport(From, To, "")), new[] { "(Portrait)", "ReferenceNo=0000100" }, new[] { "0000101" });
            // Only sale 101 matches that day, Delivery, and the value 1 in both numeric arguments.
            // Sale 102 falls on the next day.
            Holds(Print(ReportHelper.LoadTripsheet(new DateTime(2026, 3, 10), 1, 1, "Delivery")), new[] { "ORNumber=5001" }, new[] { "5002", "5003" });
            // Agent 2's single sale on that day gives one sale totalling 300.
            Holds(Print(ReportHelper.LoadSummaryPerAgent(new DateTime(2026, 3, 11), 2)), new[] { "AgentName=Pedro", "NoOfSales=1", "TotalAmount=300.00" }, new[] { "Juan" });
            // Supplier 7 has purchases 301 and 303, but 303 is after To. Purchase 302 belongs to
            // supplier 8.
            Holds(Print(ReportHelper.LoadPurchaseSummary(From, To, 7)), new[] { "INV-301" }, new[] { "INV-302", "INV-303" });
            Holds(Print(ReportHelper.LoadPurchaseDetailed(From, To, 7)), new[] { "INV-301", "ProductName=Rice 25kg" }, new[] { "INV-302", "INV-303" });
            // Product 1 comes in through purchase 301 and goes out through sale 5001. Purchase 303
            // and sale 5003 are after To, and Sugar is a different product.
            Holds(Print(ReportHelper.LoadInventoryInAndOut(From, To, 1)), new[] { "Reference=INV-301", "Reference=5001" }, new[] { "INV-303", "5003", "Sugar" });
        }

        [Fact]
        public void PrintFinalReceiptPrintsTheLinesOfThatSaleOnly()
        {
            Arrange();
            Holds(Print(() => ReceiptHelper.PrintFinalReceipt(102)), new[] { "Receipt.rpt", "ORNumber=5002", "Sugar 1kg" }, new[] { "Rice", "5001" });
        }

        [Fact]
        public void PrintHeldSaleReceiptPrintsTheLinesOfThatHeldSaleOnly()
        {
            Arrange();
            // A second held sale with its own line shows that the receipt filters by id instead of
            // printing every held sale.
            Db.Scalar("INSERT INTO HeldSale (HeldSaleID, SalesDate) VALUES (202, @p0)", DateTime.Now);
            Db.Run("INSERT INTO HeldSaleDetail (HeldSaleID, ProductDescription, Quantity) VALUES (202, 'Flour 1kg', 1)");
            Holds(Print(() => ReceiptHelper.PrintHeldSaleReceipt(201)), new[] { "HeldSaleID=201", "Salt 1kg", "Held Customer" }, new[] { "Flour", "HeldSaleID=202" });
        }
    }
}
