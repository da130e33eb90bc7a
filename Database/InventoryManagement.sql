-- The database behind the SQL Server stand-in, in MariaDB's dialect: the tables of the entity
-- model and of the reports, and the stored procedures the library runs.

CREATE TABLE ARCollection (
    ARID INT AUTO_INCREMENT PRIMARY KEY,
    ReferenceNo VARCHAR(20),
    CustomerID INT NULL,
    CustomerName VARCHAR(200),
    CustomerTradeName VARCHAR(200),
    CustomerAddress VARCHAR(300),
    PaymentDate DATETIME NOT NULL,
    PaymentMode VARCHAR(50),
    TotalDue DECIMAL(18,2) NOT NULL DEFAULT 0,
    TotalAmountPaid DECIMAL(18,2) NOT NULL DEFAULT 0,
    Remarks VARCHAR(500),
    Void TINYINT(1) NOT NULL DEFAULT 0,
    VoidedBy VARCHAR(100),
    VoidedDate DATETIME NULL,
    CreatedBy VARCHAR(100),
    CreatedDate DATETIME NOT NULL
);

CREATE TABLE AccessCode (
    CodeID INT AUTO_INCREMENT PRIMARY KEY,
    CodeGenerated VARCHAR(10),
    IsUsed TINYINT(1) NOT NULL DEFAULT 0,
    CreatedBy VARCHAR(100),
    CreatedDate DATETIME NOT NULL,
    UsedBy VARCHAR(100),
    UsedDate DATETIME NULL
);

CREATE TABLE C_refTransactionType (
    TransactionTypeId INT AUTO_INCREMENT PRIMARY KEY,
    TransactionType VARCHAR(50)
);

CREATE TABLE Sale (
    SaleID INT AUTO_INCREMENT PRIMARY KEY,
    AgentID INT NOT NULL DEFAULT 0,
    AreaID INT NOT NULL DEFAULT 0,
    TransactionID INT NULL,
    TransactionTypeId INT NOT NULL DEFAULT 1,
    CustomerID INT NULL,
    CustomerName VARCHAR(200),
    CustomerTradeName VARCHAR(200),
    CustomerAddress VARCHAR(300),
    ORNumber VARCHAR(20),
    PaymentMode VARCHAR(50),
    Bank VARCHAR(100),
    RefNo VARCHAR(50),
    Term VARCHAR(50),
    TermID INT NULL,
    DueDate DATETIME NULL,
    SalesDate DATETIME NOT NULL,
    TotalDue DECIMAL(18,2) NOT NULL DEFAULT 0,
    DiscountType VARCHAR(50),
    TotalCnt INT NULL,
    DiscCnt INT NULL,
    Discount DECIMAL(18,2) NULL,
    OtherCharges DECIMAL(18,2) NULL,
    TotalAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
    CashReceived DECIMAL(18,2) NULL,
    TerminalName VARCHAR(100),
    Remarks VARCHAR(500),
    Void TINYINT(1) NOT NULL DEFAULT 0,
    VoidBy VARCHAR(100),
    VoidDate DATETIME NULL,
    VoidRemarks VARCHAR(500),
    EncodeDate DATETIME NULL,
    EncodeBy VARCHAR(100),
    ShippingType VARCHAR(50)
);

CREATE TABLE SaleDetail (
    SaleDetailID INT AUTO_INCREMENT PRIMARY KEY,
    SaleID INT NOT NULL,
    ProductID INT NULL,
    ProductDescription VARCHAR(300),
    Quantity DOUBLE NOT NULL DEFAULT 0,
    Unit VARCHAR(20),
    Multiplier INT NOT NULL DEFAULT 1,
    Price DECIMAL(18,2) NULL,
    SupplierDiscount VARCHAR(50),
    Cost DECIMAL(18,2) NOT NULL DEFAULT 0,
    SRP DECIMAL(18,2) NOT NULL DEFAULT 0,
    RetailPrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    WholeSalePrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    Discount DECIMAL(18,2) NULL,
    TotalDiscount DECIMAL(18,2) NULL,
    TotalDue DECIMAL(18,2) NULL,
    EntryType VARCHAR(50),
    Remarks VARCHAR(500),
    ReturnSaleDetailID INT NULL,
    ExpirationDate DATETIME NULL,
    Weight DECIMAL(18,2) NULL,
    ReturnID INT NULL
);

