/*
 * Tests one group of service operations: order, offer and stock-request writes, order cancelling
 * and approval updates, each run against a database seeded by the test itself. Each test works in
 * its own company id from 71 to 74, so their rows don't meet. The write tests expect an Exception
 * with a given message and then check that the target tables stayed empty. OrderCancel and
 * UpdateApprove are the ones that finish, and their tests read the changed rows back. Filled
 * completes a model's unset members before the order operation copies them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using Xunit;

// Group B of ILorvilioWebService: orders, offers and stock requests, through EntegrasyonLib as the
// service sets it up, against the SQL Server stand-in loaded with 002_CyraRia/sql/tables.sql.
public partial class OperationsBTests
{
    // AddParams names every column with a hidden prefix, so the first write of an order stops at the
    // marker and nothing of it is stored.
    [Fact]
    public void AddOrdersNewLooksUpBothLinesAndStopsAtTheHeaderWrite()
    {
        var lib = Db.Lorvilio();
        // The account CODE '801', stock CODE '5001' and exchange-rate CODE '6001' are the order's
        // actid, first line's stockid and second line's exprevid as text. All three rows have
        // LOGICALREF 71, the order's companyid.
        lib.RunCommand("INSERT INTO ORP_CLCARD (LOGICALREF, CODE) VALUES (71, '801')", null);
        lib.RunCommand("INSERT INTO ORP_STOCK (LOGICALREF, CODE, NURMATERIAL) VALUES (71, '5001', 3)", null);
        lib.RunCommand("INSERT INTO ORP_EXRATES (LOGICALREF, CODE, COLLI_UNIT_FACTOR) VALUES (71, '6001', 12)", null);
        // Filled runs on the header and on each line, since the operation copies the members of
        // both into rows.
        var order = Filled(new OrdersAll
        {
            ApiKey = "", companyid = 71, cperiodid = 1, actid = 801, receiptno = "SIP-71", currcode = "TL", transdate = "2024-03-05",
            OrdersItemList = new List<OrdersAllItem>
            {
                Filled(new OrdersAllItem { measureunit = "Ad", stockid = 5001, quantity = 2, price = 10, vat = 18 }),
                Filled(new OrdersAllItem { measureunit = "Kg", exprevid = 6001, quantity = 1.5, price = 4, vat = 8 }),
            },
        });
        // The exception comes at the header write, after both lines were looked up; the assertions
        // below check that neither the header nor any line was kept.
        var error = Assert.Throws<Exception>(() => Db.Operations().AddOrdersNew(order));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT COUNT(*) FROM SIPARIS WHERE SENDDEPARTMENTNO = 71")));
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT COUNT(*) FROM SIPARIS_LINE WHERE SENDDEPARTMENTNO = 71")));
    }

    // The request is written to @qret and @qretItem, table variables that no batch declares.
    [Fact]
    public void AddStockReqNewStopsAtTheFirstLineInItsTableVariable()
    {
        var lib = Db.Lorvilio();
        // Two stock cards with iRetRef 5101 and 5102, one for each request line's stockid, both in
        // company 72.
        lib.RunCommand("INSERT INTO DRAVAFEN_CONF_Stokkart_Temel (iCompanyId, iRetRef, sCode, ilocalvalutaid, snormalmiktari) VALUES (72, 5101, 'S-1', 1, 1)", null);
        lib.RunCommand("INSERT INTO DRAVAFEN_CONF_Stokkart_Temel (iCompanyId, iRetRef, sCode, ilocalvalutaid, snormalmiktari) VALUES (72, 5102, 'S-2', 1, 1)", null);
        var request = new StockReqModel
        {
            ApiKey = "", companyid = 72, cperiodid = 1, depotid = 2, depotidreq = 3, transdate = "2024-03-05", insertdate = "2024-03-05",
            StockReqModelItemList = new List<StockReqModelItem>
            {
                new StockReqModelItem { stockid = 5101, itemno = 1, quantity = 4, requireddate = "2024-03-06", insertdate = "2024-03-05" },
                new StockReqModelItem { stockid = 5102, itemno = 2, quantity = 6, requireddate = "2024-03-06", insertdate = "2024-03-05" },
            },
        };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddStockReqNew(request));
        // The error text starts with the line table variable's name, which shows that the header
        // step passed and the failure came at the first line.
        Assert.StartsWith("unrecognized token: \"@qretitem(hidden", error.Message);
    }

    [Fact]
    public void OrderCancelCancelsTheHeaderAndBothLines()
    {
        var lib = Db.Lorvilio();
        // The header and its two lines start at ORDERSTATUS 2 and share ORFICHEREF 9; the call
        // finds them by the receipt number 'SO-73', company 73 and period 1.
        lib.RunCommand("INSERT INTO ORFICHE (COMPANYREF, CPERIODREF, ORFICHEREF, FICHENO, ORDERSTATUS) VALUES (73, 1, 9, 'SO-73', 2)", null);
        lib.RunCommand("INSERT INTO ORFLINE (COMPANYREF, CPERIODREF, ORFICHEREF, LINEREF, ORDERSTATUS) VALUES (73, 1, 9, 1, 2)", null);
        lib.RunCommand("INSERT INTO ORFLINE (COMPANYREF, CPERIODREF, ORFICHEREF, LINEREF, ORDERSTATUS) VALUES (73, 1, 9, 2, 2)", null);
        Assert.True(Db.Operations().OrderCancel("SO-73", 73, 1));
        // 4 is the status OrderCancel writes; the header goes from 2 to 4.
        Assert.Equal(4, Convert.ToInt32(lib.GetScalarValue("SELECT ORDERSTATUS FROM ORFICHE WHERE COMPANYREF = 73")));
        DataTable lines = lib.GetDataTable("SELECT ORDERSTATUS FROM ORFLINE WHERE COMPANYREF = 73 ORDER BY LINEREF");
        Assert.Equal(2, lines.Rows.Count);
        // Both lines of receipt 9 are changed too, not only the header; Rows.Cast gives the
        // DataRows Assert.All needs.
        Assert.All(lines.Rows.Cast<DataRow>(), row => Assert.Equal(4, Convert.ToInt32(row["ORDERSTATUS"])));
    }

    [Fact]
    public void UpdateApproveSetsTheNamedFieldOfTheReceipt()
    {
        var lib = Db.Lorvilio();
        // The caller names the table and column to update, so the test makes a table of its own to
        // update.
        lib.RunCommand("CREATE TABLE ApprovalProbe (RECEIPTID int, APPROVE2 int)", null);
        lib.RunCommand("INSERT INTO ApprovalProbe (RECEIPTID, APPROVE2) VALUES (41, 0)", null);
        lib.RunCommand("INSERT INTO ApprovalProbe (RECEIPTID, APPROVE2) VALUES (42, 0)", null);
        // RECEIPTID and ISAPPROVE come as strings; only receipt 41 is targeted, and its APPROVE2
        // is set to 1.
        var data = new GenericDetailModel { GenericData = new GenRoot { TABLENAME = "ApprovalProbe", UPDATEFIELD = "APPROVE2", RECEIPTID = "41", ISAPPROVE = "1" } };
        // The answer is the affected-row count in text, here 1 because only receipt 41 matched.
        Assert.Equal("Etkilenen kayıt sayısı :1", Db.Operations().UpdateApprove(data));
        Assert.Equal(1, Convert.ToInt32(lib.GetScalarValue("SELECT APPROVE2 FROM ApprovalProbe WHERE RECEIPTID = 41")));
        // Receipt 42 keeps 0, which shows the update was limited to the named receipt.
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT APPROVE2 FROM ApprovalProbe WHERE RECEIPTID = 42")));
    }

    [Fact]
    public void AddOrdersNewRefusesAnUnknownAccount()
    {
        // Company 74 has no seeded account, so actid 999 is not found before any line is read, and
        // no Filled is needed.
        var order = new OrdersAll { ApiKey = "", companyid = 74, actid = 999 };
        var fault = Assert.Throws<WebFaultException<CurrentAccountNotFoundException>>(() => Db.Operations().AddOrdersNew(order));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        // The fault detail is "Not Found" followed directly by the actid, with no space: "Not
        // Found999".
        Assert.Equal("Not Found999", fault.Detail.Message);
    }

    // The order operation copies every member into a DataRow, which takes no null: as a client
    // sends it, each member left unset gets its type's empty value.
    static T Filled<T>(T model)
    {
        // Walks all public properties of T, which is the static type the caller passed and not the
        // runtime type.
        foreach (var property in typeof(T).GetProperties())
        {
            // Read-only members and members already given a value are left as they are, so values
            // the test set are kept.
            if (!property.CanWrite || property.GetValue(model) != null) continue;
            // A nullable member such as int? gives int here; a member that is not nullable gives
            // null.
            Type type = Nullable.GetUnderlyingType(property.PropertyType);
            // Activator.CreateInstance on the underlying type gives its zero value, so an unset
            // int? becomes 0. Strings become "", and other reference types, such as lists, stay
            // null.
            if (type != null) property.SetValue(model, Activator.CreateInstance(type));
            else if (property.PropertyType == typeof(string)) property.SetValue(model, "");
        }
        // Returns the same instance it changed, so it can wrap an object initializer inline.
        return model;
    }
}
