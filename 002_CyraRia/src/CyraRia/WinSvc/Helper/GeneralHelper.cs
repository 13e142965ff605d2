namespace CyraRia.WinSvc.Helper
{
    using System.Diagnostics;

    public static class GeneralHelper
    {
        /// <summary>
        /// Shows an operation's error. The service has no window, so it goes to the trace listeners.
        /// </summary>
        public static void ErrorExceptionShow(string message)
        {
            Trace.TraceError(message);
        }
    }
}
