using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

// The service as the README starts it (CyraRia.WinSvc.exe --console under Mono, MONO_IOMAP=all), from a
// copy of its build whose config points at the SQL Server stand-in and a free port, called over HTTP.
public sealed class ServiceProcess : IDisposable
{
    readonly System.Diagnostics.Process process;
    public readonly string Folder = Path.Combine(Path.GetTempPath(), "cyraria-" + Guid.NewGuid().ToString("N"));
    public readonly string Address;

    public ServiceProcess()
    {
        string build = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../002_CyraRia/bin/Release/net48"));
        Directory.CreateDirectory(Folder);
        foreach (string file in Directory.GetFiles(build))
            File.Copy(file, Path.Combine(Folder, Path.GetFileName(file)));
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        string configPath = Path.Combine(Folder, "CyraRia.WinSvc.exe.config");
        var config = XDocument.Load(configPath);
        config.Descendants("add").Single(e => (string)e.Attribute("key") == "LorvilioSqlServer").SetAttributeValue("value", Db.Server);
        foreach (var address in config.Descendants("add").Where(e => e.Attribute("baseAddress") != null))
            address.SetAttributeValue("baseAddress", ((string)address.Attribute("baseAddress")).Replace(":8733/", ":" + port + "/"));
        config.Save(configPath);

        var start = new ProcessStartInfo("mono", "CyraRia.WinSvc.exe --console") { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        process = System.Diagnostics.Process.Start(start);
        string line;
        while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("listening on "))
        {
        }
        Assert.NotNull(line);
        Address = line.Substring("listening on ".Length);
    }

    // The status code and body of a request to the service.
    public Tuple<HttpStatusCode, string> Send(string path, string json = null, string header = null, string contentType = "application/json")
    {
        var request = (HttpWebRequest)WebRequest.Create(Address + path);
        if (header != null)
            request.Headers.Add(header);
        if (json != null)
        {
            request.Method = "POST";
            request.ContentType = contentType;
            byte[] body = Encoding.UTF8.GetBytes(json);
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
        }
        HttpWebResponse response;
        try { response = (HttpWebResponse)request.GetResponse(); }
        catch (WebException e) when (e.Response != null) { response = (HttpWebResponse)e.Response; }
        using (response)
        using (var reader = new StreamReader(response.GetResponseStream()))
            return Tuple.Create(response.StatusCode, reader.ReadToEnd());
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
        Directory.Delete(Folder, true);
    }
}

public class ServiceTests : IClassFixture<ServiceProcess>
{
    readonly ServiceProcess service;

    public ServiceTests(ServiceProcess service)
    {
        this.service = service;
    }

    // Without a licence file the service starts anyway and says so; its start line names the address.
    [Fact]
    public void TheServiceStartsWithoutALicenceAndRecordsItsAddress()
    {
        string info = File.ReadAllText(Path.Combine(service.Folder, "ServiceInfo.txt"));
        Assert.Contains("Lisans Dosyası Bulunamadı", info);
        Assert.Contains("CyraRia Servisi " + service.Address + " adresi üzerinden hizmete başladı", info);
    }

    // A wrapped body of several parameters is read whole (ChekKart's card type, code and company).
    [Fact]
    public void ChekKartReadsEveryParameterOfTheBody()
    {
        Db.Lorvilio().RunCommand("INSERT INTO FKartlar (Tipi, FirmaId, Kodu) VALUES ('ACT', 1301, 'HTTP1')", null);
        Assert.Equal(Tuple.Create(HttpStatusCode.OK, "true"), service.Send("ChekKart", "{\"CardTipi\":1,\"NO\":\"HTTP1\",\"SirketId\":1301}"));
        Assert.Equal(Tuple.Create(HttpStatusCode.OK, "false"), service.Send("ChekKart", "{\"CardTipi\":0,\"NO\":\"HTTP1\",\"SirketId\":1301}"));
    }

    // AddActEvent takes its list of two events and answers the code's fault where its insert stops at
    // the hidden parameter names; a body the contract can't read is a bad request.
    [Fact]
    public void AddActEventAnswersItsFaultAsJson()
    {
        var answer = service.Send("AddActEvent", "{\"newActEventModel\":[{\"ApiKey\":\"\",\"actid\":1302,\"companyid\":1302},{\"ApiKey\":\"\",\"actid\":1302,\"companyid\":1302}]}");
        Assert.Equal(HttpStatusCode.NotFound, answer.Item1);
        Assert.Contains("unrecognized token", (string)JObject.Parse(answer.Item2)["Message"]);
        Assert.Equal(0, Db.Lorvilio().GetDataTable("SELECT * FROM lorvilio_empactevents WHERE companyid = 1302").Rows.Count);
        Assert.Equal(HttpStatusCode.BadRequest, service.Send("AddActEvent", "{\"newActEventModel\":[{\"companyid\":1302}]}").Item1);
    }

    // A wrong API key gets the code's fault with its status and message; a clone's promotion code
    // without a licence gets the inspector's refusal.
    [Fact]
    public void RefusalsAnswerTheCodesStatusAndMessage()
    {
        Assert.Equal(Tuple.Create(HttpStatusCode.NotFound, "{\"Message\":\"Api anahtarı uygun değil: WRONG\"}"),
            service.Send("GetStockInfo", "{\"companyid\":\"1\",\"stockid\":\"1\",\"ApiKey\":\"WRONG\",\"buypriceview\":false,\"ActId\":0}"));
        Assert.Equal(Tuple.Create(HttpStatusCode.InternalServerError, "\"Clone Lisansızdır! Promokod:\""),
            service.Send("GetJson", "{\"Query\":\"SELECT 1 AS A\",\"ApiKey\":\"\",\"ReturnShema\":false}", "Promokod: P1"));
    }

    // stiConnect reads the raw request itself: the report designer's command, its JSON in Base64.
    [Fact]
    public void StiConnectAnswersTheDesignersConnectCommand()
    {
        string command = "{\"query\":\"Connect\",\"commandJson\":\"{\\\"command\\\":\\\"TestConnection\\\"}\"}";
        var answer = service.Send("stiConnect", "<base64Binary xmlns=\"http://schemas.microsoft.com/2003/10/Serialization/\">" + Convert.ToBase64String(Encoding.UTF8.GetBytes(command)) + "</base64Binary>", null, "application/xml");
        var result = JObject.Parse(answer.Item2);
        Assert.True((bool)result["Success"]);
        Assert.Equal("TestConnection", (string)result["command"]["command"]);
    }

    // The API description lists the contract's operations with their tags and parameters, not the
    // hidden ones.
    [Fact]
    public void TheDescriptionListsTheContractsOperations()
    {
        var answer = service.Send("docs/swagger.json");
        Assert.Equal(HttpStatusCode.OK, answer.Item1);
        var paths = JObject.Parse(answer.Item2)["paths"];
        Assert.Equal("Kart Kontrol", (string)paths["/ChekKart"]["post"]["tags"][0]);
        Assert.Equal(new[] { "CardTipi", "NO", "SirketId" }, ((JObject)paths["/ChekKart"]["post"]["parameters"][0]["schema"]["properties"]).Properties().Select(p => p.Name));
        Assert.Null(paths["/activateAddon"]);
    }
}
