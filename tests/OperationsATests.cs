/*
 * Each operation test builds a model the way a request would, calls it through Db.Operations(),
 * checks where it stops, and then reads the target table through a fresh connection to prove
 * nothing was stored. Most stops are the plain Exception checked by StopsAtTheMarker; some surface
 * instead as WebFaultException wrappers, a "-1" result or a NullReferenceException, and each test
 * checks that exact type or result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using Xunit;

// 002's operations of group A (cards, events, locations, notes, CRM) through EntegrasyonLib, as the
// service calls them, against the stand-in loaded with 002_CyraRia/sql/tables.sql. The parameter
// lists that AddParams builds carry the hidden prefix, so the writes built from them stop at the
// marker ("unrecognized token"); each test shows where its operation stops and that nothing was
// written. Company ids 7001-7014 are this file's own.
public class OperationsATests
{
    /// <summary>
    /// Opens a new LorvilioLibSrv for every count, so the read runs outside any transaction the
    /// failed operation had open.
    /// </summary>
    static int Count(string sql)
    {
        return Db.Lorvilio().GetDataTable(sql).Rows.Count;
    }

    /// <summary>
    /// Assert.Throws matches the exact type, so an operation that throws a SqlException or a
    /// WebFaultException fails this check instead of passing it.
    /// </summary>
    static void StopsAtTheMarker(Action operation)
    {
        Assert.Contains("unrecognized token", Assert.Throws<Exception>(operation).Message);
    }

    [Fact]
    public void AddActStopsAtTheNewCardsInsert()
    {
        // An empty ApiKey matches the empty licence serial the service starts with, so the key
        // check passes and the operation reaches its writes.
        var act = new ActModel { ApiKey = "", CompanyId = 7001, ActName = "Cari 7001", TaxNo = "1234567890" };
        StopsAtTheMarker(() => Db.Operations().AddAct(act));
        Assert.Equal(0, Count("SELECT * FROM EntegrasyonTable WHERE Companyid = 7001"));
    }

    [Fact]
    public void ChekKartFindsACardOfTheTypeAndCode()
    {
        // The doubled quote stores the code C'7002, which ChekKart then finds when given the raw
        // apostrophe.
        Db.Lorvilio().RunCommand("INSERT INTO FKartlar (Tipi, FirmaId, Kodu) VALUES ('ACT', 7002, 'C''7002')", null);
        Assert.True(Db.Operations().ChekKart(EntegrasyonLib.CardType.ACT, "C'7002", 7002));
        // The same code and company under another card type is not found.
        Assert.False(Db.Operations().ChekKart(EntegrasyonLib.CardType.STOCK, "C'7002", 7002));
    }

    [Fact]
    public void UpdateLastNoSetStopsAtTheUpdate()
    {
        Db.Lorvilio().RunCommand("INSERT INTO lorvilio_elterminali (xID, companyid, lastno) VALUES (7003, 7003, 'A1')", null);
        var terminal = new ElterminaliModel { ApiKey = "", companyid = 7003, elterminaliid = 7003, lastno = "A2", lastdate = "2024-03-05" };
        StopsAtTheMarker(() => Db.Operations().UpdateLastNoSet(terminal));
        // The seeded lastno A1 is still there, not the requested A2.
        Assert.Equal(1, Count("SELECT * FROM lorvilio_elterminali WHERE xID = 7003 AND lastno = 'A1'"));
    }

    [Fact]
    public void AddActEventGivesTheInsertErrorAsAFault()
    {
        var events = new List<ActEventModel>
        {
            new ActEventModel { ApiKey = "", companyid = 7004, actid = 1, transdate = "2024-03-05", Message = "a" },
            new ActEventModel { ApiKey = "", companyid = 7004, actid = 2, transdate = "2024-03-06", Message = "b" }
        };
        // This operation wraps the insert error in a WebFaultException with status 404, and the
        // original message survives in Detail, so StopsAtTheMarker's exact-type check would not
        // match.
        var fault = Assert.Throws<WebFaultException<GeneralException>>(() => Db.Operations().AddActEvent(events));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        Assert.Contains("unrecognized token", fault.Detail.Message);
        Assert.Equal(0, Count("SELECT * FROM lorvilio_empactevents WHERE companyid = 7004"));
    }

    [Fact]
    public void AddLocationStopsAtTheInsert()
    {
        var locations = new List<LocationModel>
        {
            new LocationModel { ApiKey = "", companyid = 7005, transdate = "2024-03-05 10:00", root = 1, rootid = 5, latlong = "41.0,29.0" },
            new LocationModel { ApiKey = "", companyid = 7005, transdate = "2024-03-05 11:00", root = 1, rootid = 6, latlong = "41.1,29.1" }
        };
        StopsAtTheMarker(() => Db.Operations().AddLocation(locations));
        Assert.Equal(0, Count("SELECT * FROM lorvilio_empactlocations WHERE companyid = 7005"));
    }

    [Fact]
    public void AddExprevCardAnswersAKnownEntryAndGivesMinusOneWhereTheInsertStops()
    {
        Db.Lorvilio().RunCommand("INSERT INTO EXPREVCARD (EXPREVCARD_ID, COMPANYID, FICHENO) VALUES (42, 7006, 'EX-1')", null);
        // A fiche number the company already has returns its stored id as text, here "42", without
        // writing.
        Assert.Equal("42", Db.Operations().AddExprevCard(new ExprevModel { ApiKey = "", CompanyId = 7006, ExprevNo = "EX-1" }));
        // A new number whose insert stops returns "-1" instead of throwing.
        Assert.Equal("-1", Db.Operations().AddExprevCard(new ExprevModel { ApiKey = "", CompanyId = 7006, ExprevNo = "EX-2", txttot = 10 }));
        Assert.Equal(0, Count("SELECT * FROM EXPREVCARD WHERE FICHENO = 'EX-2'"));
    }

    [Fact]
    public void AddWorkerStopsAtTheFichesLineInsert()
    {
        var lib = Db.Lorvilio();
        // The account and the stock card are seeded so both lookups succeed and the operation gets
        // as far as the line insert.
        lib.RunCommand("INSERT INTO CARDS (LOGICALREF, FIRMNR, CODE, CARDTYPE) VALUES (71, 7007, 'CARI-7007', 2)", null);
        lib.RunCommand("INSERT INTO L_CAPIITEM (STOCKREF, FIRMNR, CODE, dovizTipi, NR) VALUES (72, 7007, 'STK-7007', 'Adet', 3)", null);
        var work = new WorkProModel
        {
            ApiKey = "", CompanyId = 7007, Cperiodid = 1, ReceiptNo = "AK-7007", CariKodu = "CARI-7007", TransDate = "2024-03-05", ToplamTutar = 20,
            WorkProItemList = new List<WorkProModelItem>
            {
                new WorkProModelItem { StockNo = "STK-7007", BirimFiyat = 5, Tarih = "2024-03-05" },
                new WorkProModelItem { StockNo = "STK-7007", BirimFiyat = 6, Tarih = "2024-03-05" }
            }
        };
        StopsAtTheMarker(() => Db.Operations().AddWorker(work));
        Assert.Equal(0, Count("SELECT * FROM ARDIYEKAPAT_LINE WHERE FIRMNR = 7007"));
    }

    // The group's refused input: a fiche for an account the company does not have.
    [Fact]
    public void AddWorkerRefusesAnUnknownAccount()
    {
        // An unknown account code with an empty item list is refused before any line is handled.
        var work = new WorkProModel { ApiKey = "", CompanyId = 7007, CariKodu = "YOK-7007", WorkProItemList = new List<WorkProModelItem>() };
        var fault = Assert.Throws<WebFaultException<CurrentAccountNotFoundException>>(() => Db.Operations().AddWorker(work));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        // The message ends with the account code that was asked for.
        Assert.Equal("Girilen cari bilgisi sisteminizde kayýtlý deðil. Cari: YOK-7007", fault.Detail.Message);
    }

    [Fact]
    public void AddStockCardKeepsTheOldBarcodesWhereTheInsertStops()
    {
        // This row is the company's old barcode, which the operation clears before adding the two
        // new ones.
        Db.Lorvilio().RunCommand("INSERT INTO Alinan_Seriler_Tablosu (FIRMA, BISPLASIYERCARIKODU, BARKOD_SATISA) VALUES (1, 7008, 'OLD')", null);
        var card = new StockCardModel
        {
            CompanyId = 7008, StockNo = "S-7008", StockName = "Stok", UnitName = "AD",
            StockBarcode = new List<StockCardBarcodeItem> { new StockCardBarcodeItem { Barcode = "8690001" }, new StockCardBarcodeItem { Barcode = "8690002" } }
        };
        // The old barcodes are cleared in the card's transaction, which the failed insert rolls back.
        StopsAtTheMarker(() => Db.Operations().AddStockCard(card));
        // The old barcode row is still there after the rollback.
        Assert.Equal(1, Count("SELECT * FROM Alinan_Seriler_Tablosu WHERE BISPLASIYERCARIKODU = 7008"));
        // The print table got no row for the company either.
        Assert.Equal(0, Count("SELECT * FROM ent_Lorvilio_Firma_V01_print_20180614 WHERE BISPLASIYERCARIKODU = 7008"));
    }

    [Fact]
    public void AddNotesStopsAtTheInsert()
    {
        var note = new NotesModel { ApiKey = "", companyid = 7009, actid = "A-7009", Event = "izin", fromtime = "08:00", totime = "09:30" };
        // The note's times 08:00 to 09:30 never reach notesjoin.
        StopsAtTheMarker(() => Db.Operations().AddNotes(note));
        Assert.Equal(0, Count("SELECT * FROM notesjoin WHERE actid = 'A-7009'"));
    }

    [Fact]
    public void AddLabelPrintHistoryStopsAtTheFirstLabel()
    {
        var labels = new LabelPrintModel
        {
            ApiKey = "", companyid = 7010,
            LabelPrintHistoryList = new List<LabelPrintHistory> { new LabelPrintHistory { ShopCardRef = 1, Amount = 2 }, new LabelPrintHistory { ShopCardRef = 2, Amount = 1 } }
        };
        // The first of the two labels already stops the operation, so no log row exists for
        // either.
        StopsAtTheMarker(() => Db.Operations().AddLabelPrintHistory(labels));
        Assert.Equal(0, Count("SELECT * FROM BARCODEPRINTLOG WHERE COMPANYID = 7010"));
    }

    [Fact]
    public void AddAgendaStopsAtTheInsert()
    {
        var agenda = new crmAgendaModel { ApiKey = "", companyid = 7011, crmUuid = 7011, subject = "Ziyaret", processDate = "2024-03-05" };
        StopsAtTheMarker(() => Db.Operations().AddAgenda(agenda));
        Assert.Equal(0, Count("SELECT * FROM crmagenda WHERE companyid = 7011"));
    }

    [Fact]
    public void AddCrmContactsStopsAtTheInsert()
    {
        var contact = new crmContacts { ApiKey = "", companyid = 7012, remoteId = 7012, name = "Kişi", city = "İstanbul" };
        StopsAtTheMarker(() => Db.Operations().AddCrmContacts(contact));
        Assert.Equal(0, Count("SELECT * FROM pdk_contact WHERE companyid = 7012"));
    }

    // The empty interview row comes from the procedure uspCrmInterViewSelectBosNew, which the
    // stand-in cannot hold: the operation ends on the missing row.
    [Fact]
    public void AddCrmInterViewStopsAtTheMissingProcedure()
    {
        var interview = new crmInterViewModel { ApiKey = "", companyid = 7013, referansno = 7013, subject = "Görüşme" };
        // Unlike the marker stops, this one is a NullReferenceException raised on the absent row.
        Assert.Throws<NullReferenceException>(() => Db.Operations().AddCrmInterView(interview));
        Assert.Equal(0, Count("SELECT * FROM crminterview WHERE companyid = 7013"));
    }

    [Fact]
    public void AddCrmActContactsStopsAtTheInsert()
    {
        var activity = new crmActContacts { ApiKey = "", companyid = 7014, work_id = 5, follow_by_UserID = 9, subject = "Arama", send_babs = false, send_extre = false, add_date = "2024-03-05", due_date = "2024-03-06" };
        // The activity's company id is searched in PROJECT_ID, the column this table stores it in.
        StopsAtTheMarker(() => Db.Operations().AddCrmActContacts(activity));
        Assert.Equal(0, Count("SELECT * FROM LorvilioCrmActContacts WHERE PROJECT_ID = 7014"));
    }
}
