/*
 * Sets up and runs a Windows service that prepares a SQL database and then hosts a WCF web service
 * and a Swagger endpoint. The constructor reads connection, folder and numeric settings into
 * static fields and handles the stored SQL password. It then uses LorvilioLibSrv to create any
 * missing tables and to write the Base64 connection text into the database. OnStart depends on the
 * constructor's LicenseFolder and logFilePath: it reads the license file, sets the TdsLic flags
 * and opens the hosts, while OnStop closes the main host. The many small static methods at the end
 * each cast object arguments and make one framework or library call.
 */
using CaldaNia.NFCReaderService;
using SwaggerWcf;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Text;
using System.ServiceProcess;
using System.ComponentModel;
using System.Globalization;

namespace CyraRia.WinSvc
{
    internal partial class WindowsService : ServiceBase
    {
        /// <summary>
        /// Holds the open ServiceHost from the end of OnStart until OnStop; null means no host is
        /// open, so there is nothing to close.
        /// </summary>
        public object serviceHost;
        /// <summary>
        /// Set at the end of the constructor to a fixed file name under WorkFolder.
        /// </summary>
        public static object WorkFilePath1;
        public static object WorkFilePath2;
        /// <summary>
        /// The four connection settings are read as text in the constructor and copied into
        /// LorvilioLibSrv instances before any database call.
        /// </summary>
        public static object ServerName;
        public static object DatabaseName;
        public static object SqlUser;
        public static object SqlPassword;
        /// <summary>
        /// Either the configured folder or, when that setting is empty, the AppDomain base
        /// directory; logFilePath and both work file paths are built from it.
        /// </summary>
        public static object WorkFolder;
        /// <summary>
        /// Folder that OnStart searches for the license file; it comes from a setting whose default
        /// is the empty string.
        /// </summary>
        public static object LicenseFolder;
        /// <summary>
        /// Parsed with Convert.ToInt32, so a non-numeric setting throws during construction and
        /// stops it.
        /// </summary>
        public static int NumericSetting1;
        public static int NumericSetting2;
        public static int NumericSetting3;
        /// <summary>
        /// Empty until OnStart reads a license file, then holds a value taken from the file's first
        /// line.
        /// </summary>
        public static object InstallNo;
        /// <summary>
        /// After OnStart it holds the expiry moment as milliseconds since the Unix epoch, written
        /// as text.
        /// </summary>
        public static object OnlineNo;
        /// <summary>
        /// Instance field built from WorkFolder in the constructor; Log appends to this path.
        /// </summary>
        public object logFilePath;
        public static object Reserved1;
        public static object Reserved2;
        public static object Reserved3;
        public static object Reserved4;
        public static object Reserved5;
        public static object Reserved6;
        public static object Reserved7;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private object components;

