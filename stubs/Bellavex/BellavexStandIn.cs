// Stand-in for the Bellavex web service (http://api.bellavex.net/), which can't be had here: a SOAP 1.1
// server (rpc/encoded, as 002's client CyraRia/WinSvc/bellavexapi/BellavexApi.cs speaks it) over HTTP
// on 127.0.0.1, hosted in-process by the tests or run on its own by Program.cs. It answers the two
// operations that the client is called for, from the stock cards that its caller adds:
//   getStock(barcode, auth_code): result 1 and the card of that barcode (name, unit, buy_ratio,
//     sell_ratio, group_code, spec_code, buy_price, sell_price); result 0 and no values for a barcode
//     it does not hold.
//   activateAddon(...): a licence activation, always refused (result 0).
// Any other operation gets a SOAP fault. Each request's operation and values are kept in Requests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

public sealed class BellavexStandIn : IDisposable
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
    static readonly XNamespace Api = "http://api.bellavex.net/";
    static readonly string[] StockFields = { "name", "unit", "buy_ratio", "sell_ratio", "group_code", "spec_code", "buy_price", "sell_price" };

    readonly HttpListener listener = new HttpListener();
    readonly Dictionary<string, string[]> stocks = new Dictionary<string, string[]>();
    readonly Thread thread;

    public string Url { get; }

    // The operation and the values of every request, in order.
    public List<KeyValuePair<string, Dictionary<string, string>>> Requests { get; } = new List<KeyValuePair<string, Dictionary<string, string>>>();

    // On the given port, or on a free one.
    public BellavexStandIn(int port = 0)
    {
        if (port == 0)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        Url = "http://127.0.0.1:" + port + "/v2/index.php";
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        thread = new Thread(Serve) { IsBackground = true };
        thread.Start();
    }

    public void AddStock(string barcode, string name, string unit, string buyRatio, string sellRatio, string groupCode, string specCode, string buyPrice, string sellPrice)
    {
        lock (stocks) stocks[barcode] = new[] { name, unit, buyRatio, sellRatio, groupCode, specCode, buyPrice, sellPrice };
    }

    void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            string answer;
            try { answer = Answer(XDocument.Load(context.Request.InputStream)); context.Response.StatusCode = 200; }
            catch (Exception ex) { answer = Fault(ex.Message); context.Response.StatusCode = 500; }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    string Answer(XDocument request)
    {
        XElement body = request.Root.Element(Soap + "Body");
        XElement call = body.Elements().First();
        // rpc/encoded values stand inline or, by href="#id", in another element of the body.
        var values = call.Elements().ToDictionary(e => e.Name.LocalName, e =>
        {
            string href = (string)e.Attribute("href");
            return href == null ? e.Value : body.Elements().First(m => (string)m.Attribute("id") == href.Substring(1)).Value;
        });
        lock (Requests) Requests.Add(new KeyValuePair<string, Dictionary<string, string>>(call.Name.LocalName, values));

        var response = new XElement(Api + call.Name.LocalName + "Response", new XAttribute(XNamespace.Xmlns + "tns", Api.NamespaceName));
        switch (call.Name.LocalName)
        {
            case "getStock":
                string[] card;
                lock (stocks) stocks.TryGetValue(values["barcode"], out card);
                response.Add(Value("result", card == null ? "0" : "1", "integer"));
                for (int i = 0; i < StockFields.Length; i++) response.Add(Value(StockFields[i], card == null ? "" : card[i], "string"));
                break;
            case "activateAddon":
                response.Add(Value("result", "0", "integer"));
                break;
            default:
                throw new InvalidOperationException("Bellavex stand-in: no operation " + call.Name.LocalName);
        }
        return Envelope(new XElement(Soap + "Body", new XAttribute(Soap + "encodingStyle", "http://schemas.xmlsoap.org/soap/encoding/"), response));
    }

    static XElement Value(string name, string value, string type)
    {
        return new XElement(name, new XAttribute(Xsi + "type", "xsd:" + type), value);
    }

    static string Fault(string message)
    {
        return Envelope(new XElement(Soap + "Body", new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", message))));
    }

    static string Envelope(XElement body)
    {
        var envelope = new XElement(Soap + "Envelope",
            new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
            new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
            new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
            body);
        return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
    }

    public void Dispose()
    {
        listener.Close();
    }
}