CREATE TABLE `Return` (
    ReturnID INT AUTO_INCREMENT PRIMARY KEY,
    SaleID INT NOT NULL,
    SaleDetailID INT NOT NULL,
    Qty FLOAT NOT NULL DEFAULT 0,
    SRP DECIMAL(18,2) NOT NULL DEFAULT 0,
    TotalAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
    Stocks DOUBLE NULL,
    Remarks VARCHAR(500),
    ReturnedBy VARCHAR(100),
    ReturnedDate DATETIME NOT NULL
);

CREATE TABLE SalePayment (
    PaymentID INT AUTO_INCREMENT PRIMARY KEY,
    SaleID INT NOT NULL,
    ARID INT NULL,
    DateTrans DATETIME NOT NULL,
    PaymentNo INT NOT NULL DEFAULT 1,
    PaymentMode VARCHAR(50),
    Bank VARCHAR(100),
    BankCode VARCHAR(50),
    ReferenceNo VARCHAR(50),
    TransactionDate DATETIME NOT NULL,
    CheckType VARCHAR(50),
    Amount DECIMAL(18,2) NOT NULL DEFAULT 0,
    Balance DECIMAL(18,2) NOT NULL DEFAULT 0,
    Remarks VARCHAR(500),
    IsDeposited TINYINT(1) NULL,
    Void TINYINT(1) NULL,
    VoidedBy VARCHAR(100),
    VoidedDate DATETIME NULL,
    EncodeDate DATETIME NOT NULL,
    EncodeBy VARCHAR(100)
);

CREATE TABLE HeldSale (
    HeldSaleID INT AUTO_INCREMENT PRIMARY KEY,
    AgentID INT NOT NULL DEFAULT 0,
    AreaID INT NOT NULL DEFAULT 0,
    TransactionID INT NULL,
    TransactionTypeId INT NOT NULL DEFAULT 1,
    CustomerID INT NULL,
    CustomerName VARCHAR(200),
    CustomerTradeName VARCHAR(200),
    CustomerAddress VARCHAR(300),
    ORNumber VARCHAR(20),
    PaymentMode VARCHAR(50),
    Bank VARCHAR(100),
    RefNo VARCHAR(50),
    Term VARCHAR(50),
    TermID INT NULL,
    DueDate DATETIME NULL,
    SalesDate DATETIME NOT NULL,
    TotalDue DECIMAL(18,2) NOT NULL DEFAULT 0,
    DiscountType VARCHAR(50),
    TotalCnt INT NULL,
    DiscCnt INT NULL,
    Discount DECIMAL(18,2) NULL,
    OtherCharges DECIMAL(18,2) NULL,
    TotalAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
    CashReceived DECIMAL(18,2) NULL,
    TerminalName VARCHAR(100),
    Remarks VARCHAR(500),
    Void TINYINT(1) NOT NULL DEFAULT 0,
    EncodeDate DATETIME NULL,
    EncodeBy VARCHAR(100),
    ShippingType VARCHAR(50)
);

CREATE TABLE HeldSaleDetail (
    HeldSaleDetailID INT AUTO_INCREMENT PRIMARY KEY,
    HeldSaleID INT NOT NULL,
    ProductID INT NULL,
    ProductDescription VARCHAR(300),
    Quantity DOUBLE NOT NULL DEFAULT 0,
    Unit VARCHAR(20),
    Multiplier INT NOT NULL DEFAULT 1,
    Price DECIMAL(18,2) NULL,
    SupplierDiscount VARCHAR(50),
    Cost DECIMAL(18,2) NOT NULL DEFAULT 0,
    SRP DECIMAL(18,2) NOT NULL DEFAULT 0,
    RetailPrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    WholeSalePrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    Discount DECIMAL(18,2) NULL,
    TotalDiscount DECIMAL(18,2) NULL,
    TotalDue DECIMAL(18,2) NULL,
    EntryType VARCHAR(50),
    Remarks VARCHAR(500),
    ReturnSaleDetailID INT NULL,
    ExpirationDate DATETIME NULL,
    Weight DECIMAL(18,2) NULL
);

