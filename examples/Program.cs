/*
 * Sets the static login fields first, then runs a sequence of the library's calls. It reads the
 * open transaction and the last OR number, and saves a held sale with two lines. It then prints
 * that sale's receipt, deletes it, and prints today's daily sales. LoginInfo.Fullname is set
 * before the sale is built because the sale's EncodeBy and the deletion message both use it.
 */
using System;
using System.Collections.Generic;
using InventoryManagement.Helper;
using InventoryManagement.Model;

namespace InventoryManagement.Example
{
    /// <summary>
    /// Does the forms' part: a login, then a few of the library's calls in a row on the stand-ins.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            LoginInfo.UserID = 1;
            LoginInfo.UserName = "cashier";
            LoginInfo.Fullname = "Maria Santos";
            LoginInfo.IsLogged = true;

            Transaction transaction = TransactionHelper.GetOpenTransaction();
            // A TransactionID of 0 is read as no transaction being open.
            Console.WriteLine("Open transaction: " + (transaction.TransactionID == 0 ? "none open" : transaction.TransactionID + " opened by " + transaction.OpenedBy));
            Console.WriteLine("Next OR number: " + ReceiptHelper.GetLastOR());

            // Both totals are 130, the sum of the line totals below: 2 × 50 = 100 for the rice
            // plus 1 × 30 = 30 for the sugar.
            var heldSale = new HeldSale { CustomerName = "Alpha Store", SalesDate = DateTime.Now, TotalDue = 130m, TotalAmount = 130m, EncodeBy = LoginInfo.Fullname };
            var lines = new List<HeldSaleDetail>
            {
                new HeldSaleDetail { ProductDescription = "Rice 25kg", Quantity = 2, Unit = "sack", SRP = 50m, TotalDue = 100m },
                new HeldSaleDetail { ProductDescription = "Sugar 1kg", Quantity = 1, Unit = "pack", SRP = 30m, TotalDue = 30m },
            };
            // Result waits for the save to finish and gives the new held sale ID, which the
            // receipt print and the delete below both use.
            int heldSaleId = new HeldSaleHelper().SaveHeldSale(heldSale, lines).Result;
            Console.WriteLine("Saved held sale: " + heldSaleId);

            Console.WriteLine("Held sale receipt:");
            ReceiptHelper.PrintHeldSaleReceipt(heldSaleId);

            HeldSaleHelper.HeldSaleDelete(heldSaleId);
            Console.WriteLine("Deleted held sale " + heldSaleId + " as " + LoginInfo.Fullname);

            Console.WriteLine("Daily sales for today:");
            ReportHelper.LoadDailySales(DateTime.Today, DateTime.Today, "", "Delivery").PrintToPrinter(1, true, 0, 0);
        }
    }
}
