namespace CyraRia.WinSvc
{
    /// <summary>
    /// The service class that EntegrasyonService hosts: the operations of EntegrasyonLib behind the
    /// contract, each instance over a LorvilioLibSrv set up from the service's settings, with the
    /// licence serial (empty without a licence file) as the key that the operations check.
    /// </summary>
    public class LorvilioWebService : EntegrasyonLib, ILorvilioWebService
    {
        public LorvilioWebService() : base(ServiceLibrary())
        {
        }

        private static LorvilioLibSrv ServiceLibrary()
        {
            LorvilioLibSrv srvLib = new LorvilioLibSrv();
            srvLib.ServerName = EntegrasyonService.ServerName;
            srvLib.DatabaseName = EntegrasyonService.DatabaseName;
            srvLib.Sqluser = EntegrasyonService.SqlUser;
            srvLib.Sqlpass = EntegrasyonService.SqlPass;
            srvLib.Companyid = EntegrasyonService.CID;
            srvLib.Cperiodid = EntegrasyonService.CPID;
            srvLib.vdepotid = EntegrasyonService.VDEPOTID;
            srvLib.ProgramSeriNo = EntegrasyonService.ProgramSeriNo;
            srvLib.Connectdb();
            return srvLib;
        }
    }
}