-- Who deleted which held sale, and when, written by HeldSaleDelete.
CREATE TABLE HeldSaleDeleted (
    HeldSaleID INT NOT NULL,
    DeletedBy VARCHAR(100),
    DeletedDate DATETIME NOT NULL
);

CREATE TABLE CustomersBlocked (
    BlockID INT AUTO_INCREMENT PRIMARY KEY,
    CustomerID INT NULL,
    CustomerName VARCHAR(200),
    CustomerTradeName VARCHAR(200),
    SaleID INT NULL,
    Balance DECIMAL(18,2) NULL,
    DateBlocked DATETIME NULL,
    Status TINYINT(1) NULL,
    UnBlockedBy VARCHAR(100),
    UnBlockedDate DATETIME NULL
);

CREATE TABLE Product (
    ProductID INT AUTO_INCREMENT PRIMARY KEY,
    SupplierID INT NOT NULL DEFAULT 0,
    SupplierName VARCHAR(200),
    CategoryName VARCHAR(100),
    BrandName VARCHAR(100),
    BrandName2 VARCHAR(100),
    ModelName VARCHAR(100),
    BarCode VARCHAR(50),
    ProductCode VARCHAR(50),
    Description VARCHAR(300),
    Price DECIMAL(18,2) NOT NULL DEFAULT 0,
    SupplierDiscount VARCHAR(50),
    SupplierDiscountAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
    Cost DECIMAL(18,2) NOT NULL DEFAULT 0,
    SRP DECIMAL(18,2) NOT NULL DEFAULT 0,
    WholeSalePrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    MaxDiscount DECIMAL(18,2) NOT NULL DEFAULT 0,
    Unit VARCHAR(20),
    Stocks DOUBLE NULL,
    ReorderLevel INT NULL,
    Discontinued TINYINT(1) NULL,
    LastDatePurchased DATETIME NULL,
    ExpirationDate DATETIME NULL,
    IsCustomAmount TINYINT(1) NULL,
    Weight DECIMAL(18,2) NULL,
    QtyInPack DOUBLE NULL,
    ConvIPO DOUBLE NULL,
    ConvIPW DOUBLE NULL,
    Code VARCHAR(50),
    Variant VARCHAR(100),
    PackageSize VARCHAR(50),
    Size VARCHAR(50),
    CreatedBy VARCHAR(100),
    CreatedDate DATETIME NULL,
    UpdatedBy VARCHAR(100),
    UpdatedDate DATETIME NULL
);

CREATE TABLE Agent (
    AgentID INT AUTO_INCREMENT PRIMARY KEY,
    AgentName VARCHAR(200)
);

CREATE TABLE Customer (
    CustomerID INT AUTO_INCREMENT PRIMARY KEY,
    CustomerName VARCHAR(200),
    CustomerTradeName VARCHAR(200),
    Address VARCHAR(300),
    ContactNo VARCHAR(50),
    AgentID INT NULL,
    AreaID INT NULL
);

CREATE TABLE Purchase (
    PurchaseID INT AUTO_INCREMENT PRIMARY KEY,
    SupplierID INT NULL,
    SupplierName VARCHAR(200),
    DeliveryDate DATETIME NOT NULL,
    InvoiceType VARCHAR(50),
    InvoiceNo VARCHAR(50),
    RefNo VARCHAR(50),
    Term VARCHAR(50),
    CheckDate DATETIME NULL,
    TermDays INT NULL,
    TotalDue DECIMAL(18,2) NOT NULL DEFAULT 0,
    Remarks VARCHAR(500),
    DeliveredBy VARCHAR(100),
    IsCleared TINYINT(1) NOT NULL DEFAULT 0,
    EncodedBy VARCHAR(100),
    EncodedDate DATETIME NULL,
    PaymentType VARCHAR(50),
    DueDate DATETIME NULL
);

