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
    Stocks DOUBLE NULL,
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

DELIMITER ;
