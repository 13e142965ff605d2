/*
 * Tests the operations that run SQL the caller writes, the account statement viewer, user checks,
 * staff lists and location lists, and the service status. Each test seeds through RunCommand or
 * ExecuteSQL3 under its own company id, from 51 to 66. Answers are JSON text, and several are read
 * back into a DataTable with Json.NET to check rows and their order. Failures are answered in
 * different ways: a thrown fault, null, false, or a JSON error object, and each test shows which
 * one its operation uses.
 */
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.ServiceModel.Web;
using CyraRia.WinSvc;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json;
using Xunit;

// Group E of ILorvilioWebService: the caller's own SQL (GetJson, GetJsonCompressed, GetDataJSON3,
// ExecuteSQL3), the account statement viewer, the user checks and the staff's locations, through
// EntegrasyonLib as the service sets it up. Each test keeps to its own company id.
public class OperationsETests
{
    /// <summary>
    /// The null second argument to RunCommand means the statement is sent with no parameters.
    /// </summary>
    static void Run(string sql)
    {
        Db.Lorvilio().RunCommand(sql, null);
    }

    [Fact]
    public void GetJsonAnswersTheRowsOrTheirSchema()
    {
        // 'B2' is inserted before 'A1', so the answer's order comes from ORDER BY KOD and not from
        // insertion.
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (51, 'B2', 'Beta'), (51, 'A1', 'Alfa')");
        var ops = Db.Operations();
        const string query = "SELECT CODE AS KOD, NAME FROM USERS WHERE COMPANYID=51 ORDER BY KOD";
        // Column aliases become the JSON property names, as KOD shows.
        Assert.Equal("[{\"KOD\":\"A1\",\"NAME\":\"Alfa\"},{\"KOD\":\"B2\",\"NAME\":\"Beta\"}]", ops.GetJson(query, "", false));
        // With true as the third argument, the answer is one object that maps each column to its
        // .NET type name instead of the rows.
        Assert.Equal("{\"KOD\":\"System.String\",\"NAME\":\"System.String\"}", ops.GetJson(query, "", true));
        // A "SELECT * FROM" query's schema is read from its first row.
        Assert.Equal("{\"ID\":\"System.Int32\",\"COMPANYID\":\"System.Int32\",\"CODE\":\"System.String\",\"NAME\":\"System.String\",\"PASSWORD\":\"System.String\",\"ACTID\":\"System.Int32\"}",
            ops.GetJson("SELECT * FROM USERS WHERE COMPANYID=51", "", true));
    }

    [Fact]
    public void GetJsonCompressedAnswersTheRowsGzipped()
    {
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (52, 'C1', 'Gama')");
        // The same JSON as GetJson, compressed; Decompress turns it back into bytes, which are
        // read as UTF-8.
        byte[] zipped = Db.Operations().GetJsonCompressed("SELECT CODE, NAME FROM USERS WHERE COMPANYID=52", "", false);
        Assert.Equal("[{\"CODE\":\"C1\",\"NAME\":\"Gama\"}]", System.Text.Encoding.UTF8.GetString(zipped.Decompress()));
    }

    [Fact]
    public void GetDataJSON3AnswersATableThatReadsBack()
    {
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (53, 'D1', 'Delta'), (53, 'D2', 'Epsilon')");
        string json = Db.Operations().GetDataJSON3("SELECT CODE, NAME FROM USERS WHERE COMPANYID=53 ORDER BY CODE", "");
        // The answer reads back into a DataTable with its rows intact.
        var table = JsonConvert.DeserializeObject<DataTable>(json, new Serialization.DataTableConverter());
        Assert.Equal(2, table.Rows.Count);
        // The second row is 'D2', by ORDER BY CODE.
        Assert.Equal("Epsilon", table.Rows[1]["NAME"]);
    }

    [Fact]
    public void ExecuteSQL3RunsTheCommandOrAnswersItsError()
    {
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (54, 'E1', 'Eski')");
        var ops = Db.Operations();
        // The affected-row count comes back as text, and the change is read back below.
        Assert.Equal("Etkilenen kayıt sayısı :1", ops.ExecuteSQL3("UPDATE USERS SET NAME='Yeni' WHERE COMPANYID=54", ""));
        Assert.Equal("Yeni", Db.Lorvilio().GetDataTable("SELECT NAME FROM USERS WHERE COMPANYID=54").Rows[0][0]);
        // A failing command is not thrown; the answer is a JSON object with Type "Error", the
        // database's message and the SQL that was sent.
        var error = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, string>>(ops.ExecuteSQL3("UPDATE NOSUCHTABLE SET A=1", ""));
        Assert.Equal("Error", error["Type"]);
        Assert.Contains("NOSUCHTABLE", error["Message"]);
        Assert.Equal("UPDATE NOSUCHTABLE SET A=1", error["SQL"]);
    }

