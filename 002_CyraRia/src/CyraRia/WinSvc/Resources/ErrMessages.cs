namespace CyraRia.WinSvc.Resources
{
    // The fault messages of the card operations, by number.
    public static class ErrMessages
    {
        public const string Err85 = "Boş model gönderildi.";
        public const string Err1694 = "Hatalı API anahtarı: {0}";
        public const string Err9530 = "Fiyat listesi bulunamadı: {0}";
    }
}
