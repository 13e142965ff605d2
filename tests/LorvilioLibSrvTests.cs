/*
 * Tests LorvilioLibSrv built through the Db helpers. Some tests run against the shared test
 * server: connecting, table and row checks, parameter writes and numbering. The rest check the
 * library's pure helpers without a connection: the password round trip, the fixed-field shift and
 * the value converters with their fallbacks.
 */
using System;
using System.Data;
using CyraRia.WinSvc;
using Xunit;

// LorvilioLibSrv's rules that the operations rest on, built as the service hosts build it.
public class LorvilioLibSrvTests
{
    [Fact]
    public void ConnectdbOpensTheServerOfTheSettings()
    {
        var lib = Db.Lorvilio();
        // AppName and Deviceid come from the hidden strings, so they hold the decoder's markers.
        Assert.Equal("Data Source=" + Db.Server + ";Initial Catalog=Lorvilio;Persist Security Info=True;User ID=sa;Password=x;Application Name=hidden:100268;Workstation ID=hidden:66408", lib.strcon);
        lib.MirroraGec = true;
        lib.MirrorServer = "localhost," + Db.Server.Split(',')[1];
        Assert.True(lib.Connectdb());
        Assert.StartsWith("Data Source=" + lib.MirrorServer + ";", lib.strcon);
    }

    [Fact]
    public void TableAndRowChecksOnTheServer()
    {
        var lib = Db.Lorvilio();
        // The server must not already hold librarytest_rows, because the test creates that table
        // and never drops it.
        Assert.False(lib.TabloVarmi("librarytest_rows"));
        lib.RunCommand("CREATE TABLE librarytest_rows (id int, notes nvarchar(50))", null);
        Assert.True(lib.TabloVarmi("librarytest_rows"));
        // A query with no rows counts as having no record; after one insert it counts as having
        // one.
        Assert.False(lib.KayitVarmi(lib.GetDataTable("SELECT * FROM librarytest_rows")));
        lib.RunCommand("INSERT INTO librarytest_rows (id, notes) VALUES (4, 'a')", null);
        Assert.True(lib.KayitVarmi(lib.GetDataTable("SELECT * FROM librarytest_rows")));
    }

    // AddParams names each parameter with a hidden prefix, so every write built from a parameter
    // list stops at the marker; numbering reads its MAX through StrToInt, whose format is hidden.
    [Fact]
    public void ParameterListsAndNumberingStopAtTheHiddenStrings()
    {
        var lib = Db.Lorvilio();
        lib.RunCommand("CREATE TABLE librarytest_numbers (id int, name nvarchar(50))", null);
        lib.RunCommand("INSERT INTO librarytest_numbers (id, name) VALUES (7, 'a')", null);
        var list = new System.Collections.ArrayList();
        lib.AddParams(list, "@name", "b");
        var error = Assert.Throws<Exception>(() => lib.InsertTable("librarytest_numbers", list));
        Assert.Contains("unrecognized token: \":\"", error.Message);
        Assert.Equal(1, lib.GetTableMaxValue("librarytest_numbers", "id", ""));
    }

    [Fact]
    public void GetSifreRestoresThePasswordTheHostsStore()
    {
        // "E" encodes and "" restores, so a stored password must read back unchanged; an empty
        // password stays empty either way.
        string stored = LorvilioLibSrv.GetSifre("sa-Pass1", "E");
        Assert.NotEqual("sa-Pass1", stored);
        Assert.Equal("sa-Pass1", LorvilioLibSrv.GetSifre(stored, ""));
        Assert.Equal("", LorvilioLibSrv.GetSifre("", "E"));
    }

    [Fact]
    public void GetHexValueShiftsBackAFixedField()
    {
        // Position 3 is 1-based, so the field is "abcd". Each character is moved back by 48, so
        // 'a' (97) becomes '1' (49).
        Assert.Equal("1234", new LorvilioLibSrv().GetHexValue("xxabcdxx", 3, 4, 48));
    }

    [Fact]
    public void ConvertersOnRequestAndRowValues()
    {
        var lib = new LorvilioLibSrv();
        // FieldToDateTime gives today for null but 1900-01-01 for DBNull or text it can't parse.
        Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 0), lib.FieldToDateTime("2024-03-05 10:20"));
        Assert.Equal(new DateTime(1900, 1, 1), lib.FieldToDateTime(DBNull.Value));
        Assert.Equal(new DateTime(1900, 1, 1), lib.FieldToDateTime("not a date"));
        Assert.Equal(DateTime.Today, lib.FieldToDateTime(null));
        Assert.Equal(12, lib.FieldToInt(12));
        Assert.Equal(0, lib.FieldToInt(DBNull.Value));
        // A decimal string is not rounded; it gives 0.
        Assert.Equal(0, lib.FieldToInt("12.5"));
        Assert.Equal(2.5, lib.FieldToFloat(2.5));
        Assert.Equal(0, lib.FieldToFloat("x"));
        // Only "1" reads as true; "True" does not.
        Assert.True(lib.FieldToBoolean("1"));
        Assert.False(lib.FieldToBoolean("True"));
        Assert.False(lib.FieldToBoolean(DBNull.Value));
        // ObjectToInt tells null (0) apart from text it can't parse (-1).
        Assert.Equal(0, lib.ObjectToInt(null));
        Assert.Equal(-1, lib.ObjectToInt("x"));
    }

    [Fact]
    public void KayitVarmiNeedsARow()
    {
        var lib = new LorvilioLibSrv();
        var table = new DataTable();
        table.Columns.Add("Id", typeof(int));
        // Both null and a table with columns but no rows count as having no record.
        Assert.False(lib.KayitVarmi(null));
        Assert.False(lib.KayitVarmi(table));
        table.Rows.Add(1);
        Assert.True(lib.KayitVarmi(table));
    }
}