    [Fact]
    public void ExtViewerListsTheAccountsTransactionsOfThePeriod()
    {
        // The caller's SQL writes the dates as text, as SQL Server takes them.
        var ops = Db.Operations();
        // Account 8 has two rows in the period and one in the next month; account 9's row is there
        // to be left out.
        ops.ExecuteSQL3("INSERT INTO ACTTRANS (COMPANYID, ACTID, TRANSDATE, ITEMNO, ROOT, ROOTID, ROOTRECEIPTNO, DESCRIPTION, DEBIT, CREDIT) VALUES " +
            "(55, 8, '2024-05-02 09:00', 1, 3, 40, 'F-40', 'Fatura', 100, 0), (55, 8, '2024-05-01', 1, 4, 41, 'T-41', 'Tahsilat', 0, 30), " +
            "(55, 8, '2024-06-01', 1, 3, 42, 'F-42', 'Fatura', 20, 0), (55, 9, '2024-05-01', 1, 3, 43, 'F-43', 'Fatura', 5, 0)", "");
        // The account id is passed as text; the dates bound the period.
        var rows = JsonConvert.DeserializeObject<DataTable>(ops.ExtViewer("", "2024-05-01", "2024-05-31", 55, "8"));
        Assert.Equal(2, rows.Rows.Count);
        // Rows come by date, so the receipt dated the first day, 'T-41', comes before the invoice
        // of the second day.
        Assert.Equal("T-41", rows.Rows[0]["ROOTRECEIPTNO"]);
        Assert.Equal(100.0, rows.Rows[1]["DEBIT"]);

        // Moving F-42 to the last day of the period, with no time, brings it in as the third row;
        // the end day counts in full.
        ops.ExecuteSQL3("UPDATE ACTTRANS SET TRANSDATE = '2024-05-31' WHERE COMPANYID = 55 AND ROOTRECEIPTNO = 'F-42'", "");
        rows = JsonConvert.DeserializeObject<DataTable>(ops.ExtViewer("", "2024-05-01", "2024-05-31", 55, "8"));
        Assert.Equal("F-42", rows.Rows[2]["ROOTRECEIPTNO"]);
    }

    [Fact]
    public void ExtViewerInfoSumsTheAccount()
    {
        // Account 8 of company 56 has one debit and one credit; account 9 is left out.
        Run("INSERT INTO ACTTRANS (COMPANYID, ACTID, DEBIT, CREDIT) VALUES (56, 8, 100, 0), (56, 8, 0, 30), (56, 9, 5, 0)");
        // TRANSCOUNT counts account 8's two rows; the sums are written with a decimal point, so
        // BALANCE 100 minus 30 is 70.0.
        Assert.Equal("[{\"TRANSCOUNT\":2,\"DEBIT\":100.0,\"CREDIT\":30.0,\"BALANCE\":70.0}]", Db.Operations().ExtViewerInfo("", 56, "8"));
    }

    [Fact]
    public void ExtViewerDetailListsTheDocumentsLines()
    {
        // Document 40 of type 3 has two lines with ITEMNO 2 and 1; document 41 is left out.
        Run("INSERT INTO STOCKTRANS (COMPANYID, ROOT, ROOTID, ITEMNO, STOCKID, DESCRIPTION, QEXIT, PRICE, TOTAL) VALUES " +
            "(57, 3, 40, 2, 12, 'Vida', 10, 1.5, 15), (57, 3, 40, 1, 11, 'Somun', 4, 2, 8), (57, 3, 41, 1, 11, 'Somun', 1, 2, 2)");
        var rows = JsonConvert.DeserializeObject<DataTable>(Db.Operations().ExtViewerDetail("", "3", "40", 57));
        Assert.Equal(2, rows.Rows.Count);
        // Lines come by ITEMNO, so 'Somun' (item 1) comes first, though it was inserted second.
        Assert.Equal("Somun", rows.Rows[0]["DESCRIPTION"]);
        Assert.Equal(15.0, rows.Rows[1]["TOTAL"]);
    }

