/*
 * Runs as a Windows service that reads its settings, prepares the database, checks a license file
 * and hosts the WCF web service and its Swagger endpoint. The constructor loads connection and
 * company settings into static fields, handles the stored SQL password, opens a database
 * connection and creates any missing report and andon tables. OnStart then reads the license file
 * into the static TdsLic flags and ProgramSeriNo/ProgramCikisTarihi fields, and opens a
 * ServiceHost for LorvilioWebService and a WebServiceHost for SwaggerWcfEndpoint. OnStop closes
 * the main host. Progress and status lines are appended to ServiceInfo.txt under ProgramPath.
 */
#pragma warning disable CA1416
using Newtonsoft.Json;
using CaldaNia.NFCReaderService;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using System.ServiceProcess;
using System.Text;
using System.Threading;

using SwaggerWcf;
using Newtonsoft.Json.Linq;


using static CyraRia.WinSvc.LorvilioLibSrv;
using CyraRia.WinSvc;

using System.Globalization;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Settings are kept in static fields so they can be read without holding the service instance.
    /// The constructor fills them, and OnStart reads TdsProgramPath from them.
    /// </summary>
    internal class EntegrasyonService : ServiceBase
    {
        /// <summary>
        /// Holds the running WCF host between OnStart and OnStop. It is null before the first start
        /// and after a stop.
        /// </summary>
        public ServiceHost serviceHost = null;
        public string serviceInfoTxtPath = "";
        public static string xmlOKFilePath;
        public static string xmlNOKFilePath;
        public static string ServerName;
        public static string DatabaseName;
        public static string SqlUser;
        public static string SqlPass;
        public static string ProgramPath;
        public static string TdsProgramPath;
        public static int CID;
        public static int CPID;
        public static int VDEPOTID;
        private LorvilioLibSrv _srvLib;
        private IContainer components;

        public static string ProgramSeriNo = "";
        public static string ProgramCikisTarihi = "";

        public static string UpSysServiceUrl;
        public static string UpSysServiceProdFinishMethod;
        public static string UpSysServiceProductionFinishMethodFormat;
        public static string UpSysServiceProdFinishMethodParam1;
        public static string UpSysServiceLotInformationMethod;
        public static string UpSysServiceLotInformationMethodFormat;
        public static string UpSysServiceLotInformationMethodParam1;

        /// <summary>
        /// InitializeComponent runs after the first ServiceName assignment and sets ServiceName
        /// again, so the value it assigns is the one in effect.
        /// </summary>
        public EntegrasyonService()
        {
            ServiceName = "CyraRiaService";
            InitializeComponent();
            ServerName = LorvilioLibSrv.GetApplicationSettings("LorvilioSqlServer", ".");
            DatabaseName = LorvilioLibSrv.GetApplicationSettings("LorvilioDataBase", ".");
            SqlUser = LorvilioLibSrv.GetApplicationSettings("LorvilioSqlUser", ".");
            SqlPass = LorvilioLibSrv.GetApplicationSettings("LorvilioSqlPass", ".");
            CID = Convert.ToInt32(LorvilioLibSrv.GetApplicationSettings("CompanyId", "1"));
            CPID = Convert.ToInt32(LorvilioLibSrv.GetApplicationSettings("CPeriod", "1"));
            TdsProgramPath = LorvilioLibSrv.GetApplicationSettings("TdsProgramPath", "");
            VDEPOTID = Convert.ToInt32(LorvilioLibSrv.GetApplicationSettings("VDEPOTID", ""));

            // An empty or missing ProgramPath setting falls back to the executable's base
            // directory, and ServiceInfo.txt and the XML-OK/XML-NOK folder paths are built from
            // that path.
            if (!string.IsNullOrEmpty(LorvilioLibSrv.GetApplicationSettings("ProgramPath", "")))
            {
                ProgramPath = LorvilioLibSrv.GetApplicationSettings("ProgramPath", "");
            }
            else
            {
                ProgramPath = AppDomain.CurrentDomain.BaseDirectory;
            }

            serviceInfoTxtPath = ProgramPath + "\\ServiceInfo.txt";

            // The password counts as already stored in encoded form only if every character's low
            // byte is above 128. The first character at 128 or below ends the loop with sifre
            // false. For example, "abc" stops at 'a' (97). An empty password skips the loop and
            // also leaves sifre false.
            bool sifre = false;


            foreach (var item in SqlPass)
            {
                if (((byte)item) > 128)
                {
                    sifre = true;
                }
                else
                {
                    sifre = false;
                    break;
                }
            }

            // In the encoded case the in-memory password is replaced by GetSifre's result with an
            // empty second argument. Otherwise the plain value read from config stays in memory,
            // and the config entry is overwritten with GetSifre's "E" result, so the next start
            // takes the first branch.
            if (sifre)
            {
                SqlPass = LorvilioLibSrv.GetSifre(SqlPass, "");
            }
            else
            {
                LorvilioLibSrv.SetAppConfigValue("LorvilioSqlPass", LorvilioLibSrv.GetSifre(SqlPass, "E"));
            }

            // This connection must be open before the table checks below, because TabloVarmi,
            // GetDataTable and RunCommand all run on it.
            LorvilioLibSrv tls = new LorvilioLibSrv();
            tls.ServerName = ServerName;
            tls.DatabaseName = DatabaseName;
            tls.Sqluser = SqlUser;
            tls.Sqlpass = SqlPass;
            tls.Connectdb();

            // The connection string is stored Base64-encoded from its UTF-8 bytes in the
            // stiConnections row with Id 1. That row is inserted when missing and overwritten on
            // every start, so it follows the current settings.
            string connectionString = "Integrated Security=False; Data Source=" + ServerName + ";Initial Catalog=" + DatabaseName + "; User ID=" + SqlUser + ";Password=" + SqlPass;
            connectionString = Convert.ToBase64String(Encoding.UTF8.GetBytes(connectionString));
            // Each table is created only when TabloVarmi reports it absent, so repeated starts
            // leave existing tables and data alone. An exception at any step is caught and
            // ignored, so the remaining tables are skipped but the constructor still sets the XML
            // paths.
            try
            {
                if (!tls.TabloVarmi("stiConnections"))
                {
                    string sqlText = @"CREATE TABLE [dbo].[stiConnections](
	                [Id] [int] IDENTITY(1,1) NOT NULL,
	                [ConnectionName] [nvarchar](50) NULL,
	                [ConnectionString] [nvarchar](500) NULL
                ) ON [PRIMARY]";
                    tls.RunCommand(sqlText);
                    tls.RunCommand("INSERT INTO stiConnections(ConnectionName,ConnectionString) values('Default','" + connectionString + "')");
                }
                else
                {
                    if (tls.KayitVarmi(tls.GetDataTable("SELECT * FROM stiConnections where Id=1")))
                    {
                        tls.RunCommand("UPDATE stiConnections SET ConnectionName='Default',ConnectionString='" + connectionString + "' WHERE Id=1");
                    }
                    else
                    {
                        tls.RunCommand("INSERT INTO stiConnections(ConnectionName,ConnectionString) values('Default','" + connectionString + "')");
                    }
                }


                if (!tls.TabloVarmi("AndonDefinitionItem"))
                {
                    string sqlText = @"CREATE TABLE [dbo].[AndonDefinitionItem](
	                [Id] [int] IDENTITY(1,1) NOT NULL,
	                [AndonDefinationId] [int] NULL,
	                [AndonDesignId] [int] NULL,
	                [DisplayOrder] [int] NULL,
	                [DisplayDuration] [int] NULL,
	                [SqlResult] [text] NULL,
	                [DisplaySQL] [text] NULL,
	                [MasterCount] [int] NULL,
	                [MultiParam] [int] NULL,
	                [DBNameParam] [varchar](50) NULL,
	                [isDeleted] [smallint] NULL,
                 CONSTRAINT [AndonDefinitionItem_pk] PRIMARY KEY CLUSTERED 
                (
	                [Id] ASC
                ) ON [PRIMARY])";

                    tls.RunCommand(sqlText);

                    // The default constraints can only be added after the CREATE TABLE above has
                    // succeeded. They make MultiParam and isDeleted default to 0 on insert.
                    tls.RunCommand("ALTER TABLE [dbo].[AndonDefinitionItem] ADD  CONSTRAINT [DF_AndonDefinitionItem_MultiParam]  DEFAULT ((0)) FOR [MultiParam]");

                    tls.RunCommand("ALTER TABLE [dbo].[AndonDefinitionItem] ADD  DEFAULT ((0)) FOR [isDeleted]");
                }


                if (!tls.TabloVarmi("AndonDefinition"))
                {
                    string sqlText = @"CREATE TABLE [dbo].[AndonDefinition](
	                [Id] [int] IDENTITY(1,1) NOT NULL,
	                [DisplayName] [nvarchar](150) NULL,
	                [IPAdress] [nvarchar](25) NULL,
	                [Type] [int] NULL,
	                [InsertUserId] [int] NULL,
	                [InsertDate] [datetime] NULL,
	                [EditUserId] [int] NULL,
	                [EditDate] [datetime] NULL,
	                [Note] [nchar](300) NULL,
	                [isDeleted] [smallint] NULL,
	                [DeleteUserId] [int] NULL,
	                [DeleteDate] [datetime] NULL,
                PRIMARY KEY CLUSTERED 
                (
	                [Id] ASC
                ) ON [PRIMARY])";

                    tls.RunCommand(sqlText);
                    tls.RunCommand("ALTER TABLE [dbo].[AndonDefinition] ADD  CONSTRAINT [DF_AndonDefinition_Type]  DEFAULT ((0)) FOR [Type]");
                    tls.RunCommand("ALTER TABLE [dbo].[AndonDefinition] ADD  DEFAULT ((0)) FOR [isDeleted]");
                }


                if (!tls.TabloVarmi("ReportUsersAuth"))
                {
                    string sqlText = @"CREATE TABLE [dbo].[ReportUsersAuth](
	                    [Id] [int] IDENTITY(1,1) NOT NULL,
	                    [UserId] [int] NULL,
	                    [ReportId] [int] NULL,
	                    [Type] [varchar](1) NULL,
                    PRIMARY KEY CLUSTERED 
                    (
	                    [Id] ASC
                    ),
                     CONSTRAINT [ReportUsersAuth_uq] UNIQUE NONCLUSTERED 
                    (
	                    [UserId] ASC,
	                    [ReportId] ASC,
	                    [Type] ASC
                    ) ON [PRIMARY])";


                    tls.RunCommand(sqlText);
                }

                if (!tls.TabloVarmi("ReportDesigns"))
                {
                    string sqlText = @"CREATE TABLE [dbo].[ReportDesigns](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [ReportName] [nvarchar](100) NULL,
	                        [CreateDate] [datetime] NULL,
	                        [type] [varchar](15) NULL,
	                        [ReportCode] [text] NULL,
	                        [Guid] [varchar](50) NULL,
	                        [isDeleted] [smallint] NULL,
	                        [InsertUserId] [int] NULL,
	                        [InsertDate] [datetime] NULL,
	                        [EditUserId] [int] NULL,
	                        [EditDate] [datetime] NULL,
	                        [DeleteUserId] [int] NULL,
	                        [DeleteDate] [datetime] NULL,
	                        [AppType] [int] NULL,
	                        [connectionId] [int] NULL,
                         CONSTRAINT [ReportDesigns_pk] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        ) ON [PRIMARY])";


                    tls.RunCommand(sqlText);

                    tls.RunCommand("ALTER TABLE [dbo].[ReportDesigns] ADD  DEFAULT ((0)) FOR [isDeleted]");

                    // The unique index makes the database reject a second report design with the
                    // same ReportName.
                    tls.RunCommand("CREATE UNIQUE NONCLUSTERED INDEX [IX_ReportName_Uniq] ON [dbo].[ReportDesigns] ([ReportName] ASC) ON[PRIMARY]");
                }

            }
            catch (Exception e1)
            {

            }

            xmlOKFilePath = ProgramPath + "\\XML-OK";
            xmlNOKFilePath = ProgramPath + "\\XML-NOK";
        }

        /// <summary>
        /// Lets a debugger or console host run the same start logic that the service control
        /// manager triggers.
        /// </summary>
        public void StartFromDebugger(string[] args)
        {
            OnStart(args);
        }

        protected override void OnStart(string[] args)
        {
            LorvilioLibSrv tls = new LorvilioLibSrv();
            WriteServiceInfoText("Giriş..");
            LorvilioLogger.Setup("");



            bool LicFound = false;


            // Without the license file, both TdsLic flags are cleared and the service still goes
            // on to open its hosts.
            if (!(File.Exists(TdsProgramPath + "\\TDSLib.lic")))
            {
                WriteServiceInfoText(string.Format("Lisans Dosyası Bulunamadı...:" + TdsProgramPath + "\\TDSLib.lic"));

                LicFound = false;
                TdsLic.IsDashBoardLicence = false;
                TdsLic.LisansVar = false;
            }
            else
            {
                // The thread culture is set to Turkish before the release date is parsed, so
                // FieldToDateTime runs under that culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");

                StreamReader licStream = new StreamReader(TdsProgramPath + "\\TDSLib.lic", Encoding.Default);
                string LicStr = licStream.ReadLine();

                // The first line of the license holds the serial number and release date. Each is
                // extracted with GetHexValue at fixed offsets.
                EntegrasyonService.ProgramSeriNo = tls.GetHexValue(LicStr, 70, 10, 96);
                EntegrasyonService.ProgramCikisTarihi = tls.GetHexValue(LicStr, 102, 10, 97);

                // Slashes become dots and the value is split into three parts, with the third cut
                // to its first four characters. A value with fewer than three parts, or a third
                // part shorter than four characters, throws here.
                EntegrasyonService.ProgramCikisTarihi = EntegrasyonService.ProgramCikisTarihi.Replace("/", ".");
                string[] splttedStr = EntegrasyonService.ProgramCikisTarihi.Split(new[] { '.' });
                EntegrasyonService.ProgramCikisTarihi = splttedStr[0] + "." + splttedStr[1] + "." + splttedStr[2].Substring(0, 4);

                DateTime releaseDate = tls.FieldToDateTime(EntegrasyonService.ProgramCikisTarihi);
                // One year is added to the release date. The result is stored as a string of the
                // milliseconds since the Unix epoch.
                releaseDate = releaseDate.AddYears(1);
                EntegrasyonService.ProgramCikisTarihi = releaseDate.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds.ToString();
                // Each remaining line is checked with GetHexValue at one fixed position. "9999"
                // sets LicFound and TdsLic.LisansVar, and "9550" sets TdsLic.IsDashBoardLicence.
                // Flags are only ever set to true in this loop, so a matching line anywhere in the
                // file is enough.
                while (!licStream.EndOfStream)
                {
                    string XString = licStream.ReadLine();
                    if (tls.GetHexValue(XString, 20, 4, 98) == "9999")
                    {
                        LicFound = true;
                        TdsLic.LisansVar = true;
                    }
                    if (tls.GetHexValue(XString, 20, 4, 98) == "9550")
                    {
                        TdsLic.IsDashBoardLicence = true;
                    }
                }
                licStream.Close();
            }

            if (!LicFound)
            {
                WriteServiceInfoText(string.Format("Lisans Kaydı Bulunamadı..."));
            }


            // Closing any existing host first keeps the endpoint free when OnStart runs a second
            // time, for example through StartFromDebugger.
            if (serviceHost != null)
            {
                serviceHost.Close();
            }

            serviceHost = new ServiceHost(typeof(LorvilioWebService));


            // The behavior must be added to every endpoint before Open, because WCF applies
            // endpoint behaviors when the host opens.
            foreach (ServiceEndpoint srvend in serviceHost.Description.Endpoints)
            {
                srvend.Behaviors.Add(new CaldaNia.NFCReaderService.BehaviorAttribute());
            }

            serviceHost.Open();

            // The Swagger host takes its address from configuration, separately from the main
            // service host.
            WebServiceHost swaggerServiceHost = new WebServiceHost(typeof(SwaggerWcfEndpoint));
            swaggerServiceHost.Open();
          
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

            if (!File.Exists(serviceInfoTxtPath))
            {
                File.Create(serviceInfoTxtPath);
            }
            // BaseAddresses[0] requires at least one base address configured for the main host.
            WriteServiceInfoText(string.Format("CyraRia Servisi {0} adresi üzerinden hizmete başladı. Service Version : {1}", serviceHost.BaseAddresses[0].AbsoluteUri, ver.ToString()));
        }

        /// <summary>
        /// Only the main host is closed. The null check makes a second stop, or a stop without a
        /// start, do nothing.
        /// </summary>
        protected override void OnStop()
        {
            if (serviceHost != null)
            {
                WriteServiceInfoText(string.Format("CyraRia Servisi Durduruldu"));
                serviceHost.Close();
                serviceHost = null;
            }
        }

        /// <summary>
        /// Each message is appended as a timestamped line, and the file is created if it does not
        /// exist. Any write error is ignored, so logging cannot stop the service from starting or
        /// stopping.
        /// </summary>
        private void WriteServiceInfoText(string msg)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(serviceInfoTxtPath, true))
                {
                    sw.WriteLine(DateTime.Now.ToString() + " : " + msg);
                    sw.Close();
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Releases the component container that InitializeComponent created, then lets ServiceBase
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServiceName = "EntegrasyonService";
        }

    }
}
#pragma warning restore CA1416
