/*
 * Builds Crystal Reports documents for the app's reports, with every static method following one
 * pattern. A new DBManager gets the method's arguments as named, typed parameters. Only after all
 * parameters are added is ExecuteDataSet called, with a report-specific command name and a second
 * name. The returned DataSet is bound to a ReportDocument loaded from a .rpt file in the Reports
 * folder beside the executable. Many methods then write the date range into the layout's
 * txtComment text object. The loaded document goes back to the caller, which decides how to show
 * or dispose of it.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace InventoryManagement.Helper
{
    /// <summary>
    /// Holds no state: each method creates its own DBManager and ReportDocument, so calls share
    /// nothing and each returned document belongs to its caller.
    /// </summary>
    public class ReportHelper
    {
        
        /// <summary>
        /// Daily sales for a date range, filtered by search and shipping strings sent unchanged as
        /// NVarChar; of all these methods, only this one also prints the shipping value in the
        /// header.
        /// </summary>
        public static ReportDocument LoadDailySales(DateTime dtFrom, DateTime dtTo, string search, string shipping)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@search", search, DbTypeDAL.NVarChar);
            NewDb.AddParameter("@shipping", shipping, DbTypeDAL.NVarChar); 
            DataSet ds = NewDb.ExecuteDataSet("report_SalesDaily", "vwSales");

            // The path is built from the executable's folder, not the working directory, so the
            // .rpt file must be deployed under Reports next to the program.
            string basepath = Application.StartupPath + "\\Reports\\rptSalesDaily.rpt";

            ReportDocument cryRpt = new ReportDocument();
            // Load has to come before SetDataSource, because the data is bound to the report
            // definition that Load reads from the file.
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            // Looks up the object named txtComment in the loaded layout; the .rpt must contain a
            // text object under exactly that name for the header to be set.
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            // The header uses culture-dependent short dates, giving "Date From : <from> To <to>",
            // then a line break and "Shipping :" followed directly by the shipping string.
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString() + Environment.NewLine + "Shipping :" + shipping;

            return cryRpt;
        }

        /// <summary>
        /// Unlike the other date-range reports, this one binds both dates as SmallDateTime, which
        /// holds only minute precision and a narrower range than DateTime, so seconds in the
        /// arguments do not reach the query unchanged.
        /// </summary>
        public static ReportDocument LoadDailySalesDetailed(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.SmallDateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.SmallDateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_SalesDailyDetailed", "rptSalesDailyDetailed");

            string basepath = Application.StartupPath + "\\Reports\\rptDailySalesDetailed.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();

            return cryRpt;
        }

        /// <summary>
        /// Follows the same date-range pattern as LoadDailySalesDetailed, but with DateTime
        /// parameters and its own summary command and layout.
        /// </summary>
        public static ReportDocument LoadDailySalesSummary(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_SalesDailySummary", "rptSalesDailySummary");

            string basepath = Application.StartupPath + "\\Reports\\rptDailySalesSummary.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();

            return cryRpt;
        }

        /// <summary>
        /// Inventory detail for a date range; LoadDailyInventoryWarehouse runs this same command
        /// and differs only in the .rpt layout.
        /// </summary>
        public static ReportDocument LoadDailyInventory(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_InventoryDetailedDaily", "rptInventoryDetailedDaily");

            string basepath = Application.StartupPath + "\\Reports\\rptInventoryDetailedDaily.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();
            return cryRpt;
        }
        /// <summary>
        /// By-box variant with its own command, but it passes the same second argument,
        /// rptInventoryDetailedDaily, as the other three daily inventory methods.
        /// </summary>
        public static ReportDocument LoadDailyInventoryByBox(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_InventoryDetailedDailyByBox", "rptInventoryDetailedDaily");

            string basepath = Application.StartupPath + "\\Reports\\rptInventoryDetailedDailyByBox.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();
            return cryRpt;
        }

        /// <summary>
        /// By-weight variant; only the command name and the .rpt file differ from
        /// LoadDailyInventoryByBox.
        /// </summary>
        public static ReportDocument LoadDailyInventoryByWeight(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_InventoryDetailedDailyByWeight", "rptInventoryDetailedDaily");

            string basepath = Application.StartupPath + "\\Reports\\rptInventoryDetailedDailyByWeight.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();
            return cryRpt;
        }

        /// <summary>
        /// Runs exactly the same command with the same parameters as LoadDailyInventory; the
        /// warehouse view comes only from binding that data to a different layout file.
        /// </summary>
        public static ReportDocument LoadDailyInventoryWarehouse(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_InventoryDetailedDaily", "rptInventoryDetailedDaily");

            string basepath = Application.StartupPath + "\\Reports\\rptInventoryDetailedDailyWarehouse.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();
            
            return cryRpt;
        }


        /// <summary>
        /// Per-product report that sends the product id as an Int along with the date range; the
        /// header shows only the dates, not the product.
        /// </summary>
        public static ReportDocument LoadSalesInventoryPerProduct(int productId, DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@ProductId", productId, DbTypeDAL.Int);
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            DataSet ds = NewDb.ExecuteDataSet("report_SalesInventoryPerProduct", "rptSalesInventoryPerProduct");

            string basepath = Application.StartupPath + "\\Reports\\rptSalesInventoryPerProduct.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();

            return cryRpt;
        }

        /// <summary>
        /// Receivables as of one date, filtered by search; no txtComment text is written, so the
        /// layout's header stays as designed.
        /// </summary>
        public static ReportDocument LoadAccountReceivableDetailed(DateTime dateAsOf, string search)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@DateAsOf", dateAsOf, DbTypeDAL.DateTime);
            NewDb.AddParameter("@Search", search, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_AccountsReceivable", "rptAccountsReceivable");
            string basepath = Application.StartupPath + "\\Reports\\rptAccountsReceivable.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            
            return cryRpt;
        }

        public static ReportDocument LoadAccountReceivableSummary(DateTime dtTrans, string search)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtTrans",dtTrans, DbTypeDAL.DateTime);
            NewDb.AddParameter("@Search", search, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_AccountsReceivableSummary", "rptAccountsReceivableSummary");
            string basepath = Application.StartupPath + "\\Reports\\rptAccountsReceivableSummary.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }
       
       
        /// <summary>
        /// Takes only a date range; the agent filter is always sent as the literal "All", so
        /// callers cannot narrow this report by agent.
        /// </summary>
        public static ReportDocument LoadSTTReport(DateTime dtFrom, DateTime dtTo)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@AgentName", "All", DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_STT", "rptSTT");
            string basepath = Application.StartupPath + "\\Reports\\rptSTT.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }
        public static ReportDocument LoadDailySalesReceivable(DateTime dtFrom, DateTime dtTo, int agentId, string shipping)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@DateFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@DateTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@AgentID", agentId, DbTypeDAL.Int);
            NewDb.AddParameter("@Shipping", shipping, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_SalesDailyReceivable", "rptSalesDailyReceivable");
            string basepath = Application.StartupPath + "\\Reports\\rptSalesDailyReceivable.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();

            return cryRpt;
        }
        /// <summary>
        /// Adds no parameters, so the command runs without any; the result is bound to the customer
        /// layout and no header text is set.
        /// </summary>
        public static ReportDocument LoadCustomerList()
        {
            DBManager NewDb = new DBManager();
            DataSet ds = NewDb.ExecuteDataSet("report_CustomerList", "rptCustomers");
            string basepath = Application.StartupPath + "\\Reports\\rptCustomers.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }

        /// <summary>
        /// The price list and the dealer price list run the same command with the same second
        /// argument and differ only in the .rpt file loaded.
        /// </summary>
        public static ReportDocument LoadPriceList()
        {
            DBManager NewDb = new DBManager();
            DataSet ds = NewDb.ExecuteDataSet("report_PriceList", "Products");
            string basepath = Application.StartupPath + "\\Reports\\rptPriceList.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }

        public static ReportDocument LoadPriceListForDealer()
        {
            DBManager NewDb = new DBManager();
            DataSet ds = NewDb.ExecuteDataSet("report_PriceList", "Products");
            // This path is the only thing that separates the dealer layout from LoadPriceList.
            string basepath = Application.StartupPath + "\\Reports\\rptPriceListForDealer.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }

        /// <summary>
        /// Accumulated kilos filtered by date range, an agent name string and a customer id; no
        /// header text is written.
        /// </summary>
        public static ReportDocument LoadAccumulatedTotalKilos(DateTime dtFrom, DateTime dtTo, string Agent, int customerId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom",dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo",dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@Agent", Agent, DbTypeDAL.NVarChar);
            NewDb.AddParameter("@CustomerID", customerId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_AccumulatedTotalKilos", "rptAccumulatedTotalKilos");
            string basepath = Application.StartupPath + "\\Reports\\rptAccumulatedTotalKilos.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }
        /// <summary>
        /// Per-dealer kilos filtered by date range and agent name; the header shows the date range
        /// only.
        /// </summary>
        public static ReportDocument LoadTotalKilosPerDealer(DateTime dtFrom, DateTime dtTo, string Agent)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@Agent", Agent, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_TotalKilosPerDealer", "rptTotalKilosPerDealer");
            string basepath = Application.StartupPath + "\\Reports\\rptTotalKilosPerDealer.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            TextObject objmisc = cryRpt.ReportDefinition.ReportObjects["txtComment"] as TextObject;
            objmisc.Text = "Date From : " + dtFrom.ToShortDateString() + " To " + dtTo.ToShortDateString();

            return cryRpt;
        }

        /// <summary>
        /// Receipt for the single sale chosen by saleId.
        /// </summary>
        public static ReportDocument PreviewFinalReceipt(int saleId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@saleId", saleId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_Receipt", "rptReceipt");
            string basepath = Application.StartupPath + "\\Reports\\Receipt.rpt";

            ReportDocument cryRpt = new ReportDocument();
            // Paper orientation is set on the new document before Load reads the layout file into
            // that same object.
            cryRpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }

        /// <summary>
        /// Collection report filtered by date range and search; it is also set to portrait before
        /// loading, and no header text is written.
        /// </summary>
        public static ReportDocument LoadCollectionReport(DateTime dtFrom, DateTime dtTo, string search)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@Search", search, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_Collection", "ARCollection");
            string basepath = Application.StartupPath + "\\Reports\\rptCollection.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.PrintOptions.PaperOrientation = CrystalDecisions.Shared.PaperOrientation.Portrait;
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);

            return cryRpt;
        }

        public static ReportDocument LoadTripsheet(DateTime dtTrans, int agentId, int areaId, string shippingType)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@SalesDate", dtTrans, DbTypeDAL.DateTime);
            NewDb.AddParameter("@AgentID", agentId, DbTypeDAL.Int);
            NewDb.AddParameter("@AreaID", areaId, DbTypeDAL.Int);
            NewDb.AddParameter("@ShippingType", shippingType, DbTypeDAL.NVarChar);
            DataSet ds = NewDb.ExecuteDataSet("report_Tripsheet", "rptTripsheet");
            string basepath = Application.StartupPath + "\\Reports\\rptTripsheet.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            return cryRpt;
        }

        public static ReportDocument LoadSummaryPerAgent(DateTime dtTrans, int agentId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@SalesDate", dtTrans, DbTypeDAL.DateTime);
            NewDb.AddParameter("@AgentID", agentId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_SummaryPerAgent", "rptSummaryPerAgent");
            string basepath = Application.StartupPath + "\\Reports\\rptSummaryPerAgent.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            
            return cryRpt;
        }

        /// <summary>
        /// Purchases filtered by date range and supplier id; the summary and detailed purchase
        /// methods differ in command, second argument and layout.
        /// </summary>
        public static ReportDocument LoadPurchaseSummary(DateTime dtFrom, DateTime dtTo, int supplierId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@SupplierID", supplierId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_Purchase", "Purchase");
            string basepath = Application.StartupPath + "\\Reports\\rptPurchases.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            return cryRpt;
        }

        public static ReportDocument LoadPurchaseDetailed(DateTime dtFrom, DateTime dtTo, int supplierId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtFrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@SupplierID", supplierId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_PurchaseDetail", "rptPurchaseDetails");
            string basepath = Application.StartupPath + "\\Reports\\rptPurchaseDetail.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            return cryRpt;
        }

        public static ReportDocument LoadInventoryInAndOut(DateTime dtfrom, DateTime dtTo, int productId)
        {
            DBManager NewDb = new DBManager();
            NewDb.AddParameter("@dtFrom", dtfrom, DbTypeDAL.DateTime);
            NewDb.AddParameter("@dtTo", dtTo, DbTypeDAL.DateTime);
            NewDb.AddParameter("@ProductID", productId, DbTypeDAL.Int);
            DataSet ds = NewDb.ExecuteDataSet("report_InventoryInAndOut", "rptInventoryInAndOut");
            string basepath = Application.StartupPath + "\\Reports\\rptInventoryInAndOut.rpt";

            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(basepath);
            cryRpt.SetDataSource(ds);
            
            return cryRpt;
        }

    }
}
