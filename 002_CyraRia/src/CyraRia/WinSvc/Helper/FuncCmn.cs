using System;

namespace CyraRia.WinSvc.Helper
{
    public static class FuncCmn
    {
        // A field's text, "" for NULL.
        public static string NZStr(object value)
        {
            // Both null and DBNull.Value give "", so a caller cannot tell them apart from empty
            // text.
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
