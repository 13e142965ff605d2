using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// The service's log over log4net: Setup sends every logger (LorvilioLibSrv.WriteLog's too) to
    /// Logs/name.log beside the program ("Lorvilio.log" for an empty name), rolled over at 25 MB.
    /// </summary>
    public static class LorvilioLogger
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(LorvilioLogger));

        public static void Setup(string name)
        {
            PatternLayout layout = new PatternLayout("%date %-5level %logger - %message%newline");
            RollingFileAppender appender = new RollingFileAppender();
            appender.File = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", (name == "" ? "Lorvilio" : name) + ".log");
            appender.MaximumFileSize = "25MB";
            appender.Layout = layout;
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(appender);
        }

        public static void Info(object message)
        {
            log.Info(message);
        }
    }
}
