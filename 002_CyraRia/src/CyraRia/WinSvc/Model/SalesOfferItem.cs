using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Wire contract for one offer line; only members marked DataMember are serialized, and the
    /// Description texts feed the generated service documentation.
    /// </summary>
    [DataContract]
    public class SalesOfferItem
    {
        /// <summary>
        /// Calls the same initialisation as deserialization, so default values are kept in one
        /// place.
        /// </summary>
        public SalesOfferItem()
        {
            Init();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors or field initializers, so without this
        /// hook a deserialized line would have a null currcode and an exchange rate of zero instead
        /// of one; members present in the message overwrite these values afterwards.
        /// </summary>
        [OnDeserializing]
        void SetDefaultValue(StreamingContext context)
        {
            Init();
        }

        /// <summary>
        /// Shared by the constructor and the deserialization hook so that lines built in code and
        /// lines received over the wire start from the same defaults: open, tax-exclusive, empty
        /// currency code, rate one, zero tax and zero product id.
        /// </summary>
        void Init()
        {
            status = OfferStatus.Open;
            // False means the price is stored without tax; the vat rate is then applied on top of
            // it.
            vatinout = false;
            // An empty string rather than null, so a line that never names a currency still
            // carries a non-null code.
            currcode = "";
            // An exchange rate of one treats price and currprice as the same amount until a caller
            // supplies a real rate.
            currexc = 1;
            vat = 0;
            stockid = 0;
        }

        /// <summary>
        /// Stok kodu. Teklifteki ürünün benzersiz kodu.
        /// </summary>
        [Description("Stok kodu. Teklifteki ürünün benzersiz kodu.")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string stockno { get; set; }

        /// <summary>
        /// Stok id. Teklifteki ürünün sistemdeki ID'si.
        /// </summary>
        [Description("Stok ID. Teklifteki ürünün sistemdeki ID'si.")]
        [DataMember]
        public int stockid { get; set; }

        /// <summary>
        /// Ürün miktarı. Teklifteki ürün adedi.
        /// </summary>
        [Description("Ürün miktarı. Teklifteki ürün adedi.")]
        [DataMember(EmitDefaultValue = true, IsRequired = true)]
        public double quantity { get; set; }

        /// <summary>
        /// İkinci miktar. Alternatif birim veya miktar.
        /// </summary>
        [Description("İkinci miktar. Alternatif birim veya miktar.")]
        [DataMember]
        public double quantity2 { get; set; }

        /// <summary>
        /// Teslim edilen miktar. Sevk edilen ürün adedi.
        /// </summary>
        [Description("Teslim edilen miktar. Sevk edilen ürün adedi.")]
        [DataMember]
        public double deliveredquantity { get; set; }

        /// <summary>
        /// Birim fiyat. Teklifteki ürünün fiyatı.
        /// </summary>
        [Description("Birim fiyat. Teklifteki ürünün fiyatı.")]
        [DataMember]
        public double price { get; set; }

        /// <summary>
        /// Ürün açıklaması. Detaylı bilgi için kullanılır.
        /// </summary>
        [Description("Ürün açıklaması. Detaylı bilgi için kullanılır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string description { get; set; }

        /// <summary>
        /// Ürün satırının durumu. Açık, kapalı veya iptal.
        /// </summary>
        [Description("Ürün satırının durumu. Açık, kapalı veya iptal.")]
        [DataMember]
        public OfferStatus status { get; set; }

        /// <summary>
        /// KDV dahil mi? Ürünün fiyatına KDV dahil olup olmadığını belirtir.
        /// </summary>
        [Description("KDV dahil mi? Ürünün fiyatına KDV dahil olup olmadığını belirtir.")]
        [DataMember]
        public bool vatinout { get; set; }

        /// <summary>
        /// KDV oranı. Ürüne uygulanan KDV yüzdesi.
        /// </summary>
        [Description("KDV oranı. Ürüne uygulanan KDV yüzdesi.")]
        [DataMember]
        public float vat { get; set; }

        /// <summary>
        /// Birinci indirim oranı veya tutarı.
        /// </summary>
        [Description("Birinci indirim oranı veya tutarı.")]
        [DataMember]
        public float discount1 { get; set; }

        /// <summary>
        /// İkinci indirim oranı veya tutarı.
        /// </summary>
        [Description("İkinci indirim oranı veya tutarı.")]
        [DataMember]
        public float discount2 { get; set; }

        /// <summary>
        /// Üçüncü indirim oranı veya tutarı.
        /// </summary>
        [Description("Üçüncü indirim oranı veya tutarı.")]
        [DataMember]
        public float discount3 { get; set; }

        /// <summary>
        /// Dördüncü indirim oranı veya tutarı.
        /// </summary>
        [Description("Dördüncü indirim oranı veya tutarı.")]
        [DataMember]
        public float discount4 { get; set; }

        /// <summary>
        /// Beşinci indirim oranı veya tutarı.
        /// </summary>
        [Description("Beşinci indirim oranı veya tutarı.")]
        [DataMember]
        public float discount5 { get; set; }

        /// <summary>
        /// Altıncı indirim oranı veya tutarı.
        /// </summary>
        [Description("Altıncı indirim oranı veya tutarı.")]
        [DataMember]
        public float discount6 { get; set; }

        /// <summary>
        /// Ürünün para birimi kodu. Örneğin TL, USD.
        /// </summary>
        [Description("Ürünün para birimi kodu. Örneğin TL, USD.")]
        [DataMember]
        public string currcode { get; set; }

        /// <summary>
        /// Dövizli fiyat. Ürünün teklif edilen döviz cinsinden fiyatı.
        /// </summary>
        [Description("Dövizli fiyat. Ürünün teklif edilen döviz cinsinden fiyatı.")]
        [DataMember]
        public double currprice { get; set; }

        /// <summary>
        /// Döviz kuru. Ürünün para birimi için geçerli kur.
        /// </summary>
        [Description("Döviz kuru. Ürünün para birimi için geçerli kur.")]
        [DataMember]
        public double currexc { get; set; }

        /// <summary>
        /// Teslimat tarihi. Ürünün teslim edilmesi planlanan tarih.
        /// </summary>
        [Description("Teslimat tarihi. Ürünün teslim edilmesi planlanan tarih.")]
        [DataMember]
        public string deliverydate { get; set; }

        // Read by AddSalesOfferNew (EntegrasyonLib.AddSalesOfferNew.cs), which writes them to the offer lines.
        [DataMember] public double DiscountAmount { get; set; }
        [DataMember] public double VatAmount { get; set; }
        [DataMember] public string VariantCode { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public string Description2 { get; set; }
        [DataMember] public string UnitCode { get; set; }
    }
}