CREATE TABLE PurchaseDetail (
    PurchaseDetailID INT AUTO_INCREMENT PRIMARY KEY,
    PurchaseID INT NOT NULL,
    ProductID INT NULL,
    SupplierName VARCHAR(200),
    ModelName VARCHAR(100),
    ProductName VARCHAR(300),
    Quantity DOUBLE NOT NULL DEFAULT 0,
    Price DECIMAL(18,2) NOT NULL DEFAULT 0,
    SupplierDiscount VARCHAR(50),
    SupplierDiscountAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
    Cost DECIMAL(18,2) NOT NULL DEFAULT 0,
    SRP DECIMAL(18,2) NULL,
    WholeSalePrice DECIMAL(18,2) NOT NULL DEFAULT 0,
    Unit VARCHAR(20),
    Multiplier INT NULL,
    Discount DECIMAL(18,2) NOT NULL DEFAULT 0,
    TotalDue DECIMAL(18,2) NOT NULL DEFAULT 0,
    EntryType VARCHAR(50),
    Remarks VARCHAR(500),
    ExpirationDate DATETIME NULL,
    Weight DECIMAL(18,2) NULL
);

CREATE TABLE `Transaction` (
    TransactionID INT AUTO_INCREMENT PRIMARY KEY,
    TransDate DATETIME NOT NULL,
    IsOpen TINYINT(1) NOT NULL DEFAULT 0,
    OpenedDate DATETIME NOT NULL,
    OpenedBy VARCHAR(100),
    CloseDate DATETIME NULL,
    CloseBy VARCHAR(100)
);

CREATE TABLE C_Users (
    UserID INT AUTO_INCREMENT PRIMARY KEY,
    UserLevelID INT NOT NULL
);

CREATE TABLE C_refPermissionModules (
    ModuleID INT AUTO_INCREMENT PRIMARY KEY,
    ParentID INT NOT NULL DEFAULT 0,
    Module VARCHAR(100),
    GroupName VARCHAR(100),
    IsVisible TINYINT(1) NULL
);

CREATE TABLE C_UsersPermission (
    PermissionID INT AUTO_INCREMENT PRIMARY KEY,
    UserID INT NOT NULL,
    ModuleID INT NOT NULL
);

DELIMITER //

-- Deletes the held sale and its lines, and records who deleted it and when.
CREATE PROCEDURE HeldSaleDelete(IN heldSaleId INT, IN user VARCHAR(100))
BEGIN
    DELETE FROM HeldSaleDetail WHERE HeldSaleDetail.HeldSaleID = heldSaleId;
    DELETE FROM HeldSale WHERE HeldSale.HeldSaleID = heldSaleId;
    INSERT INTO HeldSaleDeleted (HeldSaleID, DeletedBy, DeletedDate) VALUES (heldSaleId, user, NOW());
END //

-- The report procedures behind ReportHelper and ReceiptHelper. Their parameters carry the names
-- that the loaders pass; columns are always named with their table, since a bare name inside a
-- procedure means the parameter.

-- Sales in the date range whose customer or OR number holds the search text, for one shipping
-- type, with the columns of vwSale.
CREATE PROCEDURE report_SalesDaily(IN dtFrom DATETIME, IN dtTo DATETIME, IN search VARCHAR(200), IN shipping VARCHAR(50))
BEGIN
    SELECT s.SaleID, s.TransactionID, s.TransactionTypeId, t.TransactionType, s.CustomerID, s.CustomerName,
        s.CustomerAddress, s.ORNumber, s.PaymentMode, s.Bank, s.RefNo, s.Term, s.TermID, s.DueDate, s.SalesDate,
        s.TotalDue, s.Discount, s.OtherCharges, s.TotalAmount, s.CashReceived, s.Remarks, s.TerminalName, s.Void,
        s.EncodeDate, s.EncodeBy, s.CustomerTradeName, s.DiscountType, s.VoidDate, s.VoidBy, s.VoidRemarks, s.ShippingType
    FROM Sale s LEFT JOIN C_refTransactionType t ON t.TransactionTypeId = s.TransactionTypeId
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
        AND (IFNULL(s.CustomerName, '') LIKE CONCAT('%', search, '%') OR IFNULL(s.ORNumber, '') LIKE CONCAT('%', search, '%'))
        AND s.ShippingType = shipping
    ORDER BY s.SalesDate, s.SaleID;
