using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using CyraRia.WinSvc.Contracts;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Stok kartı bilgilerini taşıyan model (DataContract).
    /// </summary>
    [DataContract]
    public class StockCardModel
    {
        /// <summary>
        /// Only cards built in code pass through here. The empty-string defaults below are
        /// therefore not applied to deserialized cards. On those, any absent string member stays
        /// null, except Status and CurrCode, which the OnDeserializing hook sets. The barcode,
        /// price and picture lists are not created here, so they are null until assigned.
        /// </summary>
        public StockCardModel()
        {
            // ApiKey is IsRequired with EmitDefaultValue = false. An empty string is not the
            // default value for a string, so it is still written out, and serialization does not
            // fail on a missing required member. StockNo, StockName and UnitName carry the same
            // flags but get no default, so a card built in code must set them before it is sent.
            ApiKey = "";
            // An empty string passes every StringLength limit below. Because it is not null, it is
            // also emitted even where EmitDefaultValue is false.
            StockName2 = "";
            Description = "";
            // GroupCode and the special codes start empty rather than null. Code reading a card
            // built here can then use them without null checks. Cards received from clients give
            // no such guarantee.
            GroupCode = "";
            Speccode1 = "";
            Speccode2 = "";
            Speccode3 = "";
            Speccode4 = "";
            Speccode5 = "";
            Speccode6 = "";
            Speccode7 = "";
            Speccode8 = "";
            Speccode9 = "";
            Speccode10 = "";
            Season = "";
            Brand = "";
            Model = "";
            // A new card starts as active. The OnDeserializing hook applies the same default, so
            // both paths agree.
            Status = StockStatus.Aktif;
            // CurrCode has no StringLength limit, so any value a client sends is kept as is. This
            // default only fills the gap when none is given.
            CurrCode = "TL";
        }

        /// <summary>
        /// DataContractSerializer does not run the constructor when it builds an incoming card, so
        /// this hook is the only place where deserialized cards get their defaults. It runs before
        /// any member is read, so a Status or CurrCode sent by the client still overwrites these
        /// values. If the field is absent, the default stays.
        /// </summary>
        [OnDeserializing]
        private void SetDefaults(StreamingContext context)
        {
            // Incoming cards that omit Status are treated as active, the same as cards built with
            // the constructor. Keep this value in step with the constructor.
            Status = StockStatus.Aktif;
            // An omitted currency becomes "TL". Keep this in step with the constructor, or cards
            // built in code and cards received from clients will differ.
            CurrCode = "TL";
        }

        /// <summary>
        /// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }
        
        /// <summary>
        /// Stok numarası - ürünün sistemdeki benzersiz kodu.
        /// </summary>
        [Description("Stok numarası - ürünün sistemdeki benzersiz kodu.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(50, ErrorMessage = "Stok No Karakter uzunluk sınırı aşıldı")]
        public string StockNo { get; set; }

        /// <summary>
        /// Stok adı - ürünün kısa ve açıklayıcı adı.
        /// </summary>
        [Description("Stok adı - ürünün kısa ve açıklayıcı adı.")]
        [DataMember(IsRequired = true,EmitDefaultValue = false)]
        [StringLength(100, ErrorMessage = "Stok Adı Karakter uzunluk sınırı aşıldı")]
        public string StockName { get; set; }

        /// <summary>
        /// Stok adı 2 - ürünün alternatif veya uzun adı.
        /// </summary>
        [Description("Stok adı 2 - ürünün alternatif veya uzun adı.")]
        [DataMember(IsRequired = false,EmitDefaultValue = false)]
        public string StockName2 { get; set; }

        /// <summary>
        /// Para birimi kodu (örn: TL, USD, EUR).
        /// </summary>
        [Description("Para birimi kodu (örn: TL, USD, EUR).")]
        [DataMember(IsRequired = false,EmitDefaultValue = false)]
        public string CurrCode { get; set; }

        /// <summary>
        /// Ürün açıklaması - detaylı bilgi alanı.
        /// </summary>
        [Description("Ürün açıklaması - detaylı bilgi alanı.")]
        [DataMember(IsRequired = false,EmitDefaultValue = false)]
        [StringLength(100, ErrorMessage = "Açıklama Karakter uzunluk sınırı aşıldı")]
        public string Description { get; set; }

        /// <summary>
        /// Ürün birimi (örn: Adet, Kg, Metre).
        /// </summary>
        [Description("Ürün birimi (örn: Adet, Kg, Metre).")]
        [DataMember(IsRequired = true,EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Stok Birim Karakter uzunluk sınırı aşıldı")]
        public string UnitName { get; set; }
        
        /// <summary>
        /// Stok ID - sistemdeki benzersiz stok kayıt numarası.
        /// </summary>
        [Description("Stok ID - sistemdeki benzersiz stok kayıt numarası.")]
        [DataMember]
        public long StockId { get; set; }

        /// <summary>
        /// Depo ID - ürünün kayıtlı olduğu depo numarası.
        /// </summary>
        [Description("Depo ID - ürünün kayıtlı olduğu depo numarası.")]
        [DataMember]
        public long DepotId { get; set; }

        /// <summary>
        /// Stok durumu (Aktif / Pasif).
        /// </summary>
        [Description("Stok durumu (Aktif / Pasif).")]
        [DataMember]
        public StockStatus Status { get; set; }

        /// <summary>
        /// Ürün grup kodu - ürünlerin gruplandırılması için kullanılır.
        /// </summary>
        [Description("Ürün grup kodu - ürünlerin gruplandırılması için kullanılır.")]
        [DataMember]
        [StringLength(50, ErrorMessage = "GroupCode Karakter uzunluk sınırı aşıldı")]
        public string GroupCode { get; set; }

        /// <summary>
        /// Özel kod 1 - kullanıcı tanımlı ek sınıflandırma alanı.
        /// </summary>
        [Description("Özel kod 1 - kullanıcı tanımlı ek sınıflandırma alanı.")]
        [DataMember]
        [StringLength(50, ErrorMessage = "Speccode1 Karakter uzunluk sınırı aşıldı")]
        public string Speccode1 { get; set; }

        /// <summary>
        /// Özel kod 2 - kullanıcı tanımlı ek sınıflandırma alanı.
        /// </summary>
        [Description("Özel kod 2 - kullanıcı tanımlı ek sınıflandırma alanı.")]
        [DataMember]
        [StringLength(50, ErrorMessage = "Speccode2 Karakter uzunluk sınırı aşıldı")]
        public string Speccode2 { get; set; }

        /// <summary>
        /// Özel kod 3.
        /// </summary>
        [Description("Özel kod 3.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Speccode3 Karakter uzunluk sınırı aşıldı")]
        public string Speccode3 { get; set; }

        /// <summary>
        /// Özel kod 4.
        /// </summary>
        [Description("Özel kod 4.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Speccode4 Karakter uzunluk sınırı aşıldı")]
        public string Speccode4 { get; set; }

        /// <summary>
        /// Özel kod 5.
        /// </summary>
        [Description("Özel kod 5.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Speccode5 Karakter uzunluk sınırı aşıldı")]
        public string Speccode5 { get; set; }

        /// <summary>
        /// Özel kod 6.
        /// </summary>
        [Description("Özel kod 6.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Speccode6 Karakter uzunluk sınırı aşıldı")]
        public string Speccode6 { get; set; }

        /// <summary>
        /// Özel kod 7.
        /// </summary>
        [Description("Özel kod 7.")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode7 Karakter uzunluk sınırı aşıldı")]
        public string Speccode7 { get; set; }

        /// <summary>
        /// Özel kod 8.
        /// </summary>
        [Description("Özel kod 8.")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode8 Karakter uzunluk sınırı aşıldı")]
        public string Speccode8 { get; set; }

        /// <summary>
        /// Özel kod 9.
        /// </summary>
        [Description("Özel kod 9.")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode9 Karakter uzunluk sınırı aşıldı")]
        public string Speccode9 { get; set; }

        /// <summary>
        /// Özel kod 10.
        /// </summary>
        [Description("Özel kod 10.")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode10 Karakter uzunluk sınırı aşıldı")]
        public string Speccode10 { get; set; }

        /// <summary>
        /// Sezon bilgisi (örn: 2025 Yaz, 2025 Kış).
        /// </summary>
        [Description("Sezon bilgisi (örn: 2025 Yaz, 2025 Kış).")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Sezon Karakter uzunluk sınırı aşıldı")]
        public string Season { get; set; }

        /// <summary>
        /// Marka adı.
        /// </summary>
        [Description("Marka adı.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Brand Karakter uzunluk sınırı aşıldı")]
        public string Brand { get; set; }

        /// <summary>
        /// Model adı.
        /// </summary>
        [Description("Model adı.")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Model Karakter uzunluk sınırı aşıldı")]
        public string Model { get; set; }

        /// <summary>
        /// Satış KDV oranı (% olarak).
        /// </summary>
        [Description("Satış KDV oranı (% olarak).")]
        [DataMember]
        public int VatSales { get; set; }

        /// <summary>
        /// Alış KDV oranı (% olarak).
        /// </summary>
        [Description("Alış KDV oranı (% olarak).")]
        [DataMember]
        public int VatPurchase { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int CompanyId { get; set; }

        /// <summary>
        /// POS departman numarası.
        /// </summary>
        [Description("POS departman numarası.")]
        [DataMember]
        public int PosDepartman { get; set; }

        /// <summary>
        /// Ürün barkodları listesi.
        /// </summary>
        [Description("Ürün barkodları listesi.")]
        [DataMember]
        public List<StockCardBarcodeItem> StockBarcode { get; set; }

        /// <summary>
        /// Ürün fiyat bilgileri listesi.
        /// </summary>
        [Description("Ürün fiyat bilgileri listesi.")]
        [DataMember]
        public List<StockCardPriceItem> StockCardPrice { get; set; }

        /// <summary>
        /// Ürün resimleri listesi.
        /// </summary>
        [Description("Ürün resimleri listesi.")]
        [DataMember]
        public List<StockCardPicture> StockCardPicture { get; set; }

        // The customer card fields that AddStockCard writes beside the stock card's own.
        [DataMember]
        public long CUSTOMER_CODE { get; set; }

        [DataMember]
        public string CUSTOMERPRICELIST { get; set; }

        [DataMember]
        public string PAYTERMCODE { get; set; }

        [DataMember]
        public int PRICEEXTEND { get; set; }

        [DataMember]
        public int PRICEONTAX { get; set; }

        [DataMember]
        public string URETICI_KODU { get; set; }

        [DataMember]
        public string OZEL_KOD11 { get; set; }

        [DataMember]
        public string OZEL_KOD12 { get; set; }

        [DataMember]
        public string REFERANS { get; set; }

        [DataMember]
        public int REFERANS_ID { get; set; }

        [DataMember]
        public int ANA_REFERANS_ID { get; set; }

        [DataMember]
        public string TARIH { get; set; }
    }
}
