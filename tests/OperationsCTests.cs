using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using Xunit;

// Group C's document operations (invoices, deliveries, receipts, stock movements), each given a
// document of two lines for company 31, as the service calls them. None can finish here: each stops
// where its SQL meets a hidden name, a parameter list named by AddParams (its names carry a hidden
// prefix, so the SQL's @names find no value), or something the database holds that the stand-in
// can't (procedures, functions, tables outside dbo). Each test shows that place and that nothing of
// the document was written.
public class OperationsCTests
{
    static LorvilioLibSrv Seed(params string[] sql)
    {
        var lib = Db.Lorvilio();
        foreach (var s in sql)
            lib.RunCommand(s, null);
        return lib;
    }

    static int Rows(LorvilioLibSrv lib, string sql)
    {
        return lib.GetDataTable(sql).Rows.Count;
    }

    [Fact]
    public void AddInvoiceNewStopsAtItsFirstLinesUnitLookup()
    {
        var lib = Seed("INSERT INTO carikart (carikartid, firmaid) VALUES (7, 31)");
        var invoice = new InvoiceAll { ApiKey = "", companyid = 31, cperiodid = 1, actid = 7, transtype = 101, transdate = "2024-03-05", receiptno = "F31",
            InvoiceItemList = new List<InvoiceAllItem> { new InvoiceAllItem { exprevid = 11, quantity = 2, localprice = 5 }, new InvoiceAllItem { exprevid = 12, quantity = 1, localprice = 7 } } };
        // The unit read takes its values from an AddParams list, so it reads nothing and the line's
        // stock counts as unknown.
        var fault = Assert.Throws<WebFaultException<StockNotFoundException>>(() => Db.Operations().AddInvoiceNew(invoice));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        Assert.Equal("stockCode: 0", fault.Detail.Message);
        Assert.Equal(0, Rows(lib, "SELECT * FROM stokfazlabilgi WHERE firmaid = 31"));
    }

    [Fact]
    public void AddInvoiceStopsAtItsHiddenSql()
    {
        var invoice = new InvoiceModel { ApiKey = "", CompanyId = 31, Cperiodid = 1, ActNo = "C31", TransDate = "2024-03-05",
            InvoiceItemList = new List<InvoiceItem> { new InvoiceItem { StockNo = "S1", Quantity = 2, Price = 5 }, new InvoiceItem { StockNo = "S2", Quantity = 1, Price = 7 } } };
        // Its first query is built from ResourceString markers, which the server takes for a procedure.
        var error = Assert.Throws<SqlException>(() => Db.Operations().AddInvoice(invoice));
        Assert.StartsWith("Could not find stored procedure 'hidden'.", error.Message);
    }

    [Fact]
    public void AddDeliveryNewStopsAtItsLinesTableOutsideDbo()
    {
        var lib = Seed("INSERT INTO cari (carihesid, cariid, FIRMNR, caritipi) VALUES (7, 7, 31, 7)", "INSERT INTO KALEM (KALEMID, firmnr) VALUES (11, 31)");
        var delivery = new DeliveryAll { ApiKey = "", companyid = 31, cperiodid = 1, actid = 7, transtype = 102, transdate = "2024-03-05", receiptno = "D31",
            DeliveryItemList = new List<DeliveryAllItem> { new DeliveryAllItem { exprevid = 11, quantity = 2, price = 5 }, new DeliveryAllItem { exprevid = 11, quantity = 1, price = 7 } } };
        // SYSARP.ficheSatirlari is in schema SYSARP, which the stand-in can't hold: its read gives no
        // table, and the first line fails on it.
        Assert.Throws<NullReferenceException>(() => Db.Operations().AddDeliveryNew(delivery));
        Assert.Equal(0, Rows(lib, "SELECT * FROM firmalar WHERE FIRMNR = 31"));
        // Updating a delivery first clears its old lines there.
        delivery.receiptid = "5";
        Assert.Contains("ficheSatirlari", Assert.Throws<Exception>(() => Db.Operations().AddDeliveryNew(delivery)).Message);
    }

