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
-- Account transactions (ACTTRANS): in the group E section below.
GO

-- Group E: generic data, viewers, users, locations, reports
-- Account transactions (ACTTRANS) and their documents' stock lines (STOCKTRANS), as the posting code
-- writes them: read by the statement viewer (ExtViewer, ExtViewerInfo, ExtViewerDetail).
CREATE TABLE [dbo].[ACTTRANS](
    [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL,
    [CPERIODID] [int] NULL,
    [ACTID] [int] NULL,
    [TRANSDATE] [datetime] NULL,
    [DUEDATE] [datetime] NULL,
    [ITEMNO] [int] NULL DEFAULT 0,
    [TRANSTYPE] [int] NULL DEFAULT 0,
    [DESCRIPTION] [nvarchar](100) NULL,
    [EMPLOYEEID] [int] NULL,
    [ROOT] [int] NULL,
    [ROOTID] [int] NULL,
    [ROOTRECEIPTNO] [nvarchar](50) NULL,
    [ROOTRECEIPTITEMNO] [int] NULL,
    [DEBIT] [float] NULL DEFAULT 0,
    [CREDIT] [float] NULL DEFAULT 0,
    [CURRDEBIT] [float] NULL,
    [CURRCREDIT] [float] NULL,
    [CURRCODE] [nvarchar](10) NULL,
    [CURREXC] [float] NULL,
    [CURRDATE] [datetime] NULL,
    [INSERTDATE] [datetime] NULL)
CREATE TABLE [dbo].[STOCKTRANS](
    [COMPANYID] [int] NULL,
    [CPERIODID] [int] NULL,
    [STOCKID] [int] NULL,
    [ACTID] [int] NULL,
    [TRANSDATE] [datetime] NULL,
    [ITEMNO] [int] NULL,
    [TRANSTYPE] [int] NULL,
    [DESCRIPTION] [nvarchar](50) NULL,
    [EMPLOYEEID] [int] NULL,
    [ROOT] [int] NULL,
    [ROOTID] [int] NULL,
    [GRADEID] [int] NULL,
    [STOCKLOTSID] [int] NULL,
    [ROOTRECEIPTNO] [nvarchar](50) NULL,
    [ROOTRECEIPTITEMNO] [int] NULL,
    [DEPOTID] [int] NULL,
    [QEXIT] [float] NULL,
    [QENTRY] [float] NULL,
    [PRICE] [float] NULL,
    [TOTAL] [float] NULL,
    [VAT] [float] NULL,
    [VATTOTAL] [float] NULL,
    [CURRPRICE] [float] NULL,
    [CURRTOTAL] [float] NULL,
    [CURRCODE] [nvarchar](10) NULL,
    [CURREXC] [float] NULL,
    [CURRDATE] [datetime] NULL,
    [INSERTDATE] [datetime] NULL)
-- Users: the staff (ACTID 0; getSevkiyatPlans reads ID and NAME as EmployeeId, EmployeeName) and the
-- users of account cards (ACTID set). ChekUser, ChekActUser, GetEmployeeList.
CREATE TABLE [dbo].[USERS](
    [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL,
    [CODE] [nvarchar](50) NULL,
    [NAME] [nvarchar](100) NULL,
    [PASSWORD] [nvarchar](50) NULL,
    [ACTID] [int] NOT NULL DEFAULT ((0)))
-- The staff's locations, as AddLocation writes them (group A); read by GetLatLongList and
-- GetEmployeeLatLongLastList.
CREATE TABLE [dbo].[lorvilio_empactlocations](
    [companyid] [int] NULL,
    [transdate] [datetime] NULL,
    [employeeid] [int] NULL,
    [action] [int] NULL,
    [rootid] [int] NULL,
    [latlong] [nvarchar](100) NULL,
    [actname] [nvarchar](250) NULL,
    [description] [nvarchar](500) NULL,
    [actid] [nvarchar](50) NULL,
    [total] [float] NULL)
-- Service orders, the documents that a firm's own tables (LORVILIO_SERVICEORDERDEF) refer to by
-- SERVICEORDERREF: AddRecordUserDefinedTable checks that the document is there.
CREATE TABLE [dbo].[LORVILIO_SERVICEORDER](
    [SERVICEORDERID] [int] NOT NULL PRIMARY KEY,
    [COMPANYID] [int] NULL)
GO
