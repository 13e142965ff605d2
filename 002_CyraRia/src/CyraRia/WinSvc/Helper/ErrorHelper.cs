namespace CyraRia.WinSvc.Helper
{
    /// <summary>
    /// Keeps the text of the last error that an operation met (GetJson, GetJsonCompressed).
    /// </summary>
    public static class ErrorHelper
    {
        public static string Message { get; private set; }

        public static void Set(string message)
        {
            Message = message;
        }
    }
}
