using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Only members marked with DataMember take part in the contract. CurrPrice carries
    /// DataMember like the other fields, so it is sent and read with them.
    /// </summary>
    [DataContract]
    [Description("Sipariş detay bilgisi için gönderilir")]
    public class OrderItem
    {
        /// <summary>
        /// Runs only when code builds the item with new. BudgetId is set to 0 here, which differs
        /// from the null a deserialized item gets when the message has no budget, so callers that
        /// test for "no budget" meet both 0 and null.
        /// </summary>
        public OrderItem()
        {
            // Placed before SetDefaults, which never touches BudgetId, so the order between these
            // two lines does not change the result.
            BudgetId = 0;
            SetDefaults();
        }

        /// <summary>
        ///     Stok Kodu (Description: Stok kodu / Type: String / Allow Null : N)
        /// </summary>

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [System.ComponentModel.DataAnnotations.StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Stok kodu - Ürünün benzersiz stok kodu")]
        public string StockNo { get; set; }

        /// <summary>
        ///     Stok Id (Description: Stok id / Type: Number / Allow Null : N)
        /// </summary>

        [DataMember]
        [Description("Stok ID'si - Ürünün sistem içindeki benzersiz kimlik numarası")]
        public int StockId { get; set; }

        /// <summary>
        ///     Miktar (Description: Stok miktarı / Type: Number / Allow Null : N)
        /// </summary>

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Miktar - Sipariş edilen ürün miktarı")]
        public double Quantity { get; set; }

        /// <summary>
        ///     Miktar 2 (Description: Stok miktarı fiyatı / Type: Number / Allow Null : N)
        /// </summary>

        [DataMember]
        [Description("Miktar 2 - İkincil birim cinsinden miktar")]
        public double Quantity2 { get; set; }

        /// <summary>
        ///     Teslim edilen miktar (Description: Stok miktarı / Type: Number / Allow Null : N)
        /// </summary>

        [DataMember]
        [Description("Teslim edilen miktar - Şu ana kadar teslim edilen miktar")]
        public double DeliveredQuantity { get; set; }

        /// <summary>
        ///     Fiyat (Description: Stok birim fiyat / Type: Number / Allow Null : N)
        /// </summary>
        [DataMember]
        [Description("Birim fiyat - Ürünün birim başına satış fiyatı")]
        public double Price { get; set; }

        /// <summary>
        ///     Açıklama (Description: Stok açıklaması / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama - Ürün/hizmet açıklaması")]
        public string Description { get; set; }

        /// <summary>
        ///     Açıklama 2 (Description: Stok açıklama 2 / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama 2 - Ek ürün açıklaması")]
        public string Description2 { get; set; }

        /// <summary>
        ///     İşlem kodu (Description: Üst bilgi işlem kodu / Type: String / Allow Null : N)
        /// </summary>
        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("İşlem kodu - Kalemin işlem türü kodu")]
        public string TransCode { get; set; }

        /// <summary>
        ///     Hareket kodu (Description: Stok hareket kodu / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Hareket kodu - Stok hareket türünü belirten kod")]
        public string ActionCode { get; set; }

        /// <summary>
        ///     Rezerv alan 1 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 1 - Özel kullanım için ayrılmış alan")]
        public string Reserve1 { get; set; }

        /// <summary>
        ///     Rezerv alan 2 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 2 - Özel kullanım için ayrılmış alan")]
        public string Reserve2 { get; set; }

        /// <summary>
        ///     Rezerv alan 3 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 3 - Özel kullanım için ayrılmış alan")]
        public string Reserve3 { get; set; }

        /// <summary>
        ///     Rezerv alan 4 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 4 - Özel kullanım için ayrılmış alan")]
        public string Reserve4 { get; set; }

        /// <summary>
        ///     Rezerv alan 5 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 5 - Özel kullanım için ayrılmış alan")]
        public string Reserve5 { get; set; }

        /// <summary>
        ///     Rezerv alan 6 (Description: Rezerv alan / Type: String / Allow Null : N)
        /// </summary>

        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Yedek alan 6 - Özel kullanım için ayrılmış alan")]
        public string Reserve6 { get; set; }

        /// <summary>
        ///     Kalem Durumu (Description: Açık , Kapalı , İptal </br>
        ///     Oepn = 0 </br> Closed = 1 </br> Cancel = 2 / Type: Number / Allow Null : N)
        /// </summary>

        [DataMember]
        [Description("Kalem durumu - Açık, Kapalı veya İptal")]
        public OrderStatus Status { get; set; }

        /// <summary>
        ///    Kdv in fiyata dahil olup olmadığı (Description: Kdv fiyata dahil mi ? / Type: Boolean / Allow Null : N)
        /// </summary>
        [DataMember]
        [Description("KDV dahil/hariç - KDV'nin fiyata dahil olup olmadığını belirtir")]
        public bool VatInOut { get; set; }

        /// <summary>
        ///     Kdv oranı (Description: Kdv oranı / Type: Float / Allow Null : N)
        ///     %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("KDV oranı - Ürüne uygulanacak KDV yüzdesi")]
        public float Vat { get; set; }

        /// <summary>
        ///     İskonto1 (Description: İskonto1 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 1 - Birinci iskonto oranı")]
        public float Discount1 { get; set; }

        /// <summary>
        ///     İskonto2 (Description: İskonto2 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 2 - İkinci iskonto oranı")]
        public float Discount2 { get; set; }

        /// <summary>
        ///     İskonto3 (Description: İskonto3 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 3 - Üçüncü iskonto oranı")]
        public float Discount3 { get; set; }

        /// <summary>
        ///     İskonto4 (Description: İskonto4 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 4 - Dördüncü iskonto oranı")]
        public float Discount4 { get; set; }

        /// <summary>
        ///     İskonto5 (Description: İskonto5 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 5 - Beşinci iskonto oranı")]
        public float Discount5 { get; set; }

        /// <summary>
        ///     İskonto6 (Description: İskonto6 oranı / Type: Float / Allow Null : N) Not: %X formatında gönderilmelidir.
        /// </summary>
        [DataMember]
        [Description("İskonto 6 - Altıncı iskonto oranı")]
        public float Discount6 { get; set; }

        /// <summary>
        ///     Para birimi kodu (Description: Para birimi / Type: String / Allow Null : N)
        /// </summary>
        [DataMember]
        [Description("Para birimi kodu - Fiyatın para birimi (TL, EUR, USD vb.)")]
        public string CurrCode { get; set; }

        /// <summary>
        ///     Döviz Kuru (Description: Döviz fiyat / Type: Number / Allow Null : N)
        /// </summary>
        [DataMember]
        [Description("Döviz fiyatı - Orijinal para birimindeki fiyat")]
        public double CurrPrice { get; set; }

        /// <summary>
        ///     Döviz Kuru (Description: Döviz kuru / Type: Number / Allow Null : N)
        /// </summary>
        [DataMember]
        [Description("Döviz kuru - Para biriminin TL karşılığı")]
        public double CurrExc { get; set; }

        /// <summary>
        ///     Bütçe ID (Description: Bütçe ID / Type: int / Allow Null : Y)
        /// </summary>
        [DataMember]
        [Description("Bütçe ID'si - Kalemin bağlı olduğu bütçe kimlik numarası (opsiyonel)")]
        public int? BudgetId { get; set; }

        /// <summary>
        ///     Termin tarihi (Description: Termin tarihi / Type: string / Allow Null : N) şu formatta gönderilir gg.aa.yyyy
        /// </summary>
        [DataMember]
        [Description("Teslimat tarihi - Ürünün teslim edileceği tarih (gg.aa.yyyy formatında)")]
        public string DeliveryDate { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when it creates an instance, so without
        /// this hook a deserialized item would start with every field at its type default (CurrExc
        /// 0, CurrCode null, ActionCode null) instead of the values below. Defaults are set before
        /// the incoming members are read, so any member present in the message overwrites them and
        /// only absent members keep the default.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            // Must stay a call and not be replaced by field initializers: initializers also do not
            // run for instances created by DataContractSerializer.
            SetDefaults();
        }

        /// <summary>
        /// Shared by the constructor and the deserialization hook so that both creation paths start
        /// from the same state. A value added here reaches both new and deserialized items; one set
        /// only in the constructor never reaches a deserialized item. CurrExc starts at 1, so an
        /// item that sends no exchange rate is treated at a one-to-one rate with the default "TL"
        /// currency, and Vat starts at 0 with VatInOut false. BudgetId is not set here, so a
        /// deserialized item without a budget keeps null, while an item built with the constructor
        /// gets 0.
        /// </summary>
        void SetDefaults()
        {
            StockId = 0;
            Status = OrderStatus.Open;
            // The same ActionCode default applies to every line that does not send its own code;
            // this value must stay within the 20-character StringLength limit declared on the
            // property.
            ActionCode = "Order";
            VatInOut = false;
            CurrCode = "TL";
            Vat = 0;
            // A rate of 1 keeps any conversion of Price through CurrExc unchanged when no rate is
            // sent; with the type default of 0 such a conversion would give 0. For example, a
            // Price of 250 at rate 1 stays 250.
            CurrExc = 1;
        }

        // Read by AddOrder (CyraRia/WinSvc/EntegrasyonLib.AddOrder.cs) and AddOrderRecId
        // (CyraRia/WinSvc/EntegrasyonLib.AddOrderRecId.cs), which write them to the order lines.
        [DataMember] public double RemainingAmount { get; set; }
        [DataMember] public string VariantCode { get; set; }
        [DataMember] public string UnitCode { get; set; }
        [DataMember] public int LineType { get; set; }
        [DataMember] public string Description3 { get; set; }
        [DataMember] public string ItemType { get; set; }
        [DataMember] public string Note { get; set; }
        [DataMember] public double VatAmount { get; set; }
        [DataMember] public double Discount1Amount { get; set; }
        [DataMember] public double Discount2Amount { get; set; }
        [DataMember] public double Discount3Amount { get; set; }
        [DataMember] public double ListPrice { get; set; }
        [DataMember] public string SpecialCode { get; set; }
    }
}