        /// <summary>
        /// Runs all database preparation at construction time, so the tables and the connection
        /// record are in place before OnStart runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WindowsService()
        {
            bool passwordEncrypted;
            LorvilioLibSrv lib;
            string connectionInfo;
            string password;
            int index;
            string tableScript1; string tableScript2; string tableScript3; string tableScript4; string tableScript5;

            // Also called by the static constructor before this constructor runs.
            InitializeRuntime();
            logFilePath = "";
            StartupHook(this);
            // InitializeComponent sets ServiceName again right after this, so its value is the one
            // that remains.
            SetServiceName(this, GetString(100998));
            InitializeComponent();
            // The same text is passed as the default for all four connection settings.
            ServerName = GetSetting(GetString(101046), GetString(3404));
            DatabaseName = GetSetting(GetString(101076), GetString(3404));
            SqlUser = GetSetting(GetString(101104), GetString(3404));
            SqlPassword = GetSetting(GetString(101130), GetString(3404));
            NumericSetting1 = ToInt32(GetSetting(GetString(23662),
            GetString(41842)));
            NumericSetting2 = ToInt32(GetSetting(GetString(101156),
            GetString(41842)));
            LicenseFolder = GetSetting(GetString(101174), "");
            // Its default is the empty string, which Convert.ToInt32 rejects, so this setting has
            // to hold a number.
            NumericSetting3 = ToInt32(GetSetting(GetString(101206),
            ""));
            // An empty or missing folder setting falls back to the AppDomain base directory.
            if (IsNullOrEmpty(GetSetting(GetString(101226), "")))
            {
                WorkFolder = GetBaseDirectory(GetCurrentDomain());
            }
            else
            {
                WorkFolder = GetSetting(GetString(101226), "");
            }

            // string.Concat adds no separator, so WorkFolder has to end with one or the appended
            // text has to start with one.
            logFilePath = Concat(WorkFolder, GetString(101252));

            // The flag ends true only when the low byte of every character is above 128; the loop
            // stops at the first character at or below 128, and an empty password leaves it false.
            passwordEncrypted = false;
            password = (string)SqlPassword;
            // For example, with "ab" the first character is below 128, so the flag stays false and
            // the loop ends after one pass.
            for (index = 0; index < GetLength(password); index++)
            {
                if ((byte)CharAt(password, index) <= 128)
                {
                    passwordEncrypted = false;
                    break;
                }

                passwordEncrypted = true;
            }

            // When not flagged, GetPassword's result is saved to the app config under the password
            // key, and SqlPassword keeps its original text for this run.
            if (!passwordEncrypted)
            {
                SetAppConfigValue(GetString(101130), GetPassword(SqlPassword, GetString(89608)));
            }
            else
            {
                // When flagged, the value is passed through GetPassword with an empty key and
                // replaces SqlPassword for the rest of the run.
                SqlPassword = GetPassword(SqlPassword, "");
            }

            // A separate LorvilioLibSrv instance is used here; OnStart creates its own.
            lib = new LorvilioLibSrv();
            lib.ServerName = (string)ServerName;
            lib.DatabaseName = (string)DatabaseName;
            lib.Sqluser = (string)SqlUser;
            lib.Sqlpass = (string)SqlPassword;
            // Joins fixed labels with the server, database, user and password; String.Concat
            // treats any null entry as empty text.
            connectionInfo = (string)ConcatAll(new string[] { (string)GetString(101288)
                , (string)ServerName, (string)GetString(101368), (string)DatabaseName , (
                string)GetString(101406), (string)SqlUser, (string)GetString
                (101430), (string)SqlPassword });
            // UTF-8 bytes turned into Base64, so the text can be placed between the two fixed
            // command parts without any further quoting.
            connectionInfo = (string)ToBase64(GetBytes(GetUtf8Encoding(), connectionInfo));
            // A failure at any step skips the remaining steps in this block, and construction then
            // continues and sets the work file paths.
            try
            {
                // Three cases for the first table: missing, it is created and then given the
                // connection text; present but the query returns no rows, only the connection
                // command runs; present with rows, the connection text is wrapped in a different
                // pair of fixed strings.
                if (!TableExists(lib, GetString(101454)))
                {
                    tableScript1 = (string)GetString(101486);
                    RunCommand(lib, tableScript1, null);
                    RunCommand(lib, Concat3(GetString(101960),
                    connectionInfo, GetString(87100)), null);
                }
                else if (!HasRecords(lib, GetDataTable(lib, GetString(102120))))
                {
                    RunCommand(lib, Concat3(GetString(101960),
                    connectionInfo, GetString(87100)), null);
                }
                else
                {
                    RunCommand(lib, Concat3(GetString(102202),
                    connectionInfo, GetString(102344)), null);
                }

                // Each remaining table is created, and given any follow-up commands, only if
                // TableExists reports it missing; existing tables are left as they are.
                if (!TableExists(lib, GetString(102372)))
                {
                    tableScript2 = (string)GetString(102414);
                    RunCommand(lib, tableScript2, null);
                    RunCommand(lib, GetString(103842), null);
                    RunCommand(lib, GetString(104092), null);
                }

                if (!TableExists(lib, GetString(104244)))
                {
                    tableScript3 = (string)GetString(104278);
                    RunCommand(lib, tableScript3, null);
                    RunCommand(lib, GetString(105714), null);
                    RunCommand(lib, GetString(105924), null);
                }

                if (!TableExists(lib, GetString(106068)))
                {
                    tableScript4 = (string)GetString(106102);
                    RunCommand(lib, tableScript4, null);
                }

                if (!TableExists(lib, GetString(107294)))
                {
                    tableScript5 = (string)GetString(107324);
                    RunCommand(lib, tableScript5, null);
                    RunCommand(lib, GetString(109392), null);
                    RunCommand(lib, GetString(109532), null);
                }
            }
            catch (Exception ex)
            {
            }

            // Both paths are set even when the database steps above failed.
            WorkFilePath1 = Concat(WorkFolder, GetString(109754));
            WorkFilePath2 = Concat(WorkFolder, GetString(109772));
            return;
        }

