/*
 * Carries one delivery notice as a data contract: receipt, account, depot, receiver and payment
 * header fields, plus the DeliveryItemList of lines. InferDefaults sets the status, currency and
 * exchange rate. It runs from the constructor and again from the OnDeserializing hook, so a
 * serializer that skips constructors starts from the same values before incoming members overwrite
 * them. The DataMember flags decide which members must appear and which are dropped when they hold
 * a default value. The StringLength limits take effect only when a DataAnnotations validator is
 * run over the object.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class DeliveryModel // Dış entegrasyon katmanının gönderdiği teslimat bildiriminin ana sözleşmesi; fiş, cari, depo ve kalem bilgilerini tek gövdede toplar.
    {
        /// <summary>
        /// Ettn gets its empty-string start only here. OnDeserializing restores the other three
        /// defaults but not Ettn, so a deserializer that bypasses this constructor and receives no
        /// Ettn member leaves it null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeliveryModel()
        {
            Ettn = ""; InferDefaults();
        }

        /// <summary>
        /// Runs before any member is read. DataContractSerializer does not call the constructor, so
        /// without this hook a payload lacking DeliveryStatus, CurrCode or CurrExc would leave the
        /// enums at their zero values and the rate at 0. Members present in the payload are
        /// assigned after this and override these values.
        /// </summary>
        [OnDeserializing]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeserializing(StreamingContext context)
        {
            InferDefaults();
        }

        /// <summary>
        /// Called from both the constructor and the deserializing hook, so a change here affects
        /// new and deserialized instances alike. Example: a payload with a non-TL CurrCode and no
        /// CurrExc ends with that currency and a rate of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InferDefaults()
        {
            // Gönderilmeyen durum, para birimi ve kur bilgileri için varsayılanlar atanır.
            DeliveryStatus = DeliveryStatus.Open;
            CurrCode = CurrCode.TL; CurrExc = 1;
        }
        /// <summary>
        /// IsRequired with EmitDefaultValue false means a payload without ApiKey fails
        /// deserialization, and serializing an instance whose ApiKey is null throws, because a
        /// required member would be omitted. The 10-character cap applies only under validation: an
        /// 11-character key deserializes but fails a Validator check with the given message.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 10 Karakter")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public string ApiKey { get; set; }
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı MAx : 30 Karakter")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Fiş numarası. İşlem yapılan fişin benzersiz numarası.")]
        public string ReceiptNo { get; set; }
        /// <summary>
        /// InferDefaults does not set this, so a new instance holds the enum's zero value. Because
        /// the member is required and EmitDefaultValue is false, serializing while it still holds
        /// that zero value throws.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Teslimat tipi. Satış, satın alma, iade gibi işlemin türünü belirtir.")]
        public DeliveryType DeliveryType { get; set; }
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 20 Karakter")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("İşlem kodu. Teslimat işleminin kodunu belirtir.")]
        public string TransCode { get; set; }
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 30 KArakter")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Cari numarası. Her cari için benzersiz olmalıdır.")]
        public string ActNo { get; set; }
        /// <summary>
        /// Kept as a plain string with no length cap and no parsing here, so its format is whatever
        /// the sender supplies. The same holds for paymentduedate, SendDate, SevkTarihi and
        /// ProductionDate.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("İşlem tarihi. Teslimatın gerçekleştiği tarih bilgisidir.")]
        public string TransDate { get; set; }
        /// <summary>
        /// Optional on input: if absent, it stays Open from InferDefaults. On output it is skipped
        /// whenever it equals the enum's zero value.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        [Description("Teslimat durumu. Açık, kapalı veya iptal edilmiş durumunu belirtir.")]
        public DeliveryStatus DeliveryStatus { get; set; }
        /// <summary>
        /// EmitDefaultValue true and no assigned default, so an unset CompanyId is always written
        /// as 0. Cperiodid behaves the same way.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int CompanyId { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int Cperiodid { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 30 Karakter")]
        [Description("Çalışan numarası. Teslimatı gerçekleştiren personelin numarasıdır.")]
        public string EmployeeNo { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(36, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 36 Karakter")]
        [Description("ETTN numarası. Elektronik belge takip numarasıdır.")]
        public string Ettn { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Para birimi kodu. Teslimatın para birimini belirtir.")]
        public CurrCode CurrCode { get; set; }
        /// <summary>
        /// Defaults to 1 rather than 0, so an omitted rate does not zero out conversions. It is
        /// written even when a sender sets it to 0.
        /// </summary>
        [Description("Kur oranı. Para birimi dönüşüm oranı bilgisidir.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public double CurrExc { get; set; }
        /// <summary>
        /// Declared as double, unlike the int identifiers above. Unset, it is written as 0.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Fiş tipi ID. Teslimat fişinin türünü belirtir.")]
        public double ReceiptTypeId { get; set; }
        [Description("Grup kodu. Teslimatın ait olduğu grup veya kategori kodudur.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 100 Karakter")]
        public string GroupCode { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 100 Karakter")]
        [Description("Özel kod 1. Teslimata ait ek tanımlama veya kategori kodudur.")]
        public string SpecCode1 { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 100 Karakter")]
        [Description("Özel kod 2. Teslimata ait ek tanımlama veya kategori kodudur.")]
        public string SpecCode2 { get; set; }
        [Description("Açıklama. Teslimat ile ilgili genel açıklama alanıdır.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 100 Karakter")]
        public string Description { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Ek açıklama 1. Teslimat ile ilgili detaylı bilgi alanıdır.")]
        [StringLength(500, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 500 Karakter")]
        public string Description1 { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Ek açıklama 2. Teslimat ile ilgili detaylı bilgi alanıdır.")]
        [StringLength(500, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 500 Karakter")]
        public string Description2 { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Depo numarası. Teslimatın gerçekleştiği depo kodudur.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı Max : 30 Karakter")]
        public string DepotNo { get; set; }
        /// <summary>
        /// The three driver fields, DocumentNot and Plaka have no StringLength, so validation puts
        /// no length limit on them.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Varsayılan sürücü adı. Teslimatı yapan sürücünün adıdır.")]
        public string DefDrvName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Varsayılan sürücü soyadı. Teslimatı yapan sürücünün soyadıdır.")]
        public string DefDrvSurName { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Varsayılan sürücü TC kimlik numarası.")]
        public string DefDrvTCNO { get; set; }
        [Description("Belge notu. Teslimat belgesi ile ilgili ek not alanıdır.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public string DocumentNot { get; set; }
        [Description("Araç plakası. Teslimatı yapan aracın plaka numarasıdır.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public string Plaka { get; set; }
        [Description("Teslimat adresi. Alıcıya ait adres bilgilerini içerir.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public Address Address { get; set; }
        /// <summary>
        /// The Receiver_* strings each carry their own cap, enforced only through validation. All
        /// of them report the same message without a maximum, unlike the header fields.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı adı. Teslimatı alan kişinin veya kurumun adıdır.")]
        [StringLength(80, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Name { get; set; }
        /// <summary>
        /// Capped at 11 characters. Example: a 10-character value passes, while a 12-character
        /// value fails validation with "Karakter uzunluk sınırı aşıldı".
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı vergi numarası. Teslimatı alan kişinin veya kurumun vergi kimlik numarasıdır.")]
        [StringLength(11, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Taxno { get; set; }
        [Description("Alıcı e-posta adresi. Teslimatı alan kişinin veya kurumun e-posta adresidir.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Email { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı telefon numarası. Teslimatı alan kişinin veya kurumun sabit telefon numarasıdır.")]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Phone { get; set; }
        [Description("Alıcı GSM numarası. Teslimatı alan kişinin veya kurumun cep telefonu numarasıdır.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Gsm { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Alıcı adres 1 satırı. Teslimat adresinin ilk kısmı.")]
        public string Receiver_Address1 { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Alıcı adres 2 satırı. Teslimat adresinin ikinci kısmı.")]
        public string Receiver_Address2 { get; set; }
        /// <summary>
        /// Capped at 5 characters. A 6-character postcode fails validation, but it deserializes and
        /// serializes without error.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı posta kodu. Teslimat adresinin posta kodu bilgisidir.")]
        [StringLength(5, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_PostCode { get; set; }
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı ilçe bilgisi. Teslimat adresinin ilçe bilgisidir.")]
        public string Receiver_Town { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı şehir bilgisi. Teslimat adresinin şehir bilgisidir.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_City { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı bölge bilgisi. Teslimat adresinin bölge bilgisidir.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Region { get; set; }
        [Description("Alıcı eyalet bilgisi. Teslimat adresinin eyalet bilgisidir.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_State { get; set; }
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Alıcı ülke bilgisi. Teslimat adresinin ülke bilgisidir.")]
        public string Receiver_Country { get; set; }
        [Description("Alıcı GİB etiket bilgisi. Elektronik belge işlemlerinde kullanılan etiket bilgisidir.")]
        [StringLength(64, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public string Receiver_gibetiket { get; set; }
        /// <summary>
        /// A bool with EmitDefaultValue true, so it is always written and reads false when the
        /// sender omits it.
        /// </summary>
        [Description("İnternet satış durumu. Teslimatın internet üzerinden yapılıp yapılmadığını belirtir.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        public bool isnetsale { get; set; }
        /// <summary>
        /// An int with no assigned default, so an omitted value arrives as 0 and is written back as
        /// 0.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Ödeme yöntemi kodu. Teslimatın ödeme şekli bilgisidir.")]
        public int paymentmeanscode { get; set; }
        [Description("Talimat notu. Teslimat ile ilgili özel talimat veya açıklama alanıdır.")]
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string instructionnote { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Ödeme vade tarihi. Teslimatın ödeme vadesi bilgisidir.")]
        public string paymentduedate { get; set; }
        [DataMember(IsRequired = false, EmitDefaultValue = true)]
        [Description("Ödeme kanal kodu. Teslimatın ödeme kanalını belirtir.")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string paymentcannelcode { get; set; }
        /// <summary>
        /// Required, and not emitted when null. A payload without the list fails deserialization,
        /// and serializing an instance whose list is null throws. An empty list is not a default
        /// value, so it is written and accepted.
        /// </summary>
        [Description("Teslimat kalemleri listesi. Teslimat kapsamında gönderilen ürün veya hizmetlerin listesidir.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public List<DeliveryItem> DeliveryItemList { get; set; }

        // Read by EntegrasyonLib.AddDelivery.
        [DataMember] public string PaymentCode { get; set; }
        /// <summary>
        /// This member and the ones below use plain DataMember. They are optional on input, written
        /// even when null or 0, and carry no StringLength, so validation sets no length limit on
        /// them.
        /// </summary>
        [DataMember] public string DueDateDesc { get; set; }
        [DataMember] public string CustomerNumber1 { get; set; }
        [DataMember] public string CustomerNumber2 { get; set; }
        [DataMember] public string SendDate { get; set; }
        [DataMember] public string DocumentCode { get; set; }
        [DataMember] public string Uxcode1 { get; set; }
        [DataMember] public string Uxcode2 { get; set; }
        /// <summary>
        /// The only int in this trailing group. When unset it is written as 0, not omitted.
        /// </summary>
        [DataMember] public int CsTypeCode { get; set; }
        [DataMember] public string EBelgeCargoCompany { get; set; }
        [DataMember] public string FirmaKodu { get; set; }
        [DataMember] public string NakliyeKodu { get; set; }
        [DataMember] public string TasiyiciKodu { get; set; }
        [DataMember] public string IrsaliyeSerial { get; set; }
        [DataMember] public string IrsaliyeNumber { get; set; }
        [DataMember] public string TaxOffice { get; set; }
        [DataMember] public string AuxilliaryCode { get; set; }
        [DataMember] public string DocumentId { get; set; }
        [DataMember] public string Description3 { get; set; }
        /// <summary>
        /// Another free-form date string, read without parsing. Its format rests on the sender,
        /// like TransDate.
        /// </summary>
        [DataMember] public string SevkTarihi { get; set; }
        [DataMember] public string ProductionDate { get; set; }
        [DataMember] public string CargoTaxNumber { get; set; }
        [DataMember] public string ReportCurrency { get; set; }
        [DataMember] public string Note { get; set; }
        [DataMember] public string ShippingNote { get; set; }
        /// <summary>
        /// Last contract member. Adding a member after it with plain DataMember keeps it optional,
        /// so older payloads without it still deserialize.
        /// </summary>
        [DataMember] public string WaybillItemType { get; set; }
    }
}
