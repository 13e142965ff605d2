using System.Runtime.Serialization;

    /// <summary>
    /// Stok barkod tipi bilgisini içeren nesne.
    /// </summary>
    [DataContract]
    public enum StockBarcodeType
    {
        /// <summary>
        /// EAN8 barkod tipi.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"EAN8 barkod tipi.")]
        EAN8=1,
        /// <summary>
        /// EAN13 barkod tipi.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"EAN13 barkod tipi.")]
        EAN13=2,
        /// <summary>
        /// PLU barkod tipi.
        /// </summary>
        [EnumMember]
         [System.ComponentModel.Description(@"PLU barkod tipi.")]
        PLU=3,
        /// <summary>
        /// Tartılı barkod tipi.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"Tartılı barkod tipi.")]
        TARTILI=4,
        /// <summary>
        /// Diğer barkod tipi.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"Diğer barkod tipi.")]
        DİGER = 5,
        /// <summary>
        /// Tartılı adet barkod tipi.
        /// </summary>
        [EnumMember]
        [System.ComponentModel.Description(@"Tartılı adet barkod tipi.")]
        TARTILIADET=6

    }
