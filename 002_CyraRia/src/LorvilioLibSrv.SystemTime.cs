/*
 * Declares a value type nested in the service class, with eight 16-bit fields laid out in the same
 * order as the Win32 SYSTEMTIME structure.
 */
using System.Data.SqlClient;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using CyraRia.WinSvc.Helper;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{
    /// <summary>
    /// C# structs default to sequential layout, so these fields stay in declaration order, one
    /// short each, sixteen bytes in all.
    /// </summary>
    public struct SYSTEMTIME
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }
}
