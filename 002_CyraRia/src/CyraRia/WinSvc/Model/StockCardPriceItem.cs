using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Stok kartına ait fiyat bilgilerini temsil eden model.
    /// Her stok kartı için fiyat tipi, fiyat değeri ve para birimi bilgisi içerir.
    /// </summary>
    [DataContract]
    public class StockCardPriceItem
    {
        private string _StockPriceTypeNo;  // Fiyat tipi numarası
        /// <summary>
        /// This member is optional, so when it is missing it stays 0 after deserialization.
        /// </summary>
        private int _StockPriceTypeId;     // Fiyat tipi ID'si
        /// <summary>
        /// Price is required and does not emit its default value, so serializing a Price of 0
        /// throws instead of writing the member.
        /// </summary>
        private double _Price;             // Fiyat değeri
        private string _CurrCode;          // Para birimi kodu

        /// <summary>
        /// Varsayılan yapıcı.
        /// </summary>
        public StockCardPriceItem()
        {
            // Used when the caller gives no currency code.
            this.CurrCode = "TL";
        }

        /// <summary>
        /// Seri durumdan çıkarma öncesinde varsayılan değerleri ayarlar.
        /// </summary>
        [OnDeserializing]
        private void OnDeserialing(StreamingContext context)
        {
            // DataContractSerializer does not run the constructor. Setting the default here means
            // a message with no CurrCode member still gets "TL".
            SetDefaults();
        }

        /// <summary>
        /// Varsayılan değerleri ayarlar.
        /// </summary>
        private void SetDefaults()
        {
            // Keep this value the same as the constructor's default.
            this.CurrCode = "TL";
        }

        /// <summary>
        /// Fiyat tipi numarası.
        /// </summary>
        [Description("Fiyat tipi numarası.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string StockPriceTypeNo { get => _StockPriceTypeNo; set => _StockPriceTypeNo = value; }

        /// <summary>
        /// Fiyat tipi ID değeri.
        /// </summary>
        [Description("Fiyat tipi ID değeri.")]
        [DataMember]
        public int StockPriceTypeId { get => _StockPriceTypeId; set => _StockPriceTypeId = value; }

        /// <summary>
        /// Fiyat değeri.
        /// </summary>
        [Description("Fiyat değeri.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public double Price { get => _Price; set => _Price = value; }

        /// <summary>
        /// Para birimi kodu.
        /// </summary>
        [Description("Para birimi kodu.")]
        [DataMember]
        public string CurrCode { get => _CurrCode; set => _CurrCode = value; }

        /// <summary>
        /// Fiyat tarihi.
        /// </summary>
        [Description("Fiyat tarihi.")]
        [DataMember]
        public string TARIH { get; set; }
    }
}
