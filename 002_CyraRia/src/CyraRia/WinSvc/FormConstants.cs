namespace CyraRia.WinSvc
{
    /// <summary>
    /// Names of the tables that AddOrderRecId (EntegrasyonLib.AddOrderRecId.cs) reads and writes; its order
    /// lines go to B_ORDERROW beside the B_ORDER header.
    /// </summary>
    public static class FormConstants
    {
        public const string T_STOCKORDER = "B_ORDER";
        public const string T_CURRENTACC = "CURRENTACC";
        public const string T_CNF_SERVICE_REASON = "CNF_SERVICE_REASON";
        public const string T_CNF_STOCKCARD = "CNF_STOCKCARD";
        public const string T_ADDRESS = "ADDRESS";
    }
}
