namespace CyraRia.WinSvc.Helper
{
    /// <summary>
    /// The texts of the stock and account information operations (Service/EntegrasyonLib.cs).
    /// </summary>
    public static class ConfigInfo
    {
        // Returned in place of the JSON when the operation fails.
        public const string ErrorResult = "Hata";

        // The API key fault; {0} is the key that was sent.
        public const string ApikeyIsNotSuitable = "Api anahtarı uygun değil: {0}";

        public const string ServiceStockSatusError = "Stok ve cari durum bilgisi alınamadı";

        public const string ServiceDepoStockError = "Depo stok bilgisi alınamadı";
    }
}
