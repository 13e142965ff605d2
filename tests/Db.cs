using System;
using System.IO;
using CyraRia.WinSvc;
using Xunit;

// The tests share one SQL Server stand-in (stubs/SqlServer), started by tests/run.sh, which names it
// in TEST_SQL_SERVER ("127.0.0.1,port"); they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Db
{
    public static readonly string Server = Environment.GetEnvironmentVariable("TEST_SQL_SERVER") ?? "127.0.0.1,1433";

    // As Form1 holds it once GetSystemIni has filled the settings; a period is set, so Connectdb
    // does not look it up.
    public static GlbLibSrv Glb()
    {
        var lib = new GlbLibSrv { ServerName = Server, DatabaseName = "Lorvilio", Sqluser = "sa", Sqlpass = "x", Cperiodid = 1, ProgramPath = Path.GetTempPath() };
        Assert.True(lib.Connectdb(), lib.ConHata);
        return lib;
    }

    // As the service hosts set it up.
    public static LorvilioLibSrv Lorvilio()
    {
        var lib = new LorvilioLibSrv { ServerName = Server, DatabaseName = "Lorvilio", Sqluser = "sa", Sqlpass = "x" };
        Assert.True(lib.Connectdb(), lib.ConHata);
        return lib;
    }

    // The operations as the service host creates them (LorvilioWebService), over the settings that
    // EntegrasyonService read, with no licence serial (ProgramSeriNo ""), as the service starts without a
    // licence file.
    public static LorvilioWebService Operations()
    {
        var service = typeof(LorvilioWebService).Assembly.GetType("CyraRia.WinSvc.EntegrasyonService");
        service.GetField("ServerName").SetValue(null, Server);
        service.GetField("DatabaseName").SetValue(null, "Lorvilio");
        service.GetField("SqlUser").SetValue(null, "sa");
        service.GetField("SqlPass").SetValue(null, "x");
        return new LorvilioWebService();
    }
}
