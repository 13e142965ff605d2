/*
 * Defines the data contract for one line of a delivery document: stock code, quantities, price,
 * lot, six discount amounts, VAT, currency and variant fields. Default values are set in one
 * place, SetDefaults, which is called from the constructor and from the OnDeserializing callback.
 * Both calls are needed because the data contract serializer creates instances without running
 * constructors. The callback runs before any member value is read, so values in the incoming
 * message replace the defaults, while absent optional members keep them. Only members marked
 * DataMember are written or read.
 */
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Teslimat Kalemi - Teslimat belgesindeki tek bir ürün veya hizmet kalemini temsil eden sınıf
    /// </summary>
    [DataContract]
    public class DeliveryItem
    {
        public DeliveryItem()
        {
            SetDefaults();
        }

        /// <summary>
        /// Without this callback, a deserialized item missing these members would hold zero values.
        /// For example, an item sent without CurrExc gets a rate of 1.0 instead of 0, and one
        /// without Status gets Open instead of the enum's zero value.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            SetDefaults();
        }

        void SetDefaults()
        {
            // Default values for fields that may be missing
            this.Status = InvoiceStatus.Open;
            VatInOut = false;

            this.CurrCode = CurrCode.TL;
            // A rate of 1.0 matches the TL default, so an item created without currency data
            // carries a unit rate rather than 0.
            this.CurrExc = 1.0;
        }

        /// <summary>
        /// With EmitDefaultValue true, a null stock code is still written to the message, as a nil element.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true),
        Description("Stok numarası. Teslim edilen ürünün veya hizmetin stok kodudur."),
        StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 50 Karakter")]
        public string StockNo { get; set; }
        /// <summary>
        /// IsRequired makes deserialization fail when the Quantity element is absent, and
        /// EmitDefaultValue makes the serializer write it even when it is 0.
        /// </summary>
        [DataMember(EmitDefaultValue = true, IsRequired = true),
        Description("Miktar. Teslim edilen ürün veya hizmetin miktarıdır.")]
        public double Quantity { get; set; }
        [DataMember,
        Description("İkinci miktar. Alternatif veya ek miktar bilgisidir.")]
        public double Quantity2 { get; set; }
        [DataMember,
        Description("Üçüncü miktar. Alternatif veya ek miktar bilgisidir.")]
        public double Quantity3 { get; set; }
        [DataMember,
        Description("Birim fiyat. Teslim edilen ürün veya hizmetin birim fiyatı.")]
        public double Price { get; set; }
        [DataMember,
        Description("Lot ID. Ürünün parti veya lot numarasıdır.")]
        public int LotId { get; set; }
        /// <summary>
        /// StringLength is only enforced where DataAnnotations validation is run; the serializer
        /// itself accepts longer text.
        /// </summary>
        [DataMember,
        Description("Açıklama. Teslimat kalemi ile ilgili açıklama alanıdır."),
        StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 100 Karakter")]
        public string Description { get; set; }
        [DataMember,
        Description("Durum. Teslimat kaleminin açık, kapalı veya iptal edilmiş durumunu belirtir.")]
        public InvoiceStatus Status { get; set; }
        [DataMember,
        Description("KDV oranı. Teslimat kalemine uygulanan katma değer vergisi oranı.")]
        public double Vat { get; set; }
        [DataMember,
        Description("İlk indirim tutarı. Teslimat kalemine uygulanan birinci indirim tutarı.")]
        public double Discount1 { get; set; }
        [DataMember,
        Description("İkinci indirim tutarı. Teslimat kalemine uygulanan ikinci indirim tutarı.")]
        public double Discount2 { get; set; }
        [DataMember,
        Description("Üçüncü indirim tutarı. Teslimat kalemine uygulanan üçüncü indirim tutarı.")]
        public double Discount3 { get; set; }
        [DataMember,
        Description("Dördüncü indirim tutarı. Teslimat kalemine uygulanan dördüncü indirim tutarı.")]
        public double Discount4 { get; set; }
        [DataMember,
        Description("Beşinci indirim tutarı. Teslimat kalemine uygulanan beşinci indirim tutarı.")]
        public double Discount5 { get; set; }
        [DataMember,
        Description("Altıncı indirim tutarı. Teslimat kalemine uygulanan altıncı indirim tutarı.")]
        public double Discount6 { get; set; }
        [DataMember,
        Description("KDV dahil/harici durumu. KDV'nin fiyata dahil olup olmadığını belirtir.")]
        public bool VatInOut { get; set; }
        [DataMember,
        Description("Para birimi kodu. Teslimat kaleminin para birimini belirtir.")]
        public CurrCode CurrCode { get; set; }
        /// <summary>
        /// This member has no DataMember, so the data contract serializer neither writes nor reads
        /// it, and on a deserialized item it stays 0.
        /// </summary>
        [Description("Dövizli birim fiyat. Teslimat kaleminin döviz cinsinden birim fiyatı.")]
        public double CurrPrice { get; set; }
        [DataMember,
        Description("Kur oranı. Teslimat kaleminin para birimi dönüşüm oranı.")]
        public double CurrExc { get; set; }
        [DataMember,
        Description("Birim adı. Teslimat kaleminin ölçü birimi adıdır.")]
        public string UnitName { get; set; }            

        // Read by EntegrasyonLib.AddDelivery.
        [DataMember] public string Barcode { get; set; }
        /// <summary>
        /// These members, like all others here, have no Order, so the serializer places them
        /// alphabetically by name rather than in declaration order. Missing strings arrive as null
        /// and a missing Type as 0.
        /// </summary>
        [DataMember] public int Type { get; set; }
        [DataMember] public string Feature1 { get; set; }
        [DataMember] public string Feature2 { get; set; }
        [DataMember] public string Feature3 { get; set; }
        [DataMember] public string Feature4 { get; set; }
        [DataMember] public string Color { get; set; }
        [DataMember] public string Size1 { get; set; }
        [DataMember] public string SpeCode { get; set; }
    }
}
