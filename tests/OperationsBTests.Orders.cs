/*
 * Each test seeds the lookup rows one company needs and builds a two-line order or offer for that
 * company. It then calls the operation and expects an Exception whose message starts with the
 * unrecognized ":" token. Last, it counts the line table's rows for that company and expects none.
 * The seeded cards let the first line's lookup succeed, so the run reaches the line write instead
 * of ending in a not-found refusal.
 */
using System;
using System.Collections.Generic;
using CyraRia.WinSvc.Model;
using Xunit;

// The order and offer operations that call AddNotes (group A) and InsertAddress and CreateParams
// (src/EntegrasyonLib.Helpers.cs). The first line is looked up, then its write stops at the hidden
// parameter names and nothing of the order is stored.
public partial class OperationsBTests
{
    [Fact]
    public void AddOrderStopsAtTheFirstLineWrite()
    {
        var lib = Db.Lorvilio();
        // The account's CODE 'C-75' is the order's ActNo, and COMPANYREF 75 is its CompanyId, so
        // the account lookup finds this row.
        lib.RunCommand("INSERT INTO CLCARD (LOGICALREF, COMPANYREF, CODE, DELIVERYDAYS) VALUES (30, 75, 'C-75', 3)", null);
        // Two stock cards, so that each order line has one to match: the first line names its card
        // by code, the second by id (502).
        lib.RunCommand("INSERT INTO ITEMS (COMPANYREF, STOCKREF, CODE, VAT) VALUES (75, 501, 'ST-1', 18)", null);
        lib.RunCommand("INSERT INTO ITEMS (COMPANYREF, STOCKREF, CODE, VAT) VALUES (75, 502, 'ST-2', 8)", null);
        var order = new OrderModel
        {
            ApiKey = "", CompanyId = 75, Cperiodid = 1, ActNo = "C-75", ReceiptNo = "SO-75", TransDate = "2024-03-05",
            OrderItemList = new List<OrderItem> { new OrderItem { StockNo = "ST-1", Quantity = 2, Price = 10, DeliveryDate = "2024-03-08" }, new OrderItem { StockId = 502, Quantity = 1, Price = 5, DeliveryDate = "2024-03-08" } },
        };
        // The type is matched exactly, so a derived exception such as a web fault would not
        // satisfy this.
        var error = Assert.Throws<Exception>(() => Db.Operations().AddOrder(order));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        // A count of zero shows that no line of the order was kept, even though the first line's
        // lookup succeeded.
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT COUNT(*) FROM ORFLINE WHERE COMPANYREF = 75")));
    }

    [Fact]
    public void AddOrderRecIdStopsAtTheFirstLineWrite()
    {
        var lib = Db.Lorvilio();
        // customer_recid 60 is the order's ActId and m_cari_recid 76 its CompanyId; here the
        // account is matched by id, not by code.
        lib.RunCommand("INSERT INTO CURRENTACC (customer_recid, m_cari_recid, identity_num, payment_day) VALUES (60, 76, '111', 30)", null);
        lib.RunCommand("INSERT INTO CNF_STOCKCARD (stock_recid, m_cari_recid, stock_code, sale_price, unit_recid) VALUES (601, 76, 'P-1', 12, 1)", null);
        lib.RunCommand("INSERT INTO CNF_STOCKCARD (stock_recid, m_cari_recid, stock_code, sale_price, unit_recid) VALUES (602, 76, 'P-2', 7, 1)", null);
        var order = new OrderModel
        {
            ApiKey = "", CompanyId = 76, Cperiodid = 1, ActId = 60, ReceiptNo = "SO-76", TransDate = "2024-03-05",
            OrderItemList = new List<OrderItem> { new OrderItem { StockNo = "P-1", Quantity = 2, Price = 10, DeliveryDate = "2024-03-08" }, new OrderItem { StockNo = "P-2", Quantity = 1, Price = 5, DeliveryDate = "2024-03-08" } },
        };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddOrderRecId(order));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT COUNT(*) FROM B_ORDERROW WHERE m_cari_recid = 76")));
    }

    [Fact]
    public void AddSalesOfferNewStopsAtTheFirstLineWrite()
    {
        var lib = Db.Lorvilio();
        // Card 701 is found by the first offer line's stockid and card 702 by the second line's
        // stockno 'K-2', so both ways of naming a stock are seeded.
        lib.RunCommand("INSERT INTO StockCards (id, Companyid, kod, miktarsayisi, satisfiyati) VALUES (701, 77, 'K-1', 1, 15)", null);
        lib.RunCommand("INSERT INTO StockCards (id, Companyid, kod, miktarsayisi, satisfiyati) VALUES (702, 77, 'K-2', 1, 9)", null);
        var offer = new OfferModel
        {
            ApiKey = "", companyid = 77, cperiodid = 1, actid = 80, receiptno = "OF-77", transdate = "2024-03-05", insertdate = "2024-03-05", ProjectCode = "PR",
            SalesOfferItemList = new List<SalesOfferItem> { new SalesOfferItem { stockid = 701, quantity = 2, UnitCode = "AD" }, new SalesOfferItem { stockno = "K-2", quantity = 3, UnitCode = "AD" } },
        };
        var error = Assert.Throws<Exception>(() => Db.Operations().AddSalesOfferNew(offer));
        Assert.StartsWith("unrecognized token: \":\"", error.Message);
        // OfferItems holds no row for company 77, so the offer stopped before storing any line.
        Assert.Equal(0, Convert.ToInt32(lib.GetScalarValue("SELECT COUNT(*) FROM OfferItems WHERE Companyid = 77")));
    }
}