END //

-- Sale lines in the date range (report_SaleDetails_Result).
CREATE PROCEDURE report_SalesDailyDetailed(IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    SELECT s.SalesDate, s.ORNumber, d.Quantity, d.ProductDescription, d.Cost, d.SRP AS Price,
        d.TotalDue AS Net
    FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
    ORDER BY s.SalesDate, s.SaleID, d.SaleDetailID;
END //

-- One row a sale in the date range, its lines summed (rptSaleSummary).
CREATE PROCEDURE report_SalesDailySummary(IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    SELECT s.SaleID, s.ORNumber, s.SalesDate, s.Remarks, SUM(d.Cost * d.Quantity) AS Cost,
        SUM(d.TotalDue) AS TotalDue, SUM(d.TotalDiscount) AS TotalDiscount,
        IFNULL(s.Discount, 0) AS ReceiptDiscount, s.TotalAmount AS Net, s.CustomerName, s.CustomerAddress
    FROM Sale s LEFT JOIN SaleDetail d ON d.SaleID = s.SaleID
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
    GROUP BY s.SaleID
    ORDER BY s.SalesDate, s.SaleID;
END //

-- The products that were sold or purchased in the date range (report_Inventory_Result).
CREATE PROCEDURE report_InventoryDetailedDaily(IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    SELECT p.* FROM Product p
    WHERE p.ProductID IN (SELECT d.ProductID FROM SaleDetail d JOIN Sale s ON s.SaleID = d.SaleID
            WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo))
        OR p.ProductID IN (SELECT pd.ProductID FROM PurchaseDetail pd JOIN Purchase pu ON pu.PurchaseID = pd.PurchaseID
            WHERE DATE(pu.DeliveryDate) BETWEEN DATE(dtFrom) AND DATE(dtTo))
    ORDER BY p.Description;
END //

CREATE PROCEDURE report_InventoryDetailedDailyByBox(IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    CALL report_InventoryDetailedDaily(dtFrom, dtTo);
END //

CREATE PROCEDURE report_InventoryDetailedDailyByWeight(IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    CALL report_InventoryDetailedDaily(dtFrom, dtTo);
END //

-- The sale lines of one product in the date range.
CREATE PROCEDURE report_SalesInventoryPerProduct(IN ProductId INT, IN dtFrom DATETIME, IN dtTo DATETIME)
BEGIN
    SELECT s.SalesDate, s.ORNumber, s.CustomerName, d.ProductID, d.ProductDescription, d.Quantity, d.Unit,
        d.SRP, d.Weight, d.TotalDue
    FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID
    WHERE d.ProductID = ProductId AND DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
    ORDER BY s.SalesDate, s.SaleID;
END //

-- What each customer whose name holds the search text owes on sales up to the date
-- (report_AccountsReceivable_Result).
CREATE PROCEDURE report_AccountsReceivable(IN DateAsOf DATETIME, IN Search VARCHAR(200))
BEGIN
    SELECT s.CustomerID, s.CustomerName, SUM(s.TotalAmount - IFNULL(paid.Amount, 0)) AS Balance,
        SUM(s.TotalDue) AS TotalDue, SUM(s.Discount) AS Discount, SUM(s.TotalAmount) AS TotalAmount,
        SUM(IFNULL(paid.Amount, 0)) AS AmountPaid
    FROM Sale s
    LEFT JOIN (SELECT sp.SaleID, SUM(sp.Amount) AS Amount FROM SalePayment sp
        WHERE IFNULL(sp.Void, 0) = 0 AND DATE(sp.DateTrans) <= DATE(DateAsOf) GROUP BY sp.SaleID) paid ON paid.SaleID = s.SaleID
    WHERE s.Void = 0 AND DATE(s.SalesDate) <= DATE(DateAsOf) AND IFNULL(s.CustomerName, '') LIKE CONCAT('%', Search, '%')
    GROUP BY s.CustomerID, s.CustomerName
    HAVING Balance > 0
    ORDER BY s.CustomerName;
END //

-- Each unpaid sale up to the date of a customer whose name holds the search text
-- (report_AccountsReceivableSummary_Result).
CREATE PROCEDURE report_AccountsReceivableSummary(IN dtTrans DATETIME, IN Search VARCHAR(200))
BEGIN
    SELECT s.SaleID, t.TransactionType, s.CustomerName, s.CustomerTradeName, s.CustomerAddress, s.ORNumber,
        s.PaymentMode, s.SalesDate, s.DueDate, paid.LastDatePaid, s.TotalDue, IFNULL(paid.Amount, 0) AS AmountPaid,
        s.TotalAmount - IFNULL(paid.Amount, 0) AS Balance, s.Void, a.AgentName AS Agent, s.Term AS Terms
    FROM Sale s
    LEFT JOIN C_refTransactionType t ON t.TransactionTypeId = s.TransactionTypeId
    LEFT JOIN Agent a ON a.AgentID = s.AgentID
    LEFT JOIN (SELECT sp.SaleID, SUM(sp.Amount) AS Amount, MAX(sp.DateTrans) AS LastDatePaid FROM SalePayment sp
        WHERE IFNULL(sp.Void, 0) = 0 AND DATE(sp.DateTrans) <= DATE(dtTrans) GROUP BY sp.SaleID) paid ON paid.SaleID = s.SaleID
    WHERE s.Void = 0 AND DATE(s.SalesDate) <= DATE(dtTrans) AND IFNULL(s.CustomerName, '') LIKE CONCAT('%', Search, '%')
        AND s.TotalAmount - IFNULL(paid.Amount, 0) > 0
    ORDER BY s.CustomerName, s.SalesDate;
END //

-- Sales in the date range of one agent, or of every agent for 'All'.
CREATE PROCEDURE report_STT(IN dtFrom DATETIME, IN dtTo DATETIME, IN AgentName VARCHAR(200))
BEGIN
    SELECT s.SaleID, s.ORNumber, s.SalesDate, s.CustomerName, a.AgentName, s.TotalAmount
    FROM Sale s LEFT JOIN Agent a ON a.AgentID = s.AgentID
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo) AND (AgentName = 'All' OR a.AgentName = AgentName)
    ORDER BY a.AgentName, s.SalesDate, s.SaleID;
END //

-- Sales in the date range of one agent and shipping type, with what is paid and what is owed.
CREATE PROCEDURE report_SalesDailyReceivable(IN DateFrom DATETIME, IN DateTo DATETIME, IN AgentID INT, IN Shipping VARCHAR(50))
BEGIN
    SELECT s.SaleID, s.ORNumber, s.SalesDate, s.CustomerName, s.AgentID, s.ShippingType, s.TotalAmount,
        IFNULL(paid.Amount, 0) AS AmountPaid, s.TotalAmount - IFNULL(paid.Amount, 0) AS Balance
    FROM Sale s
    LEFT JOIN (SELECT sp.SaleID, SUM(sp.Amount) AS Amount FROM SalePayment sp
        WHERE IFNULL(sp.Void, 0) = 0 GROUP BY sp.SaleID) paid ON paid.SaleID = s.SaleID
    WHERE DATE(s.SalesDate) BETWEEN DATE(DateFrom) AND DATE(DateTo) AND s.AgentID = AgentID AND s.ShippingType = Shipping
    ORDER BY s.SalesDate, s.SaleID;
END //

CREATE PROCEDURE report_CustomerList()
BEGIN
    SELECT c.CustomerID, c.CustomerName, c.CustomerTradeName, c.Address, c.ContactNo, a.AgentName
    FROM Customer c LEFT JOIN Agent a ON a.AgentID = c.AgentID
    ORDER BY c.CustomerName;
END //

CREATE PROCEDURE report_PriceList()
BEGIN
    SELECT p.ProductID, p.ProductCode, p.Description, p.Unit, p.Price, p.SRP, p.WholeSalePrice
    FROM Product p
    ORDER BY p.Description;
END //

-- Kilos sold to one customer by one agent in the date range.
CREATE PROCEDURE report_AccumulatedTotalKilos(IN dtFrom DATETIME, IN dtTo DATETIME, IN Agent VARCHAR(200), IN CustomerID INT)
BEGIN
    SELECT s.CustomerID, s.CustomerName, a.AgentName, SUM(d.Weight) AS TotalKilos
    FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID LEFT JOIN Agent a ON a.AgentID = s.AgentID
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo) AND a.AgentName = Agent AND s.CustomerID = CustomerID
    GROUP BY s.CustomerID, s.CustomerName, a.AgentName;
END //

-- Kilos sold to each dealer (customer) of one agent in the date range.
CREATE PROCEDURE report_TotalKilosPerDealer(IN dtFrom DATETIME, IN dtTo DATETIME, IN Agent VARCHAR(200))
BEGIN
    SELECT s.CustomerID, s.CustomerName, a.AgentName, SUM(d.Weight) AS TotalKilos
    FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID LEFT JOIN Agent a ON a.AgentID = s.AgentID
    WHERE DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo) AND a.AgentName = Agent
    GROUP BY s.CustomerID, s.CustomerName, a.AgentName
    ORDER BY s.CustomerName;
END //

-- The sale's header on each of its lines (report_Receipt_Result).
CREATE PROCEDURE report_Receipt(IN saleId INT)
BEGIN
    SELECT s.SaleID, s.TransactionID, s.CustomerID, s.CustomerName, s.CustomerAddress, s.ORNumber, s.PaymentMode,
        s.Bank, s.RefNo, s.Term, s.TermID AS Terms, s.DueDate, s.SalesDate, s.CashReceived, s.TotalAmount,
        s.TerminalName, s.EncodeDate, s.EncodeBy, s.Discount, s.OtherCharges, d.ProductID, d.ProductDescription,
        d.Quantity, d.Unit, d.Multiplier, d.Cost, d.SRP, d.TotalDue, d.EntryType, p.ModelName
    FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID LEFT JOIN Product p ON p.ProductID = d.ProductID
    WHERE s.SaleID = saleId
    ORDER BY d.SaleDetailID;
END //

-- The held sale's header on each of its lines (report_ReceiptHeld_Result).
CREATE PROCEDURE report_ReceiptHeld(IN heldSaleId INT)
BEGIN
    SELECT h.HeldSaleID, h.TransactionID, h.CustomerID, h.CustomerName, h.CustomerAddress, h.ORNumber, h.PaymentMode,
        h.Bank, h.RefNo, h.Term, h.TermID, h.DueDate, h.SalesDate, h.CashReceived, h.TotalAmount, h.TerminalName,
        h.EncodeDate, h.EncodeBy, h.Discount, h.OtherCharges, d.ProductID, d.ProductDescription, d.Quantity, d.Unit,
        d.Multiplier, d.Cost, d.SRP, d.TotalDue, d.EntryType, p.ModelName, d.HeldSaleDetailID, h.CustomerTradeName
    FROM HeldSale h JOIN HeldSaleDetail d ON d.HeldSaleID = h.HeldSaleID LEFT JOIN Product p ON p.ProductID = d.ProductID
    WHERE h.HeldSaleID = heldSaleId
    ORDER BY d.HeldSaleDetailID;
END //

-- Collections in the date range from customers whose name or reference holds the search text.
CREATE PROCEDURE report_Collection(IN dtFrom DATETIME, IN dtTo DATETIME, IN Search VARCHAR(200))
BEGIN
    SELECT c.* FROM ARCollection c
    WHERE DATE(c.PaymentDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
        AND (IFNULL(c.CustomerName, '') LIKE CONCAT('%', Search, '%') OR IFNULL(c.ReferenceNo, '') LIKE CONCAT('%', Search, '%'))
    ORDER BY c.PaymentDate, c.ReferenceNo;
END //

-- The sales of one day to deliver by one agent in one area with one shipping type.
CREATE PROCEDURE report_Tripsheet(IN SalesDate DATETIME, IN AgentID INT, IN AreaID INT, IN ShippingType VARCHAR(50))
BEGIN
    SELECT s.SaleID, s.ORNumber, s.SalesDate, s.CustomerName, s.CustomerAddress, a.AgentName, s.AreaID,
        s.ShippingType, s.TotalAmount
    FROM Sale s LEFT JOIN Agent a ON a.AgentID = s.AgentID
    WHERE DATE(s.SalesDate) = DATE(SalesDate) AND s.AgentID = AgentID AND s.AreaID = AreaID AND s.ShippingType = ShippingType
    ORDER BY s.CustomerName, s.SaleID;
END //

-- The sales of one agent on one day, summed.
CREATE PROCEDURE report_SummaryPerAgent(IN SalesDate DATETIME, IN AgentID INT)
BEGIN
    SELECT s.AgentID, a.AgentName, DATE(SalesDate) AS SalesDate, COUNT(*) AS NoOfSales, SUM(s.TotalAmount) AS TotalAmount
    FROM Sale s LEFT JOIN Agent a ON a.AgentID = s.AgentID
    WHERE DATE(s.SalesDate) = DATE(SalesDate) AND s.AgentID = AgentID
    GROUP BY s.AgentID, a.AgentName;
END //

-- Purchases from one supplier delivered in the date range (report_Purchase_Result).
CREATE PROCEDURE report_Purchase(IN dtFrom DATETIME, IN dtTo DATETIME, IN SupplierID INT)
BEGIN
    SELECT pu.PurchaseID, pu.SupplierName, pu.DeliveryDate, pu.InvoiceType, pu.InvoiceNo, pu.RefNo, pu.Term,
        pu.CheckDate, pu.TermDays, pu.TotalDue, pu.Remarks, pu.DeliveredBy, pu.EncodedBy, pu.EncodedDate
    FROM Purchase pu
    WHERE DATE(pu.DeliveryDate) BETWEEN DATE(dtFrom) AND DATE(dtTo) AND pu.SupplierID = SupplierID
    ORDER BY pu.DeliveryDate, pu.PurchaseID;
END //

-- The lines of those purchases (rptPurchaseDetail).
CREATE PROCEDURE report_PurchaseDetail(IN dtFrom DATETIME, IN dtTo DATETIME, IN SupplierID INT)
BEGIN
    SELECT pu.PurchaseID, pu.SupplierName, pu.DeliveryDate, pu.InvoiceType, pu.InvoiceNo, pu.Remarks, pd.ProductName,
        pd.Unit, pd.Cost, pd.Price, pd.TotalDue, pd.Quantity, pd.ModelName, pd.SupplierDiscount, pd.SRP,
        pd.WholeSalePrice, pu.SupplierID, pd.Weight
    FROM Purchase pu JOIN PurchaseDetail pd ON pd.PurchaseID = pu.PurchaseID
    WHERE DATE(pu.DeliveryDate) BETWEEN DATE(dtFrom) AND DATE(dtTo) AND pu.SupplierID = SupplierID
    ORDER BY pu.DeliveryDate, pu.PurchaseID, pd.PurchaseDetailID;
END //

-- One product's stock in (purchases) and out (sales) in the date range.
CREATE PROCEDURE report_InventoryInAndOut(IN dtFrom DATETIME, IN dtTo DATETIME, IN ProductID INT)
BEGIN
    SELECT * FROM (
        SELECT pu.DeliveryDate AS TransDate, 'IN' AS Movement, pu.InvoiceNo AS Reference, pd.ProductName AS Description,
            pd.Quantity AS QtyIn, 0 AS QtyOut
        FROM Purchase pu JOIN PurchaseDetail pd ON pd.PurchaseID = pu.PurchaseID
        WHERE pd.ProductID = ProductID AND DATE(pu.DeliveryDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
        UNION ALL
        SELECT s.SalesDate, 'OUT', s.ORNumber, d.ProductDescription, 0, d.Quantity
        FROM Sale s JOIN SaleDetail d ON d.SaleID = s.SaleID
        WHERE d.ProductID = ProductID AND DATE(s.SalesDate) BETWEEN DATE(dtFrom) AND DATE(dtTo)
    ) moves
    ORDER BY moves.TransDate;
END //

DELIMITER ;