        /// <summary>
        /// Public entry point that runs the same startup as the protected OnStart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Start(string[] args)
        {
            RunOnStart(this, args);
            return;
        }

        /// <summary>
        /// Reads the license state into TdsLic, then replaces any open main host with a new one and
        /// opens the Swagger host.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnStart(string[] args)
        {
            LorvilioLibSrv lib;
            bool licensed;
            StreamReader reader;
            string firstLine;
            string[] dateParts;
            ServiceHost host;
            Version version;
            DateTime expiryDate;
            TimeSpan sinceEpoch;
            double expiryMilliseconds;
            string line;
            IEnumerator<ServiceEndpoint> endpoints;

            lib = new LorvilioLibSrv();
            Log((string)GetString(109790));
            // Runs before the license check, so the logger is set up whether or not the license
            // file exists.
            SetupLogger("");
            licensed = false;
            if (FileExists(Concat(LicenseFolder, GetString(109808))))
            {
                // Sets the culture on this thread before any parsing, so FieldToDateTime and the
                // double-to-text conversion below both use it.
                SetCurrentCulture(GetCurrentThread(), new CultureInfo((string)GetString(109896)));
                reader = new StreamReader((string)Concat(LicenseFolder, GetString(
                109808)), (Encoding)GetDefaultEncoding());
                // The first line carries the install and date fields; every later line is checked
                // for feature codes.
                firstLine = (string)ReadLine(reader);
                // Both values are taken from the first line with fixed arguments to GetHexValue
                // (70, 10, 96 here, and 102, 10, 97 for the next one).
                InstallNo = GetHexValue(lib, firstLine, 70, 10, 96);
                OnlineNo = GetHexValue(lib, firstLine, 102, 10, 97);
                // Replaces one text with the separator that is also used as the settings default
                // above.
                OnlineNo = ReplaceText(OnlineNo, GetString(109910), GetString(3404));
                // Needs at least three dot-separated parts, and the third must have at least four
                // characters, or the indexing or Substring below throws.
                dateParts = (string[])SplitText(OnlineNo, new char[] { '.' });
                OnlineNo = ConcatAll(new string[] { dateParts[0], (string)GetString(
                3404), dateParts[1], (string)GetString(3404), (string)SubstringOf(dateParts[
                2], 0, 4) });
                // The parsed date is moved forward one year before it is converted.
                expiryDate = FieldToDateTime(lib, OnlineNo);
                expiryDate = expiryDate.AddYears(1);
                // Counts from 1970-01-01; for example, a result one day past that moment gives
                // 86400000 milliseconds.
                sinceEpoch = expiryDate.Subtract(new DateTime(1970, 1, 1));
                expiryMilliseconds = sinceEpoch.TotalMilliseconds;
                // double.ToString uses the current culture, which is the one set above.
                OnlineNo = expiryMilliseconds.ToString();
                // Any later line whose GetHexValue result matches either expected code sets the
                // matching flag; nothing in this loop sets a flag back to false.
                while (!IsEndOfStream(reader))
                {
                    line = (string)ReadLine(reader);
                    // The licensed flag and TdsLic.LisansVar change together; the dashboard flag
                    // below is checked on its own.
                    if (StringEquals(GetHexValue(lib, line, 20, 4, 98), GetString(109916)))
                    {
                        licensed = true;
                        TdsLic.LisansVar = true;
                    }

                    if (StringEquals(GetHexValue(lib, line, 20, 4, 98), GetString(109928)))
                    {
                        TdsLic.IsDashBoardLicence = true;
                    }
                }

                CloseReader(reader);
            }
            else
            {
                // With no license file, both TdsLic flags are cleared and the full path that was
                // looked for is logged.
                Log((string)FormatArray(Concat3(GetString(109834), LicenseFolder
                , GetString(109808)), new object[] { }));
                licensed = false;
                TdsLic.IsDashBoardLicence = false;
                TdsLic.LisansVar = false;
            }

            // Only logs; the web hosts below are opened whether or not a license was found.
            if (!licensed)
            {
                Log((string)FormatArray(GetString(109940), new object[] { }));
            }

            // Closes a host left from an earlier start so that its endpoints are released before a
            // new host opens.
            if (serviceHost != null)
            {
                CloseObject(serviceHost);
            }

            // No base addresses are passed in code, so they come from configuration;
            // host.BaseAddresses[0] below needs at least one.
            host = new ServiceHost(GetTypeFromHandle(typeof(LorvilioWebService).TypeHandle), new Uri[0]);
            // Walks the endpoints with a manual enumerator and disposes it in finally, the same
            // way a foreach loop would.
            endpoints = ((Collection<ServiceEndpoint>)GetEndpoints(GetDescription(host))).GetEnumerator();
            try
            {
                while (MoveNext(endpoints))
                {
                    // Behaviors have to be added before the host opens, because WCF builds the
                    // runtime from the description at that point.
                    endpoints.Current.Behaviors.Add((IEndpointBehavior)new BehaviorAttribute());
                }
            }
            finally
            {
                if (endpoints != null)
                {
                    DisposeObject(endpoints);
                }
            }

            // Stored only after it opens, so a failed Open leaves serviceHost null.
            OpenObject(host);
            serviceHost = host;
            // This host's reference is not kept, and OnStop closes only serviceHost.
            OpenObject(new WebServiceHost(GetTypeFromHandle(typeof(SwaggerWcfEndpoint).TypeHandle), new Uri[0]));
            version = (Version)GetVersion(GetAssemblyName(GetExecutingAssembly()));
            // Creates an empty log file and closes its stream right away.
            if (!FileExists(logFilePath))
            {
                DisposeObject(CreateFile(logFilePath));
            }

            // {0} is the first base address and {1} is the assembly version.
            Log((string)FormatString(GetString(109996), GetAbsoluteUri(host.BaseAddresses[0]), version.ToString()));
        }

