using System;
using System.Linq;
using System.ServiceProcess;
using System.Threading;

namespace CyraRia.WinSvc
{
    internal static class Program
    {
        /// <summary>
        /// Started by the service manager, EntegrasyonService runs as a service. Started from a
        /// console (or with --console: Mono reports no interactive session) it runs in this process
        /// through StartFromDebugger, prints the address it serves and stays up until Ctrl+C.
        /// </summary>
        private static void Main(string[] args)
        {
            EntegrasyonService service = new EntegrasyonService();
            if (!Environment.UserInteractive && !args.Contains("--console"))
            {
                ServiceBase.Run(service);
                return;
            }
            service.StartFromDebugger(args);
            Console.WriteLine("listening on " + service.serviceHost.BaseAddresses[0].AbsoluteUri);
            ManualResetEvent stopped = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stopped.Set(); };
            stopped.WaitOne();
            service.Stop();
        }
    }
}
