-- The tables of the database that 002's operations read and write, in SQL Server's syntax, with the
-- columns this project's code uses. The SQL Server stand-in runs this file at start (README).

-- Group A: cards, events, locations, notes, CRM
GO

-- Group B: orders, offers, stock requests
GO

-- Group C: invoices, deliveries, receipts, stock movements
GO

-- Group D: stock and account reads
-- Stock cards (those active and marked for the web are read), with their barcodes, unit conversions,
-- pictures and lots; the account transactions that the account statement lists.
CREATE TABLE STOCKS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    CODE nvarchar(50) NOT NULL,
    NAME nvarchar(200) NULL,
    ACTIVE bit NOT NULL DEFAULT 1,
    WEBSTOCK bit NOT NULL DEFAULT 0
)
CREATE TABLE STOCKBARCODES (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    BARCODE nvarchar(50) NOT NULL,
    UNITID int NULL,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKUNITS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    UNITID int NOT NULL,
    UNITNAME nvarchar(20) NULL,
    MULTIPLIER float NOT NULL DEFAULT 1,
    DIVISOR float NOT NULL DEFAULT 1,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKPICTURES (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    STOCKID int NOT NULL,
    PICTUREURL nvarchar(250) NOT NULL,
    EDITDATE datetime NOT NULL DEFAULT GETDATE()
)
CREATE TABLE STOCKLOTS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    STOCKID int NOT NULL,
    LOTNO nvarchar(50) NOT NULL,
    SEANSNO int NOT NULL DEFAULT 0,
    GRADEID int NOT NULL DEFAULT 0,
    QUANTITY float NOT NULL DEFAULT 0
)
CREATE TABLE ACTTRANS (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    COMPANYID int NOT NULL,
    ACTID int NOT NULL,
    TRANSDATE datetime NOT NULL,
    DUEDATE datetime NULL,
    ITEMNO int NOT NULL DEFAULT 0,
    TRANSTYPE int NOT NULL DEFAULT 0,
    DESCRIPTION nvarchar(250) NULL,
    DEBIT float NOT NULL DEFAULT 0,
    CREDIT float NOT NULL DEFAULT 0,
    CURRCODE nvarchar(10) NULL
)
GO

-- Group E: generic data, viewers, users, locations, reports
GO
