using System.Runtime.Serialization;

    /// <summary>
    /// Stok tip bilgisini içeren nesne.
    /// </summary>
    [DataContract]
    public enum StockType
    {
        /// <summary>
        /// Stok tanımı.
        /// </summary>
        [EnumMember]
        Product = 900,
        /// <summary>
        /// Yarı mamül tanımı.
        /// </summary>
        [EnumMember]
        SemiProduct =901,
        /// <summary>
        /// Hammadde.
        /// </summary>
        [EnumMember]
        RawMaterial = 902,
        /// <summary>
        /// Diğer stok tanımı.
        /// </summary>
        [EnumMember]
        Other = 903
    }
