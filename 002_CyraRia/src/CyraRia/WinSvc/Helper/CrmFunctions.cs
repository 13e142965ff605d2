using System;
using System.Data;

namespace CyraRia.WinSvc.Helper
{
    /// <summary>
    /// Checks and error logging of the stock and account information operations.
    /// </summary>
    public static class CrmFunctions
    {
        // A table that came back and holds rows.
        public static bool IsTableOk(DataTable table)
        {
            return table != null && table.Rows.Count > 0;
        }

        public static void AddErrorLog(LorvilioLibSrv lib, string message, Exception ex)
        {
            lib.ExceptionLog(ex, false, message);
        }
    }
}
