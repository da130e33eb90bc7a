/*
 * Prints receipts for completed and held sales by filling the Receipt.rpt Crystal Reports layout
 * with a data set from a stored procedure. It also computes the next OR number from the latest
 * sale.
 */
using CrystalDecisions.CrystalReports.Engine;
using InventoryManagement.Model;
using System;
using System.Linq;
using System.Windows.Forms;

namespace InventoryManagement.Helper
{
    public class ReceiptHelper
    {
        static InventoryManagementEntities db = new InventoryManagementEntities();
        
        public static void PrintFinalReceipt(int saleId)
        {
            DBManager dbManager = new DBManager();
            // The parameter is registered on this DBManager before the query runs, so it is passed
            // to report_Receipt.
            dbManager.AddParameter("@saleId", saleId, DbTypeDAL.Int);

            var ds = dbManager.ExecuteDataSet("report_Receipt", "rptReceipt");
            // The report file is looked up in a Reports folder beside the running executable.
            var pathReport = Application.StartupPath + "\\Reports\\Receipt.rpt";
            using (ReportDocument rpt = new ReportDocument())
            {
                rpt.Load(pathReport);
                rpt.SetDataSource(ds);
                // One collated copy is sent to the printer, and the using block releases the
                // report afterwards.
                rpt.PrintToPrinter(1, true, 0, 0);
            }
        }

        public static void PrintHeldSaleReceipt(int heldSaleId)
        {
            DBManager dbManager = new DBManager();
            dbManager.AddParameter("@heldSaleId", heldSaleId, DbTypeDAL.Int);

            // Held sales use a different procedure but the same layout and result name.
            var ds = dbManager.ExecuteDataSet("report_ReceiptHeld", "rptReceipt");
            var pathReport = Application.StartupPath + "\\Reports\\Receipt.rpt";
            using (ReportDocument rpt = new ReportDocument())
            {
                rpt.Load(pathReport);
                rpt.SetDataSource(ds);
                rpt.PrintToPrinter(1, true, 0, 0);
            }
        }

        public static string GetLastOR()
        {
            InventoryManagementEntities db = new InventoryManagementEntities();
            var sale = db.Sales.OrderByDescending(a=>a.SaleID).Take(1).SingleOrDefault();

            int numGenerated = 0;

            // The newest sale by SaleID decides the number. An OR number of "105" gives "106",
            // while no sale or an empty OR number gives "0".
            if (sale != null && !string.IsNullOrEmpty(sale.ORNumber))
            {
                numGenerated = Convert.ToInt32(sale.ORNumber) + 1;
            }
            else
            {
                numGenerated = 0;
            }

            return numGenerated.ToString();
        }
    }
}