        /// <summary>
        /// Does nothing when no host is open; after closing, it clears serviceHost so a later
        /// OnStart does not close it again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnStop()
        {
            if (serviceHost != null)
            {
                Log((string)FormatArray(GetString(110168), new object[] { }));
                CloseObject(serviceHost);
                serviceHost = null;
            }
        }

        /// <summary>
        /// Appends one line, made of the local time, a fixed separator and the message; any
        /// exception is caught and dropped, so the caller never sees a logging failure.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Log(string message)
        {
            try
            {
                // Append mode adds to an existing file and creates the file if it is missing.
                using (StreamWriter writer = new StreamWriter((string)logFilePath, true
                ))
                {
                    WriteLine(writer, Concat3(GetNow().ToString(),
                    GetString(110242), message));
                    CloseWriter(writer);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Disposes components only on an explicit dispose and only after InitializeComponent has
        /// created it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
            return;
        }

        /// <summary>
        /// Called from the constructor after the first SetServiceName, so this name is the one that
        /// remains.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            SetServiceName(this, GetString(110252));
        }

        /// <summary>
        /// Runs before any static field is read, so InstallNo and OnlineNo read as empty strings
        /// until a license file is processed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static WindowsService()
        {
            InitializeRuntime();
            InstallNo = "";
            OnlineNo = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            RuntimeSupport.ModuleInitializer.Initialize();
        }

        /// <summary>
        /// Looks up text by numeric id from HiddenStrings; every fixed string in this class comes
        /// from here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetString(int id)
        {
            return HiddenStrings.Get(id);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetServiceName(object service, object name)
        {
            ((ServiceBase)service).ServiceName = (string)name;
        }

        /// <summary>
        /// Returns text from LorvilioLibSrv application settings, with defaultValue passed through
        /// for keys that are not set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSetting(object key, object defaultValue)
        {
            return LorvilioLibSrv.GetApplicationSettings((string)key, (string)defaultValue);
        }

        /// <summary>
        /// Convert.ToInt32 on a string returns 0 for null and throws FormatException for empty or
        /// non-numeric text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt32(object value)
        {
            return Convert.ToInt32((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmpty(object value)
        {
            return string.IsNullOrEmpty((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentDomain()
        {
            return System.AppDomain.CurrentDomain;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBaseDirectory(object domain)
        {
            return ((System.AppDomain)domain).BaseDirectory;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        /// <summary>
        /// Throws IndexOutOfRangeException for an index outside 0 to Length-1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static char CharAt(object text, int index)
        {
            return ((string)text)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetPassword(object value, object key)
        {
            return LorvilioLibSrv.GetSifre((string)value, (string)key);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAppConfigValue(object key, object value)
        {
            LorvilioLibSrv.SetAppConfigValue((string)key, (string)value);
        }

        /// <summary>
        /// The argument has to be a string array; null elements count as empty text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatAll(object parts)
        {
            return String.Concat((string[])parts);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUtf8Encoding()
        {
            return System.Text.Encoding.UTF8;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBytes(object encoding, object text)
        {
            return ((System.Text.Encoding)encoding).GetBytes((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToBase64(object bytes)
        {
            return System.Convert.ToBase64String((byte[])bytes);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool TableExists(object lib, object tableName)
        {
            return ((LorvilioLibSrv)lib).TabloVarmi((string)tableName);
        }

        /// <summary>
        /// parameters is cast to ArrayList, and every call in this class passes null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object RunCommand(object lib, object command, object parameters)
        {
            return ((LorvilioLibSrv)lib).RunCommand((string)command, (System.Collections.ArrayList)parameters);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object Concat3(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDataTable(object lib, object query)
        {
            return ((LorvilioLibSrv)lib).GetDataTable((string)query);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool HasRecords(object lib, object table)
        {
            return ((LorvilioLibSrv)lib).KayitVarmi((System.Data.DataTable)table);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunOnStart(object service, object args)
        {
            ((WindowsService)service).OnStart((string[])args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetupLogger(object name)
        {
            LorvilioLogger.Setup((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatArray(object format, object args)
        {
            return string.Format((string)format, (object[])args);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentThread()
        {
            return Thread.CurrentThread;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCurrentCulture(object thread, object culture)
        {
            ((Thread)thread).CurrentCulture = (CultureInfo)culture;
        }

        /// <summary>
        /// On .NET Framework this is the system's active code page, and the license file is decoded
        /// with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultEncoding()
        {
            return System.Text.Encoding.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadLine(object reader)
        {
            return ((TextReader)reader).ReadLine();
        }

        /// <summary>
        /// Passes the text, start, size and number straight through to the LorvilioLibSrv instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHexValue(object lib, object text, int Baslangic, int AlanBoyu, int HexNumber)
        {
            return ((LorvilioLibSrv)lib).GetHexValue((string)text, Baslangic, AlanBoyu, HexNumber);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException when startIndex plus length is past the end of the
        /// text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime FieldToDateTime(object lib, object value)
        {
            return ((LorvilioLibSrv)lib).FieldToDateTime(value);
        }

        /// <summary>
        /// Uses string ==, which is ordinal and case-sensitive, and is true when both values are
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsEndOfStream(object reader)
        {
            return ((StreamReader)reader).EndOfStream;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((TextReader)reader).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseObject(object communicationObject)
        {
            ((CommunicationObject)communicationObject).Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDescription(object host)
        {
            return ((ServiceHostBase)host).Description;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object GetEndpoints(object description)
        {
            return ((System.ServiceModel.Description.ServiceDescription)description).Endpoints;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static bool MoveNext(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void OpenObject(object communicationObject)
        {
            ((CommunicationObject)communicationObject).Open();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetExecutingAssembly()
        {
            return System.Reflection.Assembly.GetExecutingAssembly();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAssemblyName(object assembly)
        {
            return ((System.Reflection.Assembly)assembly).GetName();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetVersion(object assemblyName)
        {
            return ((System.Reflection.AssemblyName)assemblyName).Version;
        }

        /// <summary>
        /// Returns an open FileStream that the caller has to dispose; OnStart disposes it at once.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateFile(object path)
        {
            return System.IO.File.Create((string)path);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAbsoluteUri(object uri)
        {
            return ((System.Uri)uri).AbsoluteUri;
        }

        /// <summary>
        /// Boxes both arguments into string.Format, which calls ToString on each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static object FormatString(object format, object first, object second)
        {
            return string.Format((string)format, first, second);
        }

        /// <summary>
        /// Local time, so log timestamps follow the machine's time zone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetNow()
        {
            return System.DateTime.Now;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLine(object writer, object text)
        {
            ((TextWriter)writer).WriteLine((string)text);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWriter(object writer)
        {
            ((TextWriter)writer).Close();
        }
    }
}
