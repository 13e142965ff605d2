using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Sipariş başlık bilgisi için gönderililir
    /// </summary>
    [Description("Sipariş başlık bilgisi için gönderililir")]
    [DataContract]
    public class OrderModel
    {
        /// <summary>
        /// A new order starts with an empty Notes, zero withholding and budget, a due date of now,
        /// and the shared defaults.
        /// </summary>
        public OrderModel()
        {
            // Notes, StopajRate, Stopaj, BudgetId and paymentduedate are set only here, not in
            // SetDefaults. A received order that omits them therefore gets null, not these values.
            Notes = "";
            // The value 0 rather than null makes a new order serialize an explicit zero rate
            // instead of a nil element.
            StopajRate = 0;
            Stopaj = 0;
            // BudgetId is nullable. Setting 0 here means a new order sends a zero budget id unless
            // the caller clears it to null.
            BudgetId = 0;
            // An empty format string acts like "G", so the text follows the current culture and
            // includes the time. For example, it could be "05.03.2024 14:07:09" on a Turkish
            // machine. This is not guaranteed to match the 'gg.aa.yyyy' form that TransDate asks
            // for.
            paymentduedate = DateTime.Now.ToString("");
            // This runs last, so the values set in SetDefaults win over anything set earlier in
            // the constructor.
            SetDefaults();
        }

        /// <summary>
        /// This callback must keep its StreamingContext parameter. Without the OnDeserializing
        /// attribute, an incoming order that omits TransType, CurrCode, CurrExc, KeyField or
        /// OrderStatus would get 0 or the first enum member instead of the defaults below.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not call the constructor, so this callback is the only
            // place defaults are set on a received order. It runs before any member is read, so
            // values in the payload overwrite these defaults, and members missing from the payload
            // keep them.
            SetDefaults();
        }

        /// <summary>
        /// These are the defaults shared by new and received orders. A default that must also apply
        /// to received data belongs here. A default placed only in the constructor covers new
        /// orders only.
        /// </summary>
        private void SetDefaults()
        {
            // OrderStatus is marked EmitDefaultValue = false. If Open is the enum's zero value, it
            // is left out on serialization, and the receiver's own OnDeserializing restores it.
            OrderStatus = Model.OrderStatus.Open;
            // 103 is the transaction type that the TransType description gives as its default. A
            // caller sending another order type must set TransType after construction.
            TransType = 103;
            // TL is paired with the rate of 1 on the next line. Changing the currency default
            // without changing the rate would send a foreign currency valued one-to-one.
            CurrCode = CurrCode.TL;
            // The exchange rate is the TL value of one unit of CurrCode, so it stays 1 while the
            // currency is TL. For example, 100 units at rate 1 equal 100 TL.
            CurrExc = 1;
            // FieldNo is the default key field. A received order that omits KeyField gets FieldNo
            // here rather than the enum's zero value.
            KeyField = KeyField.FieldNo;
        }

        /// <summary>
        /// API erişim anahtarı - Sistem entegrasyonu için gerekli güvenlik kodu
        /// </summary>
        [DescriptionAttribute("API erişim anahtarı - Sistem entegrasyonu için gerekli güvenlik kodu")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ApiKey { get; set; }

        /// <summary>
        /// Fiş numarası - Siparişin benzersiz belge numarası
        /// </summary>
        [DescriptionAttribute("Fiş numarası - Siparişin benzersiz belge numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ReceiptNo { get; set; }

        /// <summary>
        /// İşlem kodu - Siparişin türünü belirten kod
        /// </summary>
        [DescriptionAttribute("İşlem kodu - Siparişin türünü belirten kod")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string TransCode { get; set; }

        /// <summary>
        /// İşlem tipi - Siparişin sistem içindeki işlem türü numarası (varsayılan: 103)
        /// </summary>
        [DescriptionAttribute("İşlem tipi - Siparişin sistem içindeki işlem türü numarası (varsayılan: 103)")]
        [DataMember]
        public int TransType { get; set; }

        /// <summary>
        /// Cari hesap kodu - Müşteri/tedarikçi hesap kodu
        /// </summary>
        [DescriptionAttribute("Cari hesap kodu - Müşteri/tedarikçi hesap kodu")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ActNo { get; set; }

        /// <summary>
        /// Cari hesap ID'si - Müşteri/tedarikçi benzersiz kimlik numarası
        /// </summary>
        [DescriptionAttribute("Cari hesap ID'si - Müşteri/tedarikçi benzersiz kimlik numarası")]
        [DataMember]
        public int ActId { get; set; }

        /// <summary>
        /// İşlem tarihi - Tarih formatı 'gg.aa.yyyy' şeklinde gönderilmeli
        /// </summary>
        [DescriptionAttribute("İşlem tarihi - Tarih formatı 'gg.aa.yyyy' şeklinde gönderilmeli")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string TransDate { get; set; }

        /// <summary>
        /// Sipariş durumu - Açık, Kapalı veya İptal edilmiş
        /// </summary>
        [DescriptionAttribute("Sipariş durumu - Açık, Kapalı veya İptal edilmiş")]
        [DataMember(EmitDefaultValue = false)]
        public OrderStatus OrderStatus { get; set; }

        /// <summary>
        /// Personel numarası - Siparişi alan personelin kodu
        /// </summary>
        [DescriptionAttribute("Personel numarası - Siparişi alan personelin kodu")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string EmployeeNo { get; set; }

        /// <summary>
        /// Para birimi kodu - TL, EUR, USD, GBP, JPY
        /// </summary>
        [DescriptionAttribute("Para birimi kodu - TL, EUR, USD, GBP, JPY")]
        [DataMember]
        public CurrCode CurrCode { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [DescriptionAttribute("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int CompanyId { get; set; }

        /// <summary>
        /// Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
        /// </summary>
        [DescriptionAttribute("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]
        public int Cperiodid { get; set; }

        /// <summary>
        /// Anahtar alan - Arama ve sıralama için kullanılan alan
        /// </summary>
        [DescriptionAttribute("Anahtar alan - Arama ve sıralama için kullanılan alan")]
        [DataMember]
        public KeyField KeyField { get; set; }

        /// <summary>
        /// Döviz kuru - Yabancı para biriminin TL karşılığı
        /// </summary>
        [DescriptionAttribute("Döviz kuru - Yabancı para biriminin TL karşılığı")]
        [DataMember]
        public double CurrExc { get; set; }

        /// <summary>
        /// Notlar - Sipariş hakkında ek açıklama ve bilgiler
        /// </summary>
        [DescriptionAttribute("Notlar - Sipariş hakkında ek açıklama ve bilgiler")]
        [DataMember]
        public string Notes { get; set; }

        /// <summary>
        /// Alıcı adı - Siparişi teslim alacak kişi/kurum adı
        /// </summary>
        [DescriptionAttribute("Alıcı adı - Siparişi teslim alacak kişi/kurum adı")]
        [StringLength(80, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Name { get; set; }

        /// <summary>
        /// Alıcı vergi numarası - Alıcının vergi kimlik numarası
        /// </summary>
        [DescriptionAttribute("Alıcı vergi numarası - Alıcının vergi kimlik numarası")]
        [StringLength(40, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Taxno { get; set; }

        /// <summary>
        /// Alıcı e-posta adresi - İletişim için e-posta
        /// </summary>
        [DescriptionAttribute("Alıcı e-posta adresi - İletişim için e-posta")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Email { get; set; }

        /// <summary>
        /// Alıcı telefon numarası - Sabit hat telefon numarası
        /// </summary>
        [DescriptionAttribute("Alıcı telefon numarası - Sabit hat telefon numarası")]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Phone { get; set; }

        /// <summary>
        /// Alıcı GSM numarası - Mobil telefon numarası
        /// </summary>
        [DescriptionAttribute("Alıcı GSM numarası - Mobil telefon numarası")]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Gsm { get; set; }

        /// <summary>
        /// Alıcı adres 1 - Ana teslimat adresi
        /// </summary>
        [DescriptionAttribute("Alıcı adres 1 - Ana teslimat adresi")]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Address1 { get; set; }

        /// <summary>
        /// Alıcı adres 2 - Ek adres bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı adres 2 - Ek adres bilgisi")]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Address2 { get; set; }

        /// <summary>
        /// Alıcı posta kodu - Teslimat adresinin posta kodu
        /// </summary>
        [DescriptionAttribute("Alıcı posta kodu - Teslimat adresinin posta kodu")]
        [StringLength(5, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_PostCode { get; set; }

        /// <summary>
        /// Alıcı ilçe - Teslimat adresinin ilçe bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı ilçe - Teslimat adresinin ilçe bilgisi")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Town { get; set; }

        /// <summary>
        /// Alıcı şehir - Teslimat adresinin şehir bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı şehir - Teslimat adresinin şehir bilgisi")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_City { get; set; }

        /// <summary>
        /// Alıcı bölge - Teslimat adresinin bölge bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı bölge - Teslimat adresinin bölge bilgisi")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Region { get; set; }

        /// <summary>
        /// Alıcı eyalet/il - Teslimat adresinin il/eyalet bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı eyalet/il - Teslimat adresinin il/eyalet bilgisi")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_State { get; set; }

        /// <summary>
        /// Alıcı ülke - Teslimat adresinin ülke bilgisi
        /// </summary>
        [DescriptionAttribute("Alıcı ülke - Teslimat adresinin ülke bilgisi")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_Country { get; set; }

        /// <summary>
        /// Alıcı GIB etiketi - Gelir İdaresi Başkanlığı e-fatura etiketi
        /// </summary>
        [DescriptionAttribute("Alıcı GIB etiketi - Gelir İdaresi Başkanlığı e-fatura etiketi")]
        [StringLength(64, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Receiver_gibetiket { get; set; }

        /// <summary>
        /// Grup kodu - Siparişi kategorize etmek için kullanılan grup kodu
        /// </summary>
        [DescriptionAttribute("Grup kodu - Siparişi kategorize etmek için kullanılan grup kodu")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string GroupCode { get; set; }

        /// <summary>
        /// Özel kod 1 - Firma özel kullanımı için ayrılmış alan
        /// </summary>
        [DescriptionAttribute("Özel kod 1 - Firma özel kullanımı için ayrılmış alan")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string SpecCode1 { get; set; }

        /// <summary>
        /// Özel kod 2 - Firma özel kullanımı için ayrılmış alan
        /// </summary>
        [DescriptionAttribute("Özel kod 2 - Firma özel kullanımı için ayrılmış alan")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string SpecCode2 { get; set; }

        /// <summary>
        /// Fiş türü ID'si - Sipariş fişinin türünü belirten kimlik numarası
        /// </summary>
        [DescriptionAttribute("Fiş türü ID'si - Sipariş fişinin türünü belirten kimlik numarası")]
        [DataMember]
        public int ReceiptTypeId { get; set; }

        /// <summary>
        /// Açıklama - Sipariş hakkında genel açıklama
        /// </summary>
        [DescriptionAttribute("Açıklama - Sipariş hakkında genel açıklama")]
        [StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Açıklama 1 - Ek açıklama bilgisi
        /// </summary>
        [DescriptionAttribute("Açıklama 1 - Ek açıklama bilgisi")]
        [StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Description1 { get; set; }

        /// <summary>
        /// Açıklama 2 - İkinci ek açıklama bilgisi
        /// </summary>
        [DescriptionAttribute("Açıklama 2 - İkinci ek açıklama bilgisi")]
        [StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Description2 { get; set; }

        /// <summary>
        /// Depo kodu - Siparişin çıkacağı depo kodu
        /// </summary>
        [DescriptionAttribute("Depo kodu - Siparişin çıkacağı depo kodu")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string DepotNo { get; set; }

        /// <summary>
        /// Stopaj oranı - Vergi stopajı oranı (opsiyonel)
        /// </summary>
        [DescriptionAttribute("Stopaj oranı - Vergi stopajı oranı (opsiyonel)")]
        [DataMember]
        public Nullable<decimal> StopajRate { get; set; }

        /// <summary>
        /// Stopaj tutarı - Hesaplanmış vergi stopajı tutarı (opsiyonel)
        /// </summary>
        [DescriptionAttribute("Stopaj tutarı - Hesaplanmış vergi stopajı tutarı (opsiyonel)")]
        [DataMember]
        public Nullable<decimal> Stopaj { get; set; }

        /// <summary>
        /// Bütçe ID'si - Siparişin bağlı olduğu bütçe kimlik numarası (opsiyonel)
        /// </summary>
        [DescriptionAttribute("Bütçe ID'si - Siparişin bağlı olduğu bütçe kimlik numarası (opsiyonel)")]
        [DataMember]
        public Nullable<int> BudgetId { get; set; }

        /// <summary>
        /// Depo ID'si - Siparişin çıkacağı depo kimlik numarası
        /// </summary>
        [DescriptionAttribute("Depo ID'si - Siparişin çıkacağı depo kimlik numarası")]
        [DataMember]
        public int DepotId { get; set; }

        /// <summary>
        /// Adres bilgisi - Detaylı adres nesnesi
        /// </summary>
        [DescriptionAttribute("Adres bilgisi - Detaylı adres nesnesi")]
        [DataMember]
        public Address Address { get; set; }

        /// <summary>
        /// Net satış mı - KDV dahil/hariç durumunu belirtir
        /// </summary>
        [DescriptionAttribute("Net satış mı - KDV dahil/hariç durumunu belirtir")]
        [DataMember]
        public bool isnetsale { get; set; }

        /// <summary>
        /// Ödeme yöntemi kodu - Nakit, kredi kartı, havale vb.
        /// </summary>
        [DescriptionAttribute("Ödeme yöntemi kodu - Nakit, kredi kartı, havale vb.")]
        [DataMember]
        public int paymentmeanscode { get; set; }

        /// <summary>
        /// Talimat notu - Ödeme ile ilgili özel talimatlar
        /// </summary>
        [DescriptionAttribute("Talimat notu - Ödeme ile ilgili özel talimatlar")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string instructionnote { get; set; }

        /// <summary>
        /// Ödeme vade tarihi - Ödemenin yapılması gereken tarih
        /// </summary>
        [DescriptionAttribute("Ödeme vade tarihi - Ödemenin yapılması gereken tarih")]
        [DataMember]
        public string paymentduedate { get; set; }

        /// <summary>
        /// Ödeme kanal kodu - Ödeme kanalını belirten kod
        /// </summary>
        [DescriptionAttribute("Ödeme kanal kodu - Ödeme kanalını belirten kod")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string paymentcannelcode { get; set; }

        /// <summary>
        /// Sipariş kalem listesi - Siparişe ait ürün/hizmet kalemleri
        /// </summary>
        [DescriptionAttribute("Sipariş kalem listesi - Siparişe ait ürün/hizmet kalemleri")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<OrderItem> OrderItemList { get; set; }

        // Read by AddOrder (CyraRia/WinSvc/EntegrasyonLib.AddOrder.cs) and AddOrderRecId
        // (CyraRia/WinSvc/EntegrasyonLib.AddOrderRecId.cs), which write them to the order header.
        [DataMember] public int SalesmanRef { get; set; }
        [DataMember] public int ApprovalStatus { get; set; }
        [DataMember] public int CustAccepted { get; set; }
        [DataMember] public int CustOrderType { get; set; }
        [DataMember] public string ProjectCode { get; set; }
        [DataMember] public int PurchReceivingFicheRef { get; set; }
        [DataMember] public string CustOrderNo { get; set; }
        [DataMember] public string CustOrderDate { get; set; }
        [DataMember] public int ExtenRef { get; set; }
        [DataMember] public string Description3 { get; set; }
        [DataMember] public int CreatedBy { get; set; }
        [DataMember] public int ModifiedBy { get; set; }
        [DataMember] public string CreatedDate { get; set; }
        [DataMember] public string ModifiedDate { get; set; }
        [DataMember] public double TotalVAT { get; set; }
        [DataMember] public string VatExceptionReason { get; set; }
        [DataMember] public string WithholdingCode { get; set; }
        [DataMember] public int VatWithholdingsDone { get; set; }
        [DataMember] public int ProvOVATDone { get; set; }
        [DataMember] public int Billed { get; set; }
        [DataMember] public int GenExcTyp { get; set; }
        [DataMember] public double VatExRate { get; set; }
        [DataMember] public double VatExPrPart { get; set; }
        [DataMember] public int PurchBranchRef { get; set; }
        [DataMember] public int ReasonId { get; set; }
        [DataMember] public string OrderReason { get; set; }
        [DataMember] public string ShippingAgent { get; set; }
        [DataMember] public string ShippingInfo { get; set; }
        [DataMember] public string AuthCode { get; set; }
        [DataMember] public string CnfText6 { get; set; }
        [DataMember] public string CnfText7 { get; set; }
        [DataMember] public string CnfText8 { get; set; }
        [DataMember] public string CnfText9 { get; set; }
        [DataMember] public string CnfText10 { get; set; }
        [DataMember] public string CnfCsd10 { get; set; }
        [DataMember] public string CnfDate2 { get; set; }
        [DataMember] public string CnfDate3 { get; set; }
        [DataMember] public string CnfDate4 { get; set; }
        [DataMember] public string CnfDate5 { get; set; }
        [DataMember] public string CnfDate6 { get; set; }
        [DataMember] public double Cnf8 { get; set; }
        [DataMember] public double Cnf9 { get; set; }
        [DataMember] public string Extra14 { get; set; }
        [DataMember] public string Extra15 { get; set; }
        [DataMember] public string Extra16 { get; set; }
        [DataMember] public string Extra17 { get; set; }
    }
}
