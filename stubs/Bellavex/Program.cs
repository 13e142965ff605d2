// Runs the Bellavex stand-in (BellavexStandIn.cs) on its own, for the service started by the README:
//   BellavexStandIn.exe [--port N] [cards.tsv]
// --port: the port on 127.0.0.1 (default 8734, where 002's App.config points the client); cards.tsv: the
// stock cards it answers getStock from, one per line, tab-separated: barcode, name, unit, buy_ratio,
// sell_ratio, group_code, spec_code, buy_price, sell_price. Prints its address; stops on Ctrl+C.
using System;
using System.IO;
using System.Threading;

static class Program
{
    static void Main(string[] args)
    {
        int port = 8734;
        string cards = null;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
            else cards = args[i];
        }
        using (var bellavex = new BellavexStandIn(port))
        {
            if (cards != null)
            {
                foreach (string line in File.ReadAllLines(cards))
                {
                    string[] f = line.Split('\t');
                    if (f.Length == 9) bellavex.AddStock(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8]);
                }
            }
            Console.WriteLine("listening on " + bellavex.Url);
            var stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
        }
    }
}
