/*
 * Tests the stock and account reads, the lot and statement lists, and the two calls that go out to
 * a remote licence service, each against rows seeded in its own company id. Reads come back as
 * JSON text, which the tests parse with Json.NET and compare field by field. The stock figure
 * tests share one set of movements from StockMovements, and their expected numbers are worked out
 * from those rows. The remote-service tests start a local HTTP server, point the service's
 * generated settings at its address, and check both the answer and the request it received.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using Newtonsoft.Json.Linq;
using Xunit;

// 002's stock and account reads (group D) through EntegrasyonLib, against the SQL Server stand-in
// with 002's tables; activateAddon against the Bellavex stand-in. Keys: companies and accounts 4101-4199.
public class OperationsDTests
{
    /// <summary>
    /// The operations answer JSON text, and this gives an array that can be queried with LINQ.
    /// </summary>
    static JArray Rows(string json)
    {
        return JArray.Parse(json);
    }

    /// <summary>
    /// Each statement goes to RunCommand on its own, in order, so a later statement can rely on
    /// rows an earlier one wrote.
    /// </summary>
    static void Run(params string[] statements)
    {
        var lib = Db.Lorvilio();
        foreach (var sql in statements) lib.RunCommand(sql, null);
    }

    [Fact]
    public void StockBarcodesUnitsAndPicturesListTheActiveWebCardsChangedSinceTheDate()
    {
        // Both cards are active, but only 'D-WEB' has WEBSTOCK 1, so the 'D-SHOP' rows seeded
        // below must not appear in any answer.
        Run("INSERT INTO STOCKS (COMPANYID, CODE, NAME, ACTIVE, WEBSTOCK) VALUES (4101, 'D-WEB', 'Web', 1, 1)",
            "INSERT INTO STOCKS (COMPANYID, CODE, NAME, ACTIVE, WEBSTOCK) VALUES (4101, 'D-SHOP', 'Shop only', 1, 0)");
        // The cards' IDs are set by the database, so they are read back here to key the barcode,
        // unit and picture rows.
        int web = Db.Lorvilio().FieldToInt(Db.Lorvilio().GetScalarValue("SELECT ID FROM STOCKS WHERE CODE = 'D-WEB'"));
        int shop = Db.Lorvilio().FieldToInt(Db.Lorvilio().GetScalarValue("SELECT ID FROM STOCKS WHERE CODE = 'D-SHOP'"));
        // Of the four barcodes, the one edited before the query date and the one on the shop-only
        // card are left out, so two remain.
        Run($"INSERT INTO STOCKBARCODES (STOCKID, BARCODE, UNITID, EDITDATE) VALUES ({web}, '8690001', 1, '2024-05-02')",
            $"INSERT INTO STOCKBARCODES (STOCKID, BARCODE, UNITID, EDITDATE) VALUES ({web}, '8690002', 2, '2024-05-03')",
            $"INSERT INTO STOCKBARCODES (STOCKID, BARCODE, UNITID, EDITDATE) VALUES ({web}, '8690000', 1, '2023-01-01')",
            $"INSERT INTO STOCKBARCODES (STOCKID, BARCODE, UNITID, EDITDATE) VALUES ({shop}, '8690003', 1, '2024-05-02')",
            $"INSERT INTO STOCKUNITS (STOCKID, UNITID, UNITNAME, MULTIPLIER, DIVISOR, EDITDATE) VALUES ({web}, 1, 'ADET', 1, 1, '2024-05-02')",
            $"INSERT INTO STOCKUNITS (STOCKID, UNITID, UNITNAME, MULTIPLIER, DIVISOR, EDITDATE) VALUES ({web}, 2, 'KOLI', 12, 1, '2024-05-02')",
            $"INSERT INTO STOCKPICTURES (STOCKID, PICTUREURL, EDITDATE) VALUES ({web}, 'web-1.jpg', '2024-05-02')",
            $"INSERT INTO STOCKPICTURES (STOCKID, PICTUREURL, EDITDATE) VALUES ({web}, 'web-2.jpg', '2024-05-02')");
        var ops = Db.Operations();

        // The since-date is passed as day.month.year text; an empty key is the valid one in these
        // tests.
        var barcodes = Rows(ops.GetStockBarcodes(4101, "", "01.01.2024"));
        // The order of the rows is not asserted, so the test sorts the codes before comparing.
        Assert.Equal(new[] { "8690001", "8690002" }, barcodes.Select(r => (string)r["BARCODE"]).OrderBy(b => b));
        // Each barcode row carries its card's code under STOCKCODE, so the read joins the card.
        Assert.All(barcodes, r => Assert.Equal("D-WEB", (string)r["STOCKCODE"]));

        var units = Rows(ops.GetStockUnits(4101, "", "01.01.2024"));
        Assert.Equal(new[] { "ADET", "KOLI" }, units.Select(r => (string)r["UNITNAME"]).OrderBy(u => u));
        // The KOLI unit's MULTIPLIER of 12 comes back as a number, read here as a double.
        Assert.Equal(12.0, (double)units.Single(r => (string)r["UNITNAME"] == "KOLI")["MULTIPLIER"]);

        var pictures = Rows(ops.GetStockPicture(4101, "", "01.01.2024"));
        // Both pictures of the web card are listed, sorted by the test.
        Assert.Equal(new[] { "web-1.jpg", "web-2.jpg" }, pictures.Select(r => (string)r["PICTUREURL"]).OrderBy(p => p));
    }

    [Fact]
    public void LotInfoFindsTheSessionOfALotNumberAndListsItsLots()
    {
        // LOT-A and LOT-B share session 77; LOT-C is alone in session 78 with a different grade.
        Run("INSERT INTO STOCKLOTS (COMPANYID, STOCKID, LOTNO, SEANSNO, GRADEID, QUANTITY) VALUES (4102, 7, 'LOT-A', 77, 1, 10)",
            "INSERT INTO STOCKLOTS (COMPANYID, STOCKID, LOTNO, SEANSNO, GRADEID, QUANTITY) VALUES (4102, 7, 'LOT-B', 77, 2, 4.5)",
            "INSERT INTO STOCKLOTS (COMPANYID, STOCKID, LOTNO, SEANSNO, GRADEID, QUANTITY) VALUES (4102, 7, 'LOT-C', 78, 1, 3)");
        var ops = Db.Operations();

        // With 0 as the second argument, the lot number 'LOT-A' leads to its session 77, and the
        // answer lists every lot of that session, in this order.
        var lots = Rows(ops.GetJsonLotInfo("LOT-A", 0, 4102, 7, ""));
        Assert.Equal(new[] { "LOT-A", "LOT-B" }, lots.Select(r => (string)r["LOTNO"]));
        // LOT-B's fractional quantity 4.5 comes through as a number.
        Assert.Equal(4.5, (double)lots[1]["QUANTITY"]);

        // With 1 as the second argument, '78' is taken as the session itself, and stock id 0 still
        // finds the lot.
        var grade = Rows(ops.GetJsonLotInfo("78", 1, 4102, 0, ""));
        Assert.Equal("LOT-C", (string)grade.Single()["LOTNO"]);
    }

    [Fact]
    public void AccountStatementListsTheTransactionsOfTheDays()
    {
        Run("INSERT INTO ACTTRANS (COMPANYID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, DEBIT, CREDIT) VALUES (4103, 4103, '2024-03-01 09:30', 1, 'Fatura', 150, 0)",
            "INSERT INTO ACTTRANS (COMPANYID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, DEBIT, CREDIT) VALUES (4103, 4103, '2024-03-31 17:00', 2, 'Tahsilat', 0, 100)",
            "INSERT INTO ACTTRANS (COMPANYID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, DEBIT, CREDIT) VALUES (4103, 4103, '2024-04-01 08:00', 3, 'Sonraki ay', 5, 0)",
            "INSERT INTO ACTTRANS (COMPANYID, ACTID, TRANSDATE, ITEMNO, DESCRIPTION, DEBIT, CREDIT) VALUES (4103, 4104, '2024-03-10 08:00', 4, 'Baska cari', 5, 0)");

        // Two rows are in the period: the one at 17:00 on the last day counts, while the next
        // month's row and account 4104's row are left out.
        var rows = Rows(Db.Operations().GetActExt("", "2024-03-01", "2024-03-31", 4103, 4103));
        Assert.Equal(new[] { "Fatura", "Tahsilat" }, rows.Select(r => (string)r["DESCRIPTION"]));
        // The second row is the collection, with CREDIT 100.
        Assert.Equal(100.0, (double)rows[1]["CREDIT"]);
    }

    // Their queries are hidden strings: the text sent is the markers around the date, which the
    // server refuses, so GetDataTable gives no table and the answer is JSON null.
    [Fact]
    public void StockCardPriceAndAccountListsStopAtTheirHiddenQueries()
    {
        var ops = Db.Operations();
        Assert.Equal("null", ops.GetStock(4104, ""));
        Assert.Equal("null", ops.GetStockPrice(4104, ""));
        Assert.Equal("null", ops.GetAct(4104, ""));
    }

    // The stock, depot and risk figures come from the database's DRAVAFEN_ENT_* procedures
    // (002_CyraRia/sql/procedures.sql) over the movements, with dates written as text.
    static void StockMovements(int company)
    {
        // Worked remains for stock 7: depot 1 takes in 10 and 5 and sends out 3, giving 12; depot
        // 2 takes in 7 and sends out 2, giving 5. Stock 8's row is only there to be left out.
        Run("INSERT INTO Warehouses (Companyid, vdepotid, WarehouseCode, WarehouseName) VALUES (" + company + ", 1, 'D01', 'Merkez'), (" + company + ", 2, 'D02', 'Sube')",
            "INSERT INTO STOCKTRANS (COMPANYID, STOCKID, DEPOTID, TRANSDATE, QENTRY, QEXIT, PRICE, CURRPRICE, CURRCODE, CURREXC) VALUES " +
            "(" + company + ", 7, 1, '2026-12-01', 10, 0, 8, NULL, 'TL', 1), (" + company + ", 7, 1, '2026-12-03 10:00', 5, 0, 9, NULL, 'TL', 1), " +
            "(" + company + ", 7, 2, '2026-12-02', 7, 0, 30, 1, 'USD', 30), (" + company + ", 7, 1, '2026-12-04', 0, 3, 12, NULL, 'TL', 1), " +
            "(" + company + ", 7, 2, '2026-12-05', 0, 2, 40, 1.2, 'USD', 33), (" + company + ", 8, 1, '2026-12-06', 4, 0, 1, NULL, 'TL', 1)");
    }

    [Fact]
    public void StockInfoGathersPricesDepotsAndTheLastBuysAndSales()
    {
        StockMovements(4105);
        // Company 4108's TL price for the same stock id is seeded so that the test can see whether
        // other companies' prices are read.
        Run("INSERT INTO STOCKPRICES (COMPANYID, STOCKID, PRICE, CURRCODE) VALUES (4105, 7, 10, 'TL'), (4105, 7, 0.3, 'USD'), (4108, 7, 11, 'TL')");
        var ops = Db.Operations();

        // Company and stock go as text, then the key, the buy-price-view flag and an account id,
        // where 0 means no account.
        var info = JObject.Parse(ops.GetStockInfo("4105", "7", "", true, 0));
        // With the flag set, the list also carries the 11 TL price of company 4108, after the
        // company's own two prices.
        Assert.Equal(new[] { "10|TL", "0.3|USD", "11|TL" }, info["currPriceList"].Select(p => p["OfferPrice"] + "|" + p["CurrAbbr"]));
        // Remains 12 and 5 match the sums worked out in StockMovements, keyed by warehouse name.
        Assert.Equal(new[] { "Merkez|12", "Sube|5" }, info["depotCountList"].Select(d => d["DepotName"] + "|" + d["Remain"]));
        // Each depot gives its latest entry: depot 1's TL entry at price 9 with remain 12, and
        // depot 2's USD entry at its currency price 1 with remain 5. Dates come formatted as
        // day.month.year hours:minutes.
        Assert.Equal(new[] { "03.12.2026 10:00|TL|9|12", "02.12.2026 00:00|USD|1|5" },
            info["lastBuyLists"].Select(b => b["InvoiceDate"] + "|" + b["CurrAbbr"] + "|" + b["InputPrice"] + "|" + b["RemainAmount"]));
        // Each depot's latest exit: 3 from depot 1 in TL and 2 from depot 2 in USD.
        Assert.Equal(new[] { "04.12.2026 00:00|TL|3", "05.12.2026 00:00|USD|2" },
            info["lastSellLists"].Select(b => b["InvoiceDate"] + "|" + b["CurrAbbr"] + "|" + b["Amount"]));
        // The last buy is the latest entry of all, at price 9, and its remain 17 is both depots'
        // 12 plus 5.
        Assert.Equal("03.12.2026 10:00|9|17", info["LastBuyDate"] + "|" + info["LastBuyInputPrice"] + "|" + info["LastBuyRemainAmount"]);
        // Currency, rate 33 and price 1.2 are those of stock 7's latest movement, the depot-2 exit
        // in USD.
        Assert.Equal("USD|33|1.2", info["StockCurrAbbr"] + "|" + info["StockCurrRate"] + "|" + info["StockInputPrice"]);

        // Without the buy-price view the prices are the company's own, and no last buys are read.
        info = JObject.Parse(ops.GetStockInfo("4105", "7", "", false, 0));
        // The two prices are company 4105's TL and USD rows; company 4108's price is not read.
        Assert.Equal(2, info["currPriceList"].Count());
        Assert.Equal(JTokenType.Null, info["lastBuyLists"].Type);

        // With an account, the last buys and sales are those of the depot it last moved stock through.
        Run("UPDATE STOCKTRANS SET ACTID = 4105 WHERE COMPANYID = 4105 AND DEPOTID = 2 AND QEXIT > 0");
        // Passing account 4105 narrows both lists to depot 2.
        info = JObject.Parse(ops.GetStockInfo("4105", "7", "", true, 4105));
        Assert.Equal("02.12.2026 00:00|USD", string.Join(",", info["lastBuyLists"].Select(b => b["InvoiceDate"] + "|" + b["CurrAbbr"])));
        Assert.Equal("05.12.2026 00:00|USD", string.Join(",", info["lastSellLists"].Select(b => b["InvoiceDate"] + "|" + b["CurrAbbr"])));
    }

    [Fact]
    public void StockDepotStatusListsWhatRemainsInEachDepot()
    {
        StockMovements(4109);
        // One row per warehouse, giving its code, name and what remains, as worked out in
        // StockMovements.
        var rows = Rows(Db.Operations().GetStockDepotStatus("4109", "7", ""));
        Assert.Equal(new[] { "D01|Merkez|12", "D02|Sube|5" }, rows.Select(r => r["DEPOTNO"] + "|" + r["DEPOTNAME"] + "|" + r["REMAIN"]));
        // A stock with no movements gives null, not an empty array.
        Assert.Null(Db.Operations().GetStockDepotStatus("4109", "99", ""));
    }

    [Fact]
    public void ActRiskInfoSumsTheAccountsMovements()
    {
        // Account 8 of company 4110 has debits of 100 and credits of 30; account 9 and company
        // 4111 are there to be left out.
        Run("INSERT INTO ACTTRANS (COMPANYID, ACTID, DEBIT, CREDIT) VALUES (4110, 8, 100, 0), (4110, 8, 0, 30), (4110, 9, 5, 0), (4111, 8, 1, 0)");
        var row = Rows(Db.Operations().GetActRiskInfo("4110", "8", "")).Single();
        // BALANCE is debit minus credit: 100 minus 30 is 70.
        Assert.Equal("8|100|30|70", row["ACTID"] + "|" + row["DEBIT"] + "|" + row["CREDIT"] + "|" + row["BALANCE"]);
    }

    // activateAddon asks the Bellavex service at the address of the client's setting; the stand-in,
    // like any licence server's here, refuses.
    [Fact]
    public void AddonActivationIsSentToTheBellavexServiceAndRefused()
    {
        // The using block disposes the local server when the test ends.
        using (var bellavex = new BellavexStandIn())
        {
            // The settings class of the service's assembly is reached by reflection, and its
            // Default instance is changed so that web calls go to the local server's Url.
            var settings = (ApplicationSettingsBase)typeof(EntegrasyonLib).Assembly.GetType("CyraRia.WinSvc.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["CyraRia_WinSvc_WebReference_BellavexApi"] = bellavex.Url;

            // The service's answer, "0", is passed on as it comes.
            Assert.Equal("0", Db.Operations().activateAddon("SN-4106", "ADDON-7", "V1", "secret", "3.2", "00-11-22-33-44-55"));

            // Single asserts that exactly one request was made; its Key is the called method and
            // its Value holds the form fields.
            var request = bellavex.Requests.Single();
            Assert.Equal("activateAddon", request.Key);
            Assert.Equal("SN-4106", request.Value["serial_nm"]);
            Assert.Equal("00-11-22-33-44-55", request.Value["mac_id"]);
            // The call derives auth_code itself; only its length of 32 is checked here.
            Assert.Equal(32, request.Value["auth_code"].Length);
        }
    }

    // GetStockWeb asks the Bellavex service for the card of a barcode and answers its values.
    [Fact]
    public void StockWebAnswersTheCardOfTheBarcode()
    {
        using (var bellavex = new BellavexStandIn())
        {
            var settings = (ApplicationSettingsBase)typeof(EntegrasyonLib).Assembly.GetType("CyraRia.WinSvc.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["CyraRia_WinSvc_WebReference_BellavexApi"] = bellavex.Url;
            // The arguments give the barcode, then name, unit, the two ratios, group and special
            // codes, buy price 3.5 and sell price 4.25.
            bellavex.AddStock("8690001", "Vida", "AD", "1", "2", "G1", "S1", "3.5", "4.25");

            // Every value is answered as a string, and sell_price comes before buy_price, the
            // reverse of the order in which AddStock takes them.
            Assert.Equal("{\"name\":\"Vida\",\"unitname\":\"AD\",\"buy_ratio\":\"1\",\"sell_ratio\":\"2\",\"groupcode\":\"G1\",\"speccode\":\"S1\",\"sell_price\":\"4.25\",\"buy_price\":\"3.5\"}",
                Db.Operations().GetStockWeb("8690001", ""));
            // The barcode is the field the request sends.
            Assert.Equal("8690001", bellavex.Requests.Single().Value["barcode"]);
        }
    }

    [Fact]
    public void AWrongApiKeyIsRefusedWithTheCodesFault()
    {
        // The key is checked before any stock is read, so no rows are seeded.
        var fault = Assert.Throws<WebFaultException<CurrentApikey>>(() => Db.Operations().GetStockInfo("4107", "1", "WRONG-D", false, 0));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        // The fault's message text is this operation's own; other groups word it differently.
        Assert.Equal("Api anahtarı uygun değil: WRONG-D", fault.Detail.Message);
    }
}
