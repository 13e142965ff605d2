/*
 * AddDelivery and the shipment-plan operations are tested against rows that Seed inserts for
 * company 31 and receipt numbers such as R31 to R37. getStockSeries and getSevkiyatPlans return
 * JSON text, which the tests parse and compare field by field; TempDelSevk removes a plan with its
 * lines, while AddDelivery and TempSaveSevk stop before writing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using Xunit;

// Group C's AddDelivery (CyraRia/WinSvc/EntegrasyonLib.AddDelivery.cs) and the shipment-plan operations
// (CyraRia/WinSvc/EntegrasyonLib.StockWebAndShipments.cs).
public class OperationsCDeliveryTests
{
    /// <summary>
    /// Runs the statements in order on one connection and returns it, so the test can read results
    /// back through it.
    /// </summary>
    static LorvilioLibSrv Seed(params string[] sql)
    {
        var lib = Db.Lorvilio();
        foreach (var s in sql)
            lib.RunCommand(s, null);
        return lib;
    }

    [Fact]
    public void AddDeliveryStopsAtTheMissingRateFunction()
    {
        // Account C31 and items S1 and S2 are seeded so the account and stock lookups succeed
        // before the rate call.
        var lib = Seed("INSERT INTO CustomersSuppliers (Id, Companyid, Code, PaymentDays) VALUES (7, 31, 'C31', 0)",
            "INSERT INTO Items (Itemref, Companyid, Code) VALUES (3, 31, 'S1')", "INSERT INTO Items (Itemref, Companyid, Code) VALUES (4, 31, 'S2')");
        var delivery = new DeliveryModel { ApiKey = "", CompanyId = 31, Cperiodid = 1, ActNo = "C31", ReceiptNo = "E31", TransDate = "2024-03-05",
            DeliveryItemList = new List<DeliveryItem> { new DeliveryItem { StockNo = "S1", Quantity = 2, Price = 5 }, new DeliveryItem { StockNo = "S2", Quantity = 1, Price = 7 } } };
        // The header's exchange price comes from the database's dbo.DovizTipineGoreKur.
        var error = Assert.Throws<SqlException>(() => Db.Operations().AddDelivery(delivery));
        Assert.Contains("DovizTipineGoreKur", error.Message);
        // The failed call left no delivery header for company 31.
        Assert.Equal(0, lib.GetDataTable("SELECT * FROM LorvilioConnectDespatch WHERE Companyid = 31").Rows.Count);
    }

    [Fact]
    public void GetStockSeriesReadsTheSerialsInStock()
    {
        Seed("INSERT INTO TEMP_STOK_SERINO (SERINO_ID, SERINO, DURUM) VALUES (3101, 'SN1', 'STOK')", "INSERT INTO TEMP_STOK_SERINO (SERINO_ID, SERINO, DURUM) VALUES (3102, 'SN2', 'STOK')",
            "INSERT INTO TEMP_STOK_SERIHAR (SERINO_ID, STOK_ID, PROD_ID) VALUES (3101, 3, 31)", "INSERT INTO TEMP_STOK_SERIHAR (SERINO_ID, STOK_ID, PROD_ID) VALUES (3102, 3, 31)",
            "INSERT INTO TEMP_TBLSERVISSD (EXCID, EXC_RECNUM, PROD_ID) VALUES (310, 1, 31)");
        Assert.Equal("[{\"EXC_RECNUM\":1,\"SERINO\":\"SN1\"},{\"EXC_RECNUM\":1,\"SERINO\":\"SN2\"}]", Db.Operations().getStockSeries(31, 3, "", ""));
    }

    [Fact]
    public void TempSaveSevkStopsAtItsHeaderInsert()
    {
        var plan = new CyraRia.WinSvc.Model.TempSaveSevk { Type = "S", dCredit = 1,
            RECEIPT = new List<CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT> { new CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT { Quantity = 2 }, new CyraRia.WinSvc.Model.TempSaveSevk.eRECEIPT { Quantity = 1 } } };
        // Plain Exception is required exactly, and the message must begin with the colon token
        // error.
        var error = Assert.Throws<Exception>(() => Db.Operations().TempSaveSevk("R31", "{}", "{}", plan, ""));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
    }

    [Fact]
    public void TempDelSevkDeletesThePlanAndItsLines()
    {
        // The plan is found by the connection's own company (0 here) and its receipt number.
        var lib = Seed("INSERT INTO TEMP_TBLSERVIS (EXCID, ADD3, PROMOTION_CODE) VALUES (320, '0', 'R32')",
            "INSERT INTO TEMP_TBLSERVISSD (EXCID, EXC_RECNUM, PROD_ID) VALUES (320, 1, 32)", "INSERT INTO TEMP_TBLSERVISSD (EXCID, EXC_RECNUM, PROD_ID) VALUES (320, 2, 32)",
            "INSERT INTO TEMP_TBLSERVISSF1 (EXCID, EXC_QUANTITY) VALUES (320, 3)", "INSERT INTO TEMP_TBLSERVIS (EXCID, ADD3, PROMOTION_CODE) VALUES (321, '1', 'R32')");
        // The call returns true once the plan has been removed.
        Assert.True(Db.Operations().TempDelSevk("R32", ""));
        // Another company's plan of the same number stays.
        var kept = lib.GetDataTable("SELECT EXCID FROM TEMP_TBLSERVIS WHERE PROMOTION_CODE = 'R32'");
        Assert.Equal(1, kept.Rows.Count);
        // Plan 321 has ADD3 '1', so only plan 320 with ADD3 '0' matched.
        Assert.Equal(321, kept.Rows[0][0]);
        // The plan's two TEMP_TBLSERVISSD lines and its TEMP_TBLSERVISSF1 row are deleted along
        // with it.
        Assert.Equal(0, lib.GetDataTable("SELECT * FROM TEMP_TBLSERVISSD WHERE EXCID = 320").Rows.Count);
        Assert.Equal(0, lib.GetDataTable("SELECT * FROM TEMP_TBLSERVISSF1 WHERE EXCID = 320").Rows.Count);
    }

    [Fact]
    public void GetSevkiyatPlansReadsAPlanWithItsTwoParts()
    {
        // Plans 330, 333 and 334 are March headers of accounts 5, 6 and 7; 331 and 332 point to
        // R33 through ADD2 and so are its detail rows; user 3105 belongs to company 31.
        Seed("INSERT INTO TEMP_TBLSERVIS (EXCID, PROMOTION_CODE, ADD3, PROD_NAME, EXCDATE, ACTID) VALUES (330, 'R33', '31', 'Act', '2024-03-10', 5)",
            "INSERT INTO TEMP_TBLSERVIS (EXCID, PROMOTION_CODE, ADD3, PROD_NAME, EXCDATE, ACTID) VALUES (333, 'R36', '31', 'Act', '2024-03-11', 6)",
            "INSERT INTO TEMP_TBLSERVIS (EXCID, PROMOTION_CODE, ADD3, PROD_NAME, EXCDATE, ACTID) VALUES (334, 'R37', '31', 'Act', '2024-03-12', 7)",
            "INSERT INTO TEMP_TBLSERVIS (EXCID, PROMOTION_CODE, ADD2, ADD3, PROD_NAME) VALUES (331, 'R33-1', 'R33', '31', 'Act')",
            "INSERT INTO TEMP_TBLSERVIS (EXCID, PROMOTION_CODE, ADD2, ADD3, PROD_NAME) VALUES (332, 'R33-2', 'R33', '31', 'Act')",
            "INSERT INTO TEMP_TBLSERVISSD (EXCID, EXC_RECNUM, PROD_ID) VALUES (330, 1, 34)", "INSERT INTO USERS (ID, NAME, COMPANYID) VALUES (3105, 'U5', 31)");
        // Mode B with receipt R33 returns one object holding MainTable, DetailTable and UserTable.
        var plans = Newtonsoft.Json.Linq.JObject.Parse(Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "", "", "B", "3105", "R33"));
        Assert.Equal("R33", (string)plans["MainTable"][0]["ReceiptNo"]);
        Assert.Equal(new[] { "R33-1", "R33-2" }, new[] { (string)plans["DetailTable"][0]["ReceiptNo"], (string)plans["DetailTable"][1]["ReceiptNo"] });
        Assert.Equal("U5", (string)plans["UserTable"][0]["EmployeeName"]);
        // Without a receipt number, the plans of the date range, after the API key check.
        plans = Newtonsoft.Json.Linq.JObject.Parse(Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "", "", "B", "3105", ""));
        // The three headers dated within the range come back in the order R33, R36, R37.
        Assert.Equal(new[] { "R33", "R36", "R37" }, new[] { (string)plans["MainTable"][0]["ReceiptNo"], (string)plans["MainTable"][1]["ReceiptNo"], (string)plans["MainTable"][2]["ReceiptNo"] });
        // Each of several excluded accounts is left out.
        plans = Newtonsoft.Json.Linq.JObject.Parse(Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "6, 7", "", "B", "3105", ""));
        // The list "6, 7", with a space after the comma, drops the plans of accounts 6 and 7 and
        // leaves R33 with account 5.
        Assert.Equal("R33", (string)Assert.Single(plans["MainTable"])["ReceiptNo"]);
        // Any key other than the empty licence serial is refused with a CurrentApikey fault.
        Assert.Throws<WebFaultException<CurrentApikey>>(() => Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "", "X", "B", "3105", ""));
        // Mode S: the range's plan lines, with their product.
        Seed("INSERT INTO TEMP_TBLSERVISSD (EXCID, EXC_RECNUM, PROD_ID) VALUES (333, 1, 36)");
        var lines = Newtonsoft.Json.Linq.JArray.Parse(Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "", "", "S", "3105", ""));
        // Mode S returns a plain array of lines: product 34 from plan 330 and product 36 from plan
        // 333.
        Assert.Equal(new[] { 34, 36 }, new[] { (int)lines[0]["PROD_ID"], (int)lines[1]["PROD_ID"] });
        // With a receipt number, only that plan's lines.
        lines = Newtonsoft.Json.Linq.JArray.Parse(Db.Operations().getSevkiyatPlans("2024-03-01", "2024-03-31", 31, "", "", "S", "3105", "R33"));
        // Only plan 330's single line, product 34, remains.
        Assert.Equal(34, (int)Assert.Single(lines)["PROD_ID"]);
    }
}
