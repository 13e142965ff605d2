using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// With [DataContract], only members marked [DataMember] go over the wire, so CurrPrice is
    /// never serialized or read from a message. The [StringLength] limits are not applied by the
    /// serializer; they take effect only when the object is passed through DataAnnotations
    /// validation. StockNo combines IsRequired = true with EmitDefaultValue = false.
    /// Serializing an item whose StockNo is null therefore makes
    /// DataContractSerializer throw instead of omitting the member.
    /// </summary>
    [DataContract]
    public class InvoiceItem
    {
        /// <summary>
        /// İşlem kodu. Fatura kaleminin türünü belirtir (stok, gelir, gider).
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = true)]
        [Description("İşlem kodu. Fatura kaleminin türünü belirtir (stok, gelir, gider).")]
        public ActionCode ActionCode { get; set; }

        /// <summary>
        /// Stok numarası. Fatura kaleminin stok kodunu belirtir.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Stok numarası. Fatura kaleminin stok kodunu belirtir.")]
        public string StockNo { get; set; }

        /// <summary>
        /// Miktar. Fatura kaleminin miktar bilgisidir.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = true)]
        [Description("Miktar. Fatura kaleminin miktar bilgisidir.")]
        public double Quantity { get; set; }

        /// <summary>
        /// İkinci miktar. Fatura kaleminin alternatif miktar bilgisidir.
        /// </summary>
        [DataMember]
        [Description("İkinci miktar. Fatura kaleminin alternatif miktar bilgisidir.")]
        public double Quantity2 { get; set; }

        /// <summary>
        /// Üçüncü miktar. Fatura kaleminin ek miktar bilgisidir.
        /// </summary>
        [DataMember]
        [Description("Üçüncü miktar. Fatura kaleminin ek miktar bilgisidir.")]
        public double Quantity3 { get; set; }

        /// <summary>
        /// Lot ID. Fatura kaleminin lot bilgisini belirtir.
        /// </summary>
        [DataMember]
        [Description("Lot ID. Fatura kaleminin lot bilgisini belirtir.")]
        public int LotId { get; set; }

        /// <summary>
        /// Bütçe ID. Fatura kaleminin ait olduğu bütçeyi belirtir.
        /// </summary>
        [DataMember]
        [Description("Bütçe ID. Fatura kaleminin ait olduğu bütçeyi belirtir.")]
        public int BudgetId { get; set; }

        /// <summary>
        /// Birim fiyat. Fatura kaleminin birim fiyat bilgisidir.
        /// </summary>
        [DataMember]
        [Description("Birim fiyat. Fatura kaleminin birim fiyat bilgisidir.")]
        public double Price { get; set; }

        /// <summary>
        /// Açıklama. Fatura kalemine ait açıklama alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama. Fatura kalemine ait açıklama alanıdır.")]
        public string Description { get; set; }

        /// <summary>
        /// Açıklama 2. Fatura kalemine ait ek açıklama alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama 2. Fatura kalemine ait ek açıklama alanıdır.")]
        public string Description2 { get; set; }

        /// <summary>
        /// Grup kodu. Fatura kaleminin ait olduğu grup bilgisidir.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "GroupCode [20] Karakter uzunluk sınırı aşıldı")]
        [Description("Grup kodu. Fatura kaleminin ait olduğu grup bilgisidir.")]
        public string GroupCode { get; set; }

        /// <summary>
        /// Özel kod 1. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode1 [20] Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 1. Fatura kalemine ait ek bilgi alanıdır.")]
        public string Speccode1 { get; set; }

        /// <summary>
        /// Özel kod 2. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Speccode2 [20] Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 2. Fatura kalemine ait ek bilgi alanıdır.")]
        public string Speccode2 { get; set; }

        /// <summary>
        /// Kalem durumu. Fatura kaleminin açık, kapalı veya iptal edilmiş durumunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Kalem durumu. Fatura kaleminin açık, kapalı veya iptal edilmiş durumunu belirtir.")]
        public InvoiceStatus Status { get; set; }

        /// <summary>
        /// Hariç tutma nedeni. Fatura kaleminin neden hariç tutulduğunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Hariç tutma nedeni. Fatura kaleminin neden hariç tutulduğunu belirtir.")]
        public string ExcludeReason { get; set; }

        /// <summary>
        /// KDV oranı. Fatura kaleminin KDV yüzdesini belirtir.
        /// </summary>
        [DataMember]
        [Description("KDV oranı. Fatura kaleminin KDV yüzdesini belirtir.")]
        public double Vat { get; set; }

        /// <summary>
        /// İndirim 1. Fatura kalemine uygulanan birinci indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 1. Fatura kalemine uygulanan birinci indirim tutarıdır.")]
        public double Discount1 { get; set; }

        /// <summary>
        /// İndirim 2. Fatura kalemine uygulanan ikinci indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 2. Fatura kalemine uygulanan ikinci indirim tutarıdır.")]
        public double Discount2 { get; set; }

        /// <summary>
        /// İndirim 3. Fatura kalemine uygulanan üçüncü indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 3. Fatura kalemine uygulanan üçüncü indirim tutarıdır.")]
        public double Discount3 { get; set; }

        /// <summary>
        /// İndirim 4. Fatura kalemine uygulanan dördüncü indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 4. Fatura kalemine uygulanan dördüncü indirim tutarıdır.")]
        public double Discount4 { get; set; }

        /// <summary>
        /// İndirim 5. Fatura kalemine uygulanan beşinci indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 5. Fatura kalemine uygulanan beşinci indirim tutarıdır.")]
        public double Discount5 { get; set; }

        /// <summary>
        /// İndirim 6. Fatura kalemine uygulanan altıncı indirim tutarıdır.
        /// </summary>
        [DataMember]
        [Description("İndirim 6. Fatura kalemine uygulanan altıncı indirim tutarıdır.")]
        public double Discount6 { get; set; }

        /// <summary>
        /// KDV dahil/haric. Fatura kaleminin KDV dahil olup olmadığını belirtir.
        /// </summary>
        [DataMember]
        [Description("KDV dahil/haric. Fatura kaleminin KDV dahil olup olmadığını belirtir.")]
        public bool VatInOut { get; set; }

        /// <summary>
        /// Para birimi kodu. Fatura kaleminin para birimini belirtir.
        /// </summary>
        [DataMember]
        [Description("Para birimi kodu. Fatura kaleminin para birimini belirtir.")]
        public CurrCode CurrCode { get; set; }

        /// <summary>
        /// Dövizli fiyat. Fatura kaleminin döviz cinsinden fiyatı.
        /// </summary>
        [Description("Dövizli fiyat. Fatura kaleminin döviz cinsinden fiyatı.")]
        public double CurrPrice { get; set; }

        /// <summary>
        /// Kur oranı. Fatura kaleminin para biriminin TL karşılığıdır.
        /// </summary>
        [DataMember]
        [Description("Kur oranı. Fatura kaleminin para biriminin TL karşılığıdır.")]
        public double CurrExc { get; set; }

        /// <summary>
        /// Rezerve alan 1. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 1. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve1 { get; set; }

        /// <summary>
        /// Rezerve alan 2. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 2. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve2 { get; set; }

        /// <summary>
        /// Rezerve alan 3. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 3. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve3 { get; set; }

        /// <summary>
        /// Rezerve alan 4. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 4. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve4 { get; set; }

        /// <summary>
        /// Rezerve alan 5. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 5. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve5 { get; set; }

        /// <summary>
        /// Rezerve alan 6. Fatura kalemine ait ek bilgi alanıdır.
        /// </summary>
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 20 Karakter")]
        [Description("Rezerve alan 6. Fatura kalemine ait ek bilgi alanıdır.")]
        public string rezerve6 { get; set; }

        /// <summary>
        /// Parti numarası. Fatura kalemine ait parti bilgisidir.
        /// </summary>
        [DataMember]
        [StringLength(15, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAX 15 Karakter")]
        [Description("Parti numarası. Fatura kalemine ait parti bilgisidir.")]
        public string partyno { get; set; }

        #region Constructor Method

        /// <summary>
        /// Used when the item is built in code. The reserve and batch fields start as empty strings
        /// rather than null, and the shared defaults come from Initialize.
        /// </summary>
        public InvoiceItem()
        {
            // These empty-string defaults are set only here and never in OnDeserializing. An item
            // read from a message that omits rezerve1 through rezerve6 or partyno will hold null
            // in those fields, not "".
            rezerve1 = "";
            rezerve2 = "";
            rezerve3 = "";
            rezerve4 = "";
            rezerve5 = "";
            rezerve6 = "";
            partyno = "";
            // Initialize touches only Status, VatInOut, CurrCode and CurrExc, none of the fields
            // set above, so the order of these calls does not change the result.
            Initialize();
        }

        /// <summary>
        /// DataContractSerializer creates instances without running the constructor. This callback
        /// runs before any member is read, so the defaults from Initialize apply to every member
        /// the incoming message leaves out. Members that are present in the message overwrite them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // Without this call, a message lacking CurrExc would leave the rate at 0 instead of 1.
            // Likewise a missing Status would leave the enum's zero value, which need not be Open.
            Initialize();
        }

        /// <summary>
        /// This is the single place for defaults that must hold on both paths, construction and
        /// deserialization. Anything added here applies to both. Anything needed on both paths that
        /// is set only in the constructor will be missing on deserialized items.
        /// </summary>
        private void Initialize()
        {
            // This makes a newly created or partly sent line open unless the caller states
            // otherwise.
            Status = InvoiceStatus.Open;
            // false means the price is treated as excluding VAT. For example, Price 100 with Vat
            // 18 stays 100 before tax rather than being read as a gross amount.
            VatInOut = false;
            CurrCode = CurrCode.TL;
            // A rate of 1 pairs with the local-currency default above, so a price of 250 in TL
            // converts to 250. A caller that switches CurrCode to another currency must also send
            // CurrExc, or the line keeps this rate of 1.
            CurrExc = 1;
        }

        #endregion

        // Read by EntegrasyonLib.AddInvoice.
        [DataMember] public int ItemType { get; set; }
        [DataMember] public double UnitPrice { get; set; }
        [DataMember] public string UnitDimension { get; set; }
        [DataMember] public double qty { get; set; }
        [DataMember] public string SpecialCode3 { get; set; }
        [DataMember] public string WaybillNumber { get; set; }
        [DataMember] public double VatWithholdingRate { get; set; }
        [DataMember] public int PaymentType { get; set; }
        [DataMember] public string CostCenter { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public string StockName { get; set; }
        [DataMember] public string PromotionCode { get; set; }
        [DataMember] public string SerialNumber { get; set; }
        [DataMember] public string SalesPersonCode { get; set; }
        [DataMember] public string ProjectCode { get; set; }
    }
}