    [Fact]
    public void ChekUserChecksCodeAndPassword()
    {
        // The user row carries a code and a password; the key goes as the third argument.
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME, PASSWORD) VALUES (58, 'ayse', 'Ayşe', 'p58')");
        var ops = Db.Operations();
        Assert.True(ops.ChekUser("ayse", "p58", ""));
        // A wrong password gives false, not a fault.
        Assert.False(ops.ChekUser("ayse", "wrong", ""));
    }

    [Fact]
    public void ChekActUserChecksTheUsersOfAccountsInTheCompany()
    {
        // 'cari59' belongs to account 8; 'staff59' has ACTID 0 and so is no account's user.
        Run("INSERT INTO USERS (COMPANYID, CODE, PASSWORD, ACTID) VALUES (59, 'cari59', 'p59', 8), (59, 'staff59', 'p59', 0)");
        var ops = Db.Operations();
        Assert.True(ops.ChekActUser("59", "cari59", "p59", ""));
        // The same user under company 60 is refused: the company must match.
        Assert.False(ops.ChekActUser("60", "cari59", "p59", ""));
        // Correct code and password are refused when the user has no account.
        Assert.False(ops.ChekActUser("59", "staff59", "p59", ""));
    }

    [Fact]
    public void GetEmployeeListListsTheCompanysStaff()
    {
        // Only users with ACTID 0 are staff; 'c' belongs to account 8 and is left out.
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME, ACTID) VALUES (61, 'z', 'Zeki', 0), (61, 'a', 'Ali', 0), (61, 'c', 'Cari Kullanıcı', 8)");
        var rows = JsonConvert.DeserializeObject<DataTable>(Db.Operations().GetEmployeeList("", 61));
        Assert.Equal(2, rows.Rows.Count);
        // Names come sorted, so 'Ali' comes before 'Zeki', though it was inserted after him.
        Assert.Equal("Ali", rows.Rows[0]["EmployeeName"]);
        Assert.Equal("Zeki", rows.Rows[1]["EmployeeName"]);
    }

    [Fact]
    public void GetLatLongListListsTheEmployeesLocationsOfThePeriod()
    {
        Run("INSERT INTO lorvilio_empactlocations (companyid, transdate, employeeid, [action], rootid, latlong, actname) VALUES " +
            "(62, '2024-05-02 08:30:00', 7, 3, 40, '41.01,28.97', 'Fatura'), (62, '2024-05-01 17:00:00', 7, 4, 41, '41.02,28.96', 'Tahsilat'), " +
            "(62, '2024-05-03 10:00:00', 7, 3, 42, '41.03,28.95', 'Fatura'), (62, '2024-05-02 09:00:00', 6, 3, 43, '40.99,29.01', 'Fatura')");
        // Employee 7 has two rows in the period: one on the first day and one at 08:30 on the last
        // day. The row after the period and employee 6's row are left out.
        var rows = JsonConvert.DeserializeObject<DataTable>(Db.Operations().GetLatLongList("", 62, "7", "2024-05-01", "2024-05-02"));
        Assert.Equal(2, rows.Rows.Count);
        // Rows come by time, so the evening row of the first day comes first.
        Assert.Equal("41.02,28.96", rows.Rows[0]["latlong"]);
        Assert.Equal("41.01,28.97", rows.Rows[1]["latlong"]);
    }

    [Fact]
    public void GetEmployeeLatLongLastListGivesTheLastLocation()
    {
        Run("INSERT INTO lorvilio_empactlocations (companyid, transdate, employeeid, latlong) VALUES " +
            "(63, '2024-05-02 08:30:00', 7, '41.01,28.97'), (63, '2024-05-03 10:00:00', 7, '41.03,28.95'), (63, '2024-05-04 09:00:00', 6, '40.99,29.01')");
        // Only employee 7's rows count, so employee 6's later row does not win.
        var rows = JsonConvert.DeserializeObject<DataTable>(Db.Operations().GetEmployeeLatLongLastList("", 63, "7"));
        Assert.Single(rows.Rows);
        // The answer is the row with the latest transdate for employee 7.
        Assert.Equal("41.03,28.95", rows.Rows[0]["latlong"]);
    }

    [Fact]
    public void ServiceTestAnswersTheConnectionAndKeyStateButNotItsHiddenLists()
    {
        // ServiceTest answers a list, here of exactly one state.
        var state = Assert.Single(Db.Operations().ServiceTest(""));
        Assert.True(state.SQLConnect);
        Assert.True(state.IsValidApiKey);
        // A wrong key is answered with IsValidApiKey false, not with a fault.
        Assert.False(Db.Operations().ServiceTest("WRONGKEY")[0].IsValidApiKey);
        // The companies and terminals are read by hidden queries, which stop at the marker.
        Assert.Null(state.CompanyList);
        Assert.Null(state.Terminals);
    }

    [Fact]
    public void GetTableInfoStopsAtItsHiddenColumnQuery()
    {
        // The operation answers null when its column query fails.
        Assert.Null(Db.Operations().GetTableInfo("USERS"));
    }

    [Fact]
    public void GetObjectRunsOnlyTheCallersQueriesForTheCompany()
    {
        // Company 65's row is there to be left out.
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (64, 'G2', 'Gül'), (64, 'G1', 'Gani'), (65, 'G3', 'Başka')");
        var ops = Db.Operations();
        // @COMPANYID in the caller's SQL is bound to the company argument, 64, so company 65's row
        // is not read.
        Assert.Equal("[{\"CODE\":\"G1\",\"NAME\":\"Gani\"},{\"CODE\":\"G2\",\"NAME\":\"Gül\"}]",
            ops.GetObject("SELECT CODE, NAME FROM USERS WHERE COMPANYID = @COMPANYID ORDER BY CODE", 64, 1, ""));
        // Anything but SELECT, WITH and SET DATEFORMAT is refused (logged, answered null).
        Assert.Null(ops.GetObject("DELETE FROM USERS WHERE COMPANYID = @COMPANYID", 64, 1, ""));
        // Both rows of company 64 are still there after the refused DELETE.
        Assert.Equal(2, Db.Lorvilio().GetDataTable("SELECT ID FROM USERS WHERE COMPANYID = 64").Rows.Count);
    }

    [Fact]
    public void UpdateTableUpdatesTheCallersRowsOrAnswersFalse()
    {
        Run("INSERT INTO USERS (COMPANYID, CODE, NAME) VALUES (66, 'U1', 'Eski'), (66, 'U2', 'Eski')");
        var ops = Db.Operations();
        // The SET part and the whole WHERE clause, with its keyword, are passed as text; only 'U1'
        // matches.
        Assert.True(ops.UpdateTable("", "USERS", "NAME = 'Yeni'", "WHERE COMPANYID = 66 AND CODE = 'U1'"));
        var rows = Db.Lorvilio().GetDataTable("SELECT NAME FROM USERS WHERE COMPANYID = 66 ORDER BY CODE").Rows;
        Assert.Equal("Yeni", rows[0][0]);
        Assert.Equal("Eski", rows[1][0]);
        // A failing update answers false rather than throwing.
        Assert.False(ops.UpdateTable("", "NOSUCHTABLE", "A = 1", "WHERE 1 = 1"));
    }

    [Fact]
    public void AddRecordUserDefinedTableFindsTheDocumentAndStopsAtTheHiddenParameterNames()
    {
        // The service-order row with id 6701 is the document that the call for 6701 finds.
        Run("INSERT INTO LORVILIO_SERVICEORDER (SERVICEORDERID, COMPANYID) VALUES (6701, 0)");
        var ops = Db.Operations();
        var values = new List<UserKeyValue> { new UserKeyValue { FieldName = "NOTE", Value = "Acil" }, new UserKeyValue { FieldName = "QTY", Value = "2" } };
        // With the document found, the write of the field values fails on its parameter names,
        // with an unrecognized-token error.
        var stop = Assert.Throws<System.Exception>(() => ops.AddRecordUserDefinedTable("", "LORVILIO_SERVICEORDERDEF", values, 6701));
        Assert.Contains("unrecognized token", stop.Message);
        // No service-order row has id 6702, so a GeneralException fault is thrown before anything
        // is written.
        var fault = Assert.Throws<WebFaultException<GeneralException>>(() => ops.AddRecordUserDefinedTable("", "LORVILIO_SERVICEORDERDEF", values, 6702));
        Assert.Equal("SERVICEORDER kaydı bulunamadı", fault.Detail.Message);
    }

    // A request with another key than the licence serial is refused with the code's own fault.
    [Fact]
    public void AWrongApiKeyIsRefused()
    {
        // The key is checked before the query runs.
        var fault = Assert.Throws<WebFaultException<CurrentApikey>>(() => Db.Operations().GetJson("SELECT 1", "WRONGKEY", false));
        Assert.Equal(HttpStatusCode.NotFound, fault.StatusCode);
        // This group words the fault as "Mevcut Apikey" followed by the key given.
        Assert.Equal("Mevcut Apikey WRONGKEY", fault.Detail.Message);
    }
}
