-- The database procedures that 002's stock and account reads call (GetStockInfo, GetStockDepotStatus
-- and GetActRiskInfo, in CyraRia/WinSvc/Service/EntegrasyonLib.cs), in their plainest working form over
-- the tables of tables.sql: the stock cards' prices STOCKPRICES, their movements STOCKTRANS (QENTRY in,
-- QEXIT out, DEPOTID a Warehouses' vdepotid), account movements ACTTRANS. The SQL Server stand-in
-- runs this file after tables.sql (README). Arguments that every call sends the same (@IsReel on the
-- depot reads, the risk settings) are taken and don't change the result.

-- The stock's offer prices, one row per currency; @FilterCompanyId narrows them to that company's.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_STOCK_CURRPRICE] @CompanyId int, @StockId int, @FilterCompanyId int = NULL AS
SELECT P.PRICE AS OfferPrice, P.CURRCODE AS CurrAbbr FROM STOCKPRICES P
WHERE P.STOCKID = @StockId AND P.COMPANYID = ISNULL(@FilterCompanyId, P.COMPANYID) ORDER BY P.ID
GO
-- What remains of the stock in each depot: its entries less its exits.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_STOCK_DEPOT] @CompanyId int, @StockId int, @IsReel bit AS
SELECT W.WarehouseName AS Name, SUM(ISNULL(T.QENTRY, 0) - ISNULL(T.QEXIT, 0)) AS Remain
FROM STOCKTRANS T JOIN Warehouses W ON W.Companyid = T.COMPANYID AND W.vdepotid = T.DEPOTID
WHERE T.COMPANYID = @CompanyId AND T.STOCKID = @StockId GROUP BY W.vdepotid, W.WarehouseName ORDER BY W.WarehouseName
GO
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_DEPOT_REMAIN_LIST] @CompanyId int, @StockId int AS
SELECT W.vdepotid AS DEPOTID, W.WarehouseCode AS DEPOTNO, W.WarehouseName AS DEPOTNAME, SUM(ISNULL(T.QENTRY, 0) - ISNULL(T.QEXIT, 0)) AS REMAIN
FROM STOCKTRANS T JOIN Warehouses W ON W.Companyid = T.COMPANYID AND W.vdepotid = T.DEPOTID
WHERE T.COMPANYID = @CompanyId AND T.STOCKID = @StockId GROUP BY W.vdepotid, W.WarehouseCode, W.WarehouseName ORDER BY W.WarehouseCode
GO
-- The last buy (entry) of the stock in each depot, or in the depot of @DepotCode, with what remains there.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_DEPOT_LASTBUY] @CompanyId int, @StockId int, @DepotCode nvarchar(100), @IsReel bit AS
SELECT T.TRANSDATE AS InvoiceDate, T.CURREXC AS CurrRate, T.CURRCODE AS CurrAbbr, ISNULL(T.CURRPRICE, T.PRICE) AS InputPrice,
  (SELECT SUM(ISNULL(R.QENTRY, 0) - ISNULL(R.QEXIT, 0)) FROM STOCKTRANS R
   WHERE R.COMPANYID = T.COMPANYID AND R.STOCKID = T.STOCKID AND R.DEPOTID = T.DEPOTID) AS RemainAmount
FROM STOCKTRANS T JOIN Warehouses W ON W.Companyid = T.COMPANYID AND W.vdepotid = T.DEPOTID
WHERE T.COMPANYID = @CompanyId AND T.STOCKID = @StockId AND T.QENTRY > 0 AND (@DepotCode = '' OR W.WarehouseCode = @DepotCode)
  AND T.TRANSDATE = (SELECT MAX(L.TRANSDATE) FROM STOCKTRANS L
   WHERE L.COMPANYID = T.COMPANYID AND L.STOCKID = T.STOCKID AND L.DEPOTID = T.DEPOTID AND L.QENTRY > 0)
ORDER BY W.WarehouseCode
GO
-- The last sale (exit) of the stock in each depot, or in the depot of @DepotCode, with its quantity.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_DEPOT_LASTSELL] @CompanyId int, @StockId int, @DepotCode nvarchar(100), @IsReel bit AS
SELECT T.TRANSDATE AS InvoiceDate, T.CURREXC AS CurrRate, T.CURRCODE AS CurrAbbr, ISNULL(T.CURRPRICE, T.PRICE) AS InputPrice, T.QEXIT AS Amount
FROM STOCKTRANS T JOIN Warehouses W ON W.Companyid = T.COMPANYID AND W.vdepotid = T.DEPOTID
WHERE T.COMPANYID = @CompanyId AND T.STOCKID = @StockId AND T.QEXIT > 0 AND (@DepotCode = '' OR W.WarehouseCode = @DepotCode)
  AND T.TRANSDATE = (SELECT MAX(L.TRANSDATE) FROM STOCKTRANS L
   WHERE L.COMPANYID = T.COMPANYID AND L.STOCKID = T.STOCKID AND L.DEPOTID = T.DEPOTID AND L.QEXIT > 0)
ORDER BY W.WarehouseCode
GO
-- The stock's last buy with what remains of it in all depots; with @IsReel = 1 its last movement of
-- either kind, the price it last really moved at.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_STOCK_CONNECTED] @CompanyId int, @StockId int, @IsReel bit AS
SELECT TOP 1 T.CURRCODE AS CurrAbbr, T.CURREXC AS CurrRate, ISNULL(T.CURRPRICE, T.PRICE) AS InputPrice, T.TRANSDATE AS InvoiceDate,
  (SELECT SUM(ISNULL(R.QENTRY, 0) - ISNULL(R.QEXIT, 0)) FROM STOCKTRANS R WHERE R.COMPANYID = T.COMPANYID AND R.STOCKID = T.STOCKID) AS RemainAmount
FROM STOCKTRANS T WHERE T.COMPANYID = @CompanyId AND T.STOCKID = @StockId AND (T.QENTRY > 0 OR @IsReel = 1)
ORDER BY T.TRANSDATE DESC
GO
-- The account's debit, credit and balance from its movements.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_ACT_RISK_INFO] @CompanyId int, @ActId int, @IsRisk int, @ActivationControlDay int,
  @RiskProductCode nvarchar(50), @IsVade int, @RiskData nvarchar(max), @RiskCustomerRisk float, @RiskListesi nvarchar(max),
  @RiskCevap nvarchar(max), @RiskAciklama nvarchar(max), @IlkRisk float, @ActiveRisk float, @user_id nvarchar(20) AS
SELECT @ActId AS ACTID, ISNULL(SUM(DEBIT), 0) AS DEBIT, ISNULL(SUM(CREDIT), 0) AS CREDIT, ISNULL(SUM(DEBIT), 0) - ISNULL(SUM(CREDIT), 0) AS BALANCE
FROM ACTTRANS WHERE COMPANYID = @CompanyId AND ACTID = @ActId
GO
-- The depot an account's stock last moved through: the code of the depot of its latest movement.
CREATE PROCEDURE [dbo].[DRAVAFEN_ENT_TICKET_STOCK_SUI] @ActId int AS
SELECT TOP 1 W.WarehouseCode FROM STOCKTRANS T JOIN Warehouses W ON W.Companyid = T.COMPANYID AND W.vdepotid = T.DEPOTID
WHERE T.ACTID = @ActId ORDER BY T.TRANSDATE DESC
GO
