using System.Runtime.Serialization;

    /// <summary>
    /// Stok durum bilgisini içeren nesne.
    /// </summary>
    [DataContract]
    public enum StockStatus
    {
        /// <summary>
        /// Ürün aktif durumda.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"Ürün aktif durumda.")]
        Aktif = 2,
        /// Ürün pasif durumda.
        [EnumMember]
        [System.ComponentModel.Description(@"Ürün pasif durumda.")]
        Pasif = 3

    }
