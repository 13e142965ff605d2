using System.Collections;
using System.Data;
using System.Data.SqlClient;
using Xunit;

// The programs' SQL through their own library (GlbLibSrv) against the SQL Server stand-in.
public class SqlServerStandInTests
{
    [Fact]
    public void ServiceTableTextRunsAndParametersRoundTrip()
    {
        var lib = Db.Glb();
        // The service's start (ServiceTests, when it runs first) creates the same table.
        if (lib.TabloVarmi("stiConnections")) lib.RunCommand("DROP TABLE stiConnections", null);
        // EntegrasyonService's own CREATE TABLE text.
        lib.RunCommand(@"CREATE TABLE [dbo].[stiConnections](
	                [Id] [int] IDENTITY(1,1) NOT NULL,
	                [ConnectionName] [nvarchar](50) NULL,
	                [ConnectionString] [nvarchar](500) NULL
                ) ON [PRIMARY]", null);
        foreach (string name in new[] { "Default", "Yedek ş" })
        {
            var list = new ArrayList();
            lib.AddParams(list, "ConnectionName", name);
            lib.AddParams(list, "ConnectionString", "RGF0YQ==");
            lib.InsertTable("stiConnections", list);
        }
        DataTable table = lib.GetDataTable("SELECT * FROM stiConnections ORDER BY Id");
        Assert.Equal(2, table.Rows.Count);
        Assert.Equal(typeof(int), table.Columns["Id"].DataType);
        Assert.Equal(2, table.Rows[1]["Id"]);
        Assert.Equal("Yedek ş", table.Rows[1]["ConnectionName"]);
        Assert.Equal("RGF0YQ==", table.Rows[0]["ConnectionString"]);
    }

    [Fact]
    public void RolledBackInsertLeavesNothing()
    {
        var lib = Db.Glb();
        lib.RunCommand("CREATE TABLE TxProbe (Id int, Name nvarchar(20))", null);
        var list = new ArrayList();
        lib.AddParams(list, "Id", 1);
        lib.AddParams(list, "Name", "a");
        lib.BeginTransaction();
        lib.InsertTable("TxProbe", list);
        lib.RollBackTransaction();
        Assert.Equal(0, lib.GetDataTable("SELECT * FROM TxProbe").Rows.Count);
        lib.BeginTransaction();
        lib.InsertTable("TxProbe", list);
        lib.CommitTransaction();
        Assert.Equal(1, lib.GetDataTable("SELECT * FROM TxProbe").Rows.Count);
    }

    [Fact]
    public void BadStatementSurfacesAsSqlException()
    {
        var error = Assert.Throws<SqlException>(() => Db.Glb().GetScalarValue("SELECT Name FROM NoSuchTable"));
        Assert.Contains("no such table: NoSuchTable", error.Message);
    }
}
