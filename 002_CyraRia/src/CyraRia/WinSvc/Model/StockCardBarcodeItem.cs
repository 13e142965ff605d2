using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Stok kartına ait barkod bilgilerini temsil eden model.
    /// </summary>
    [DataContract]
    public class StockCardBarcodeItem
    {
        /// <summary>
        /// StringLength is checked only by Data Annotations validation, not during serialization,
        /// so longer values can still arrive here.
        /// </summary>
        private string _Barcode;      // Barkod numarası
        private StockBarcodeType _BarcodeType; // Barkod tipi

        /// <summary>
        /// Varsayılan yapıcı.
        /// </summary>
        public StockCardBarcodeItem()
        {
            // The serializer needs a value here even when the caller sets none, because the member
            // is required.
            this.BarcodeType = StockBarcodeType.DİGER;
        }

        /// <summary>
        /// Seri durumdan çıkarma öncesinde varsayılan değerleri ayarlar.
        /// </summary>
        [OnDeserializing]
        private void OnDeserialing(StreamingContext context)
        {
            // DataContractSerializer does not run the constructor, so defaults have to be set
            // here, before the incoming members are read.
            SetDefaults();
        }

        /// <summary>
        /// Varsayılan değerleri ayarlar.
        /// </summary>
        private void SetDefaults()
        {
            // Keep this value the same as the constructor's default.
            this.BarcodeType = StockBarcodeType.DİGER;
        }

        /// <summary>
        /// Ürün barkodu.
        /// </summary>
        [Description("Ürün barkodu.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(20, ErrorMessage = "BARKOD Karakter uzunluk sınırı aşıldı")]
        public string Barcode { get => _Barcode; set => _Barcode = value; }

        /// <summary>
        /// Barkod tipi (EAN8, EAN13, PLU vb.).
        /// </summary>
        [Description("Barkod tipi (EAN8, EAN13, PLU vb.).")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public StockBarcodeType BarcodeType { get => _BarcodeType; set => _BarcodeType = value; }
    }
}
