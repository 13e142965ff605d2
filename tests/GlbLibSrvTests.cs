/*
 * GlbLibSrv's helpers are checked two ways: the pure ones (filter text, value converters,
 * parameter naming, password coding) on a bare instance, and the schema and table helpers against
 * the shared server via Db.Glb(). Each server test creates its own table and asserts on it, so it
 * relies on that table not existing beforehand.
 */
using System.Collections;
using System.Data.SqlClient;
using System.Linq;
using Xunit;

// GlbLibSrv's rules that Form1's jobs rest on and that need no server; Form1 holds it as
// `new GlbLibSrv()`.
public class GlbLibSrvTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets this object fresh;
    /// Companyid 7 and Cperiodid 3 are the values the filter assertions expect.
    /// </summary>
    readonly GlbLibSrv lib = new GlbLibSrv { Companyid = 7, Cperiodid = 3 };

    [Fact]
    public void CompanyFiltersFollowAWhereOrAnAnd()
    {
        // The leading space lets the text be appended straight after a WHERE or an AND.
        Assert.Equal(" COMPANY_ID = 7", lib.CompanyWhere());
        // The period part names alias A, so a query using this filter must alias its main table as
        // A; with 7 and 3 the result is " COMPANY_ID = 7 and A.Cperiodid = 3".
        Assert.Equal(" COMPANY_ID = 7 and A.Cperiodid = 3", lib.CompPeriodWhere());
    }

    [Fact]
    public void ConvertersFallBackInsteadOfThrowing()
    {
        // 2.6 gives 3, so the value is rounded rather than truncated, and text that is not a
        // number gives 0.
        Assert.Equal(3, lib.FieldToInt(2.6));
        Assert.Equal(0, lib.FieldToInt("x"));
        Assert.Equal(2.5, lib.FieldToFloat(2.5));
        Assert.Equal(0, lib.FieldToFloat(null));
        Assert.True(lib.FieldToBoolean(true));
        // The string "1" is not read as true; only the boolean true passes here.
        Assert.False(lib.FieldToBoolean("1"));
        Assert.False(lib.FieldToBoolean(null));
    }

    [Fact]
    public void AddParamsPrefixesAtOnce()
    {
        ArrayList list = new ArrayList();
        // A bare name gets "@" added, while a name that already starts with "@" keeps a single
        // one.
        lib.AddParams(list, "ID_USUARIO", 5);
        lib.AddParams(list, "@AUTHORIZATIONS", "{}");
        Assert.Equal("@ID_USUARIO", ((SqlParameter)list[0]).ParameterName);
        Assert.Equal("@AUTHORIZATIONS", ((SqlParameter)list[1]).ParameterName);
    }

    [Fact]
    public void GetSifreShiftsAndShiftsBack()
    {
        // Coding with mode "" changes the text, mode "geri" restores it, and an empty string stays
        // empty.
        string coded = lib.GetSifre("pa55", "");
        Assert.NotEqual("pa55", coded);
        Assert.Equal("pa55", lib.GetSifre(coded, "geri"));
        Assert.Equal("", lib.GetSifre("", ""));
    }

    [Fact]
    public void TabloVarmiAndAddColumnOnTheServer()
    {
        var db = Db.Glb();
        Assert.False(db.TabloVarmi("UserOptions"));
        db.RunCommand("CREATE TABLE UserOptions (ID_USUARIO int)", null);
        Assert.True(db.TabloVarmi("UserOptions"));
        db.AddColumn("UserOptions", "AUTHORIZATIONS", "nvarchar(max)");
        // The second call with the same column must neither throw nor add a duplicate, so the
        // table ends with exactly two columns.
        db.AddColumn("UserOptions", "AUTHORIZATIONS", "nvarchar(max)");
        Assert.Equal(2, db.GetDataTable("SELECT * FROM UserOptions").Columns.Count);
    }

    // A table's defaults follow its own columns: an unset number gets 0, a set value stays, and a
    // parameter list gets the missing columns only.
    [Fact]
    public void DefaultsFollowTheTablesOwnColumns()
    {
        var db = Db.Glb();
        db.RunCommand("CREATE TABLE UserDefaults (ID_USUARIO int, QTD int, NOME nvarchar(20))", null);
        var row = db.GetDataTable("SELECT * FROM UserDefaults").NewRow();
        row["ID_USUARIO"] = 5;
        db.DataRowVarSayilanDegerAt(row, "UserDefaults");
        // ID_USUARIO keeps its 5 while the unset int QTD becomes 0.
        Assert.Equal(new object[] { 5, 0 }, new[] { row["ID_USUARIO"], row["QTD"] });
        var list = new ArrayList();
        db.AddParams(list, "ID_USUARIO", 5);
        db.ParamVarsayilanDegerAt(list, "UserDefaults");
        // The existing @ID_USUARIO is not repeated, and the missing columns are appended in the
        // table's column order.
        Assert.Equal(new[] { "@ID_USUARIO", "@QTD", "@NOME" }, list.Cast<SqlParameter>().Select(p => p.ParameterName));
    }

    [Fact]
    public void UpdateTableChangesTheRowsOfItsWhere()
    {
        var db = Db.Glb();
        db.RunCommand("CREATE TABLE UserMenus (ID_USUARIO int, NOME_MENU_P nvarchar(50))", null);
        for (int id = 1; id <= 2; id++)
        {
            var row = new ArrayList();
            db.AddParams(row, "ID_USUARIO", id);
            db.AddParams(row, "NOME_MENU_P", "old");
            db.InsertTable("UserMenus", row);
        }
        var set = new ArrayList();
        db.AddParams(set, "NOME_MENU_P", "new");
        // The condition is passed without the WHERE keyword; only row 2 matches, so row 1 keeps
        // "old".
        db.UpdateTable("UserMenus", set, "ID_USUARIO = 2");
        // The ORDER BY puts id 1 at Rows[0] and id 2 at Rows[1] for the two asserts.
        var table = db.GetDataTable("SELECT NOME_MENU_P FROM UserMenus ORDER BY ID_USUARIO");
        Assert.Equal("old", table.Rows[0][0]);
        Assert.Equal("new", table.Rows[1][0]);
    }
}