    [Fact]
    public void AddSevkStopsAtTheMissingProcedureGetStockSeriesTrans()
    {
        var lib = Seed("INSERT INTO Companies (CompanyId) VALUES (31)", "INSERT INTO Bb2Tb2 (CompanyId, ActId, ExtRef) VALUES (31, 7, 'TL')", "INSERT INTO ExtRef2Tb2 (CompanyId, ActId, ExtRef2) VALUES (31, 7, 1)");
        var shipment = new sevkModel { ApiKey = "", CompanyId = 31, CPeriodId = 1, UserId = 1, BelgeTipi = 1, SystemDovizi = "TL", CURR = new List<sevkModel.eCURR>(), EXTDEPOT = new List<sevkModel.eEXTDEPOT>(),
            RECEIPT = new List<sevkModel.eRECEIPT> { new sevkModel.eRECEIPT { RECEIPTID = 7, ITEMNO = 1 }, new sevkModel.eRECEIPT { RECEIPTID = 7, ITEMNO = 2 } } };
        // The procedure call gives no table (the library logs the error), and the line loop fails on it.
        Assert.Throws<NullReferenceException>(() => Db.Operations().AddSevk(shipment));
        Assert.Equal(0, Rows(lib, "SELECT * FROM ORDERSTRANS WHERE COMPANYID = 31"));
    }

    [Fact]
    public void AddStockReceiptNewStopsAtTheMissingProcedureOfItsAccountLookup()
    {
        var receipt = new StockReceiptAll { ApiKey = "", companyid = 31, cperiodid = 1, actid = 7, transtype = 501,
            StockReceiptItemList = new List<StockReceiptAllItem> { new StockReceiptAllItem { stockid = 3, quantity = 2 }, new StockReceiptAllItem { stockid = 4, quantity = 1 } } };
        var error = Assert.Throws<SqlException>(() => Db.Operations().AddStockReceiptNew(receipt));
        Assert.StartsWith("Could not find stored procedure 'Accounts.FindCurrentActid'.", error.Message);
    }

    [Fact]
    public void AddReceiptStopsAtItsHiddenTableName()
    {
        var receipt = new ActReceiptModel { ApiKey = "", CompanyId = 31, Cperiodid = 1, ActId = 7, CashId = 2, TransDate = "2024-03-05", Total = 10 };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddReceipt(receipt));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
    }

    [Fact]
    public void AddStockTransRecStopsAtItsHeaderInsert()
    {
        var lib = Seed("INSERT INTO MUHASEBEBELGETURLERI (id, hesap_plani_turu) VALUES (3, 31)", "INSERT INTO MUHASEBEBELGETURLERI (id, hesap_plani_turu) VALUES (4, 31)",
            "INSERT INTO depot (depoid, fission, hesap_plani_turu, cloned_kod1) VALUES (1, 0, 31, 0)");
        var transfer = new StockTransRecModel { ApiKey = "", CompanyId = 31, Cperiodid = 1, ReceiptNo = "T31", TransDate = "2024-03-05",
            StockTransRecItemList = new List<StockTransRecItem> { new StockTransRecItem { StockId = 3, Quantity = 2, DepotId = 1 }, new StockTransRecItem { StockId = 4, Quantity = 1, DepotId = 1 } } };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddStockTransRec(transfer));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        Assert.Equal(0, Rows(lib, "SELECT * FROM ozetsp WHERE hesap_plani_turu = 31"));
    }

    [Fact]
    public void AddStockCountStopsAtItsHeaderInsert()
    {
        var lib = Seed("INSERT INTO stk_stok (stok_id, ambar_id, stok_durum) VALUES (3, 31, 'A')", "INSERT INTO stk_stok (stok_id, ambar_id, stok_durum) VALUES (4, 31, 'A')");
        var count = new StockCountModel { ApiKey = "", companyid = 31, depotid = 31, transdate = "2024-03-05",
            StockCountItemList = new List<StockCountItem> { new StockCountItem { stockid = 3, quantitycount = 2 }, new StockCountItem { stockid = 4, quantitycount = 1 } } };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddStockCount(count));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        Assert.Equal(0, Rows(lib, "SELECT * FROM SAYIM WHERE AMBAR_ID = 31"));
    }

    // The documents' own refusals: a key other than the licence serial, and an account the company
    // doesn't have.
    [Fact]
    public void DocumentsRefuseAWrongKeyAndAnUnknownAccount()
    {
        var key = Assert.Throws<WebFaultException<CurrentApikey>>(() => Db.Operations().AddStockCount(new StockCountModel { ApiKey = "X1" }));
        Assert.Equal(HttpStatusCode.NotFound, key.StatusCode);
        Assert.Equal("Bu kullanıcı apikey yetkisi vardır.X1", key.Detail.Message);
        var account = Assert.Throws<WebFaultException<CurrentAccountNotFoundException>>(() => Db.Operations().AddInvoiceNew(
            new InvoiceAll { ApiKey = "", companyid = 32, actid = 99, InvoiceItemList = new List<InvoiceAllItem>() }));
        Assert.Equal(HttpStatusCode.NotFound, account.StatusCode);
        Assert.Equal("actId: 99", account.Detail.Message);
    }
}
