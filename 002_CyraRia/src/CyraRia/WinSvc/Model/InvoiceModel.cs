using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Wire contract for one invoice. Members marked IsRequired = true (ApiKey, ReceiptNo,
    /// InvoiceType, ActNo, TransDate, InvoiceItemList) must be present in the payload, or
    /// deserialization fails before any service code runs. An empty InvoiceItemList still satisfies
    /// IsRequired, because only the member's presence is checked. The StringLength limits are not
    /// applied by the serializer. They take effect only when the model is passed through data
    /// annotations validation, and they count characters, not bytes. Dates such as TransDate and
    /// paymentduedate travel as strings, so their format is not checked by this contract. Renaming
    /// a member changes its wire name, since no DataMember Name is given.
    /// </summary>
    [DataContract]
    public class InvoiceModel
    {
        #region Temel Tanımlamalar
        /// <summary>
        /// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        /// </summary>
        /// <remarks>
        /// Bu anahtar, sisteme giriş ve entegrasyon işlemleri için kullanılır. Örnek: "1234567890"
        /// </remarks>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Fiş numarası. Belgeye ait benzersiz numaradır.
        /// </summary>
        /// <remarks>
        /// Bu alan; faturalar, stok hareketleri, finansal işlemler gibi tüm işlemlerde kullanılan temel referans numarasıdır.  
        /// Örnek: "INV-2024-0001"
        /// </remarks>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Fiş numarası. Belgeye ait benzersiz numaradır.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Fatura tipi. Satış, satın alma, iade gibi işlemin türünü belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Fatura tipi. Satış, satın alma, iade gibi işlemin türünü belirtir.")]
        public InvoiceType InvoiceType { get; set; }

        /// <summary>
        /// ETTN numarası. Elektronik fatura için benzersiz tanımlayıcıdır.
        /// </summary>
        /// <remarks>
        /// UUID formatında olan bu alan, e-fatura entegrasyonlarında belgeyi sisteme tanıtmak için kullanılır.
        /// Örnek: "123e4567-e89b-12d3-a456-426614174000"
        /// </remarks>
        [DataMember]
        [Description("ETTN numarası. Elektronik fatura için benzersiz tanımlayıcıdır.")]
        public string Ettn { get; set; }

        /// <summary>
        /// İşlem kodu. Faturaya ait işlem kodunu belirtir.
        /// </summary>
        /// <remarks>
        /// Finansal sistemde faturanın türünü ya da hareketini açıklamak için kullanılır.
        /// Örnek: "SAT"
        /// </remarks>
        [DataMember]
        [Description("İşlem kodu. Faturaya ait işlem kodunu belirtir.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string TransCode { get; set; }

        /// <summary>
        /// Hesap numarası. Faturanın ait olduğu cari hesabı belirtir.
        /// </summary>
        /// <remarks>
        /// Bu alan, faturanın hangi cari hesap ile ilişkili olduğunu belirler.
        /// Örnek: "CARİ0001"
        /// </remarks>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Hesap numarası. Faturanın ait olduğu cari hesabı belirtir.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ActNo { get; set; }

        /// <summary>
        /// İşlem tarihi. Faturanın düzenlendiği tarihi belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("İşlem tarihi. Faturanın düzenlendiği tarihi belirtir.")]
        public string TransDate { get; set; }

        /// <summary>
        /// Fatura durumu. Açık, kapalı veya iptal edilmiş durumunu belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Fatura durumu. Açık, kapalı veya iptal edilmiş durumunu belirtir.")]
        public InvoiceStatus InvoiceStatus { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: 1, 2, 3 gibi numerik değerler olabilir.
        /// </remarks>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int CompanyId { get; set; }

        /// <summary>
        /// Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Dönem ID = 2024 gibi bir değer olabilir.
        /// </remarks>
        [DataMember]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int Cperiodid { get; set; }

        /// <summary>
        /// Vergi dairesi. Faturanın ait olduğu vergi dairesi adıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "İstanbul Vergi Dairesi Başkanlığı"
        /// </remarks>
        [DataMember]
        [Description("Vergi dairesi. Faturanın ait olduğu vergi dairesi adıdır.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string TaxOffice { get; set; }

        /// <summary>
        /// Vergi numarası. Faturanın ait olduğu vergi kimlik numarasıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: T.C. kimlik numarası veya işletmenin vergi numarası.
        /// </remarks>
        [DataMember]
        [Description("Vergi numarası. Faturanın ait olduğu vergi kimlik numarasıdır.")]
        [StringLength(23, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string TaxNo { get; set; }

        /// <summary>
        /// Vergi ili. Faturanın ait olduğu vergi ilini belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: "İstanbul", "Ankara"
        /// </remarks>
        [DataMember]
        [Description("Vergi ili. Faturanın ait olduğu vergi ilini belirtir.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string TaxCity { get; set; }


        /// <summary>
        /// Çalışan numarası. Faturayı düzenleyen personelin numarasıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "EMP123"
        /// </remarks>
        [DataMember]
        [Description("Çalışan numarası. Faturayı düzenleyen personelin numarasıdır.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string EmployeeNo { get; set; }

        /// <summary>
        /// Hariç tutma nedeni. Faturanın neden hariç tutulduğunu belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: İade edilen belgeler için bir hariç tutma nedeni olabilir.
        /// </remarks>
        [DataMember]
        [Description("Hariç tutma nedeni. Faturanın neden hariç tutulduğunu belirtir.")]
        public string ExcludeReason { get; set; }

        /// <summary>
        /// Para birimi kodu. Faturanın düzenlendiği para birimini belirtir.
        /// </summary>
        [DataMember]
        [Description("Para birimi kodu. Faturanın düzenlendiği para birimini belirtir.")]
        public CurrCode CurrCode { get; set; }

        /// <summary>
        /// Kur oranı. Faturadaki para biriminin TL karşılığıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: 1 USD = 34.25 TL
        /// </remarks>
        [DataMember]
        [Description("Kur oranı. Faturadaki para biriminin TL karşılığıdır.")]
        public double CurrExc { get; set; }

        /// <summary>
        /// Bütçe ID. Faturanın ait olduğu bütçeyi belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Şirketin belirli bir bütçe planı ile ilişkilendirilmiş olabilir.
        /// </remarks>
        [DataMember]
        [Description("Bütçe ID. Faturanın ait olduğu bütçeyi belirtir.")]
        public int BudgetId { get; set; }

        /// <summary>
        /// Fiş tipi ID. Faturanın fiş türünü belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Satış Faturası, Tahsilat Makbuzu gibi belge tipleri bu ID ile tanımlanır.
        /// </remarks>
        [DataMember]
        [Description("Fiş tipi ID. Faturanın fiş türünü belirtir.")]
        public double ReceiptTypeId { get; set; }

        /// <summary>
        /// Satış tipi. Faturanın satış türünü belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Yurt içi satış, yurt dışı satış gibi farklı kategoriler için farklı değerler olabilir.
        /// </remarks>
        [DataMember]
        [Description("Satış tipi. Faturanın satış türünü belirtir.")]
        public double SalesType { get; set; }

        /// <summary>
        /// Grup kodu. Faturanın ait olduğu grup bilgisini belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: "MERKEZ_BOLGE", "ANADOLU_BOLGE" gibi değerler.
        /// </remarks>
        [DataMember]
        [Description("Grup kodu. Faturanın ait olduğu grup bilgisini belirtir.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string GroupCode { get; set; }

        /// <summary>
        /// Özel kod 1. Faturaya ait ek bilgi alanıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: Belirli bir proje veya müşteri kodu için kullanılabilir.
        /// </remarks>
        [DataMember]
        [Description("Özel kod 1. Faturaya ait ek bilgi alanıdır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string SpecCode1 { get; set; }

        /// <summary>
        /// Özel kod 2. Faturaya ait ek bilgi alanıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: İkincil bir proje veya departman kodu olabilir.
        /// </remarks>
        [DataMember]
        [Description("Özel kod 2. Faturaya ait ek bilgi alanıdır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string SpecCode2 { get; set; }

        /// <summary>
        /// Açıklama. Faturaya ait genel açıklama alanıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: Faturanın içeriğiyle ilgili kısa bir açıklama olabilir.
        /// </remarks>
        [DataMember]
        [Description("Açıklama. Faturaya ait genel açıklama alanıdır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Description { get; set; }

        /// <summary>
        /// Açıklama 1. Faturaya ait ek açıklama alanıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: Siparişle ilgili ek notlar girilebilir.
        /// </remarks>
        [DataMember]
        [Description("Açıklama 1. Faturaya ait ek açıklama alanıdır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Description1 { get; set; }

        /// <summary>
        /// Açıklama 2. Faturaya ait ek açıklama alanıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: Teslimatla ilgili notlar burada yer alabilir.
        /// </remarks>
        [DataMember]
        [Description("Açıklama 2. Faturaya ait ek açıklama alanıdır.")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Description2 { get; set; }

        /// <summary>
        /// Depo numarası. Faturanın ait olduğu depo bilgisidir.
        /// </summary>
        /// <remarks>
        /// Örnek: KASA, MAIN, STOK_DEPARTMENT gibi değerler olabilir.
        /// </remarks>
        [DataMember]
        [Description("Depo numarası. Faturanın ait olduğu depo bilgisidir.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string DepotNo { get; set; }

        /// <summary>
        /// Adres bilgisi. Faturanın teslimat veya fatura adresini belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Şirketin teslimat adresi veya müşterinin kayıtlı adresi olabilir.
        /// </remarks>
        [DataMember]
        [Description("Adres bilgisi. Faturanın teslimat veya fatura adresini belirtir.")]
        public Address Address { get; set; }

        /// <summary>
        /// Alıcı adı. Faturanın gönderildiği kişi veya kurumun adıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "ABC Şirketi"
        /// </remarks>
        [DataMember]
        [Description("Alıcı adı. Faturanın gönderildiği kişi veya kurumun adıdır.")]
        [StringLength(80, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Name { get; set; }

        /// <summary>
        /// Alıcı vergi numarası. Faturanın gönderildiği kişi veya kurumun vergi numarasıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "12345678901"
        /// </remarks>
        [DataMember]
        [Description("Alıcı vergi numarası. Faturanın gönderildiği kişi veya kurumun vergi numarasıdır.")]
        [StringLength(11, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Taxno { get; set; }

        /// <summary>
        /// Alıcı vergi dairesi. Faturanın gönderildiği kişi veya kurumun vergi dairesi adıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "İstanbul Gelir Vergi Dairesi"
        /// </remarks>
        [DataMember]
        [Description("Alıcı vergi dairesi. Faturanın gönderildiği kişi veya kurumun vergi dairesi adıdır.")]
        [StringLength(40, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_TaxOffice { get; set; }

        /// <summary>
        /// Alıcı e-posta adresi. Faturanın gönderildiği kişi veya kurumun e-posta adresidir.
        /// </summary>
        /// <remarks>
        /// Örnek: "ornek@posta.example"
        /// </remarks>
        [DataMember]
        [Description("Alıcı e-posta adresi. Faturanın gönderildiği kişi veya kurumun e-posta adresidir.")]
        [StringLength(60, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Email { get; set; }

        /// <summary>
        /// Alıcı telefon numarası. Faturanın gönderildiği kişi veya kurumun telefon numarasıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "+90 555 123 45 67"
        /// </remarks>
        [DataMember]
        [Description("Alıcı telefon numarası. Faturanın gönderildiği kişi veya kurumun telefon numarasıdır.")]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Phone { get; set; }

        /// <summary>
        /// Alıcı GSM numarası. Faturanın gönderildiği kişi veya kurumun cep telefonu numarasıdır.
        /// </summary>
        /// <remarks>
        /// Örnek: "+90 555 987 65 43"
        /// </remarks>
        [DataMember]
        [Description("Alıcı GSM numarası. Faturanın gönderildiği kişi veya kurumun cep telefonu numarasıdır.")]
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Gsm { get; set; }

        /// <summary>
        /// Alıcı adres 1. Faturanın gönderildiği adresin ilk satırı.
        /// </summary>
        /// <remarks>
        /// Örnek: "Atatürk Caddesi No:123"
        /// </remarks>
        [DataMember]
        [Description("Alıcı adres 1. Faturanın gönderildiği adresin ilk satırı.")]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Address1 { get; set; }

        /// <summary>
        /// Alıcı adres 2. Faturanın gönderildiği adresin ikinci satırı.
        /// </summary>
        /// <remarks>
        /// Örnek: "Kat:3 Daire:5"
        /// </remarks>
        [DataMember]
        [Description("Alıcı adres 2. Faturanın gönderildiği adresin ikinci satırı.")]
        [StringLength(120, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Address2 { get; set; }

        /// <summary>
        /// Alıcı posta kodu. Faturanın gönderildiği adresin posta kodu.
        /// </summary>
        /// <remarks>
        /// Örnek: "34000"
        /// </remarks>
        [DataMember]
        [Description("Alıcı posta kodu. Faturanın gönderildiği adresin posta kodu.")]
        [StringLength(5, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_PostCode { get; set; }

        /// <summary>
        /// Alıcı ilçe. Faturanın gönderildiği adresin ilçe bilgisi.
        /// </summary>
        /// <remarks>
        /// Örnek: "Beşiktaş"
        /// </remarks>
        [DataMember]
        [Description("Alıcı ilçe. Faturanın gönderildiği adresin ilçe bilgisi.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Town { get; set; }

        /// <summary>
        /// Alıcı şehir. Faturanın gönderildiği adresin şehir bilgisi.
        /// </summary>
        /// <remarks>
        /// Örnek: "İstanbul"
        /// </remarks>
        [DataMember]
        [Description("Alıcı şehir. Faturanın gönderildiği adresin şehir bilgisi.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_City { get; set; }

        /// <summary>
        /// Alıcı bölge. Faturanın gönderildiği adresin bölge bilgisi.
        /// </summary>
        /// <remarks>
        /// Örnek: "Marmara"
        /// </remarks>
        [DataMember]
        [Description("Alıcı bölge. Faturanın gönderildiği adresin bölge bilgisi.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Region { get; set; }

        /// <summary>
        /// Alıcı eyalet. Faturanın gönderildiği adresin eyalet bilgisi.
        /// </summary>
        /// <remarks>
        /// Örnek: "17 - Çanakkale"
        /// </remarks>
        [DataMember]
        [Description("Alıcı eyalet. Faturanın gönderildiği adresin eyalet bilgisi.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_State { get; set; }

        /// <summary>
        /// Alıcı ülke. Faturanın gönderildiği adresin ülke bilgisi.
        /// </summary>
        /// <remarks>
        /// Örnek: "Türkiye"
        /// </remarks>
        [DataMember]
        [Description("Alıcı ülke. Faturanın gönderildiği adresin ülke bilgisi.")]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_Country { get; set; }

        /// <summary>
        /// Alıcı GİB etiket bilgisi. Elektronik fatura için alıcıya ait GİB etiketidir.
        /// </summary>
        /// <remarks>
        /// Örnek: URN:MERSISNO: 0000000000000001
        /// </remarks>
        [DataMember]
        [Description("Alıcı GİB etiket bilgisi. Elektronik fatura için alıcıya ait GİB etiketidir.")]
        [StringLength(64, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Receiver_gibetiket { get; set; }

        /// <summary>
        /// Net satış mı? Faturanın net satış olup olmadığını belirtir.
        /// </summary>
        /// <remarks>
        /// True: Net Satış, False: Normal Satış
        /// </remarks>
        [DataMember]
        [Description("Net satış mı? Faturanın net satış olup olmadığını belirtir.")]
        public bool isnetsale { get; set; }

        /// <summary>
        /// Ödeme aracı kodu. Faturanın ödeme şekli bilgisini belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: Kredi Kartı, Çek, Banka Hesabı gibi farklı ödeme tipleri bu kod ile ifade edilir.
        /// </remarks>
        [DataMember]
        [Description("Ödeme aracı kodu. Faturanın ödeme şekli bilgisini belirtir.")]
        public int paymentmeanscode { get; set; }

        /// <summary>
        /// Talimat notu. Faturaya ait özel talimat veya açıklama notudur.
        /// </summary>
        /// <remarks>
        /// Örnek: "Ödeme 15 gün vadeli yapılacaktır."
        /// </remarks>
        [DataMember]
        [Description("Talimat notu. Faturaya ait özel talimat veya açıklama notudur.")]
        [StringLength(80, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string instructionnote { get; set; }

        /// <summary>
        /// Ödeme vade tarihi. Faturanın ödenmesi gereken son tarihi belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: "2025-01-15"
        /// </remarks>
        [DataMember]
        [Description("Ödeme vade tarihi. Faturanın ödenmesi gereken son tarihi belirtir.")]
        public string paymentduedate { get; set; }

        /// <summary>
        /// Ödeme kanalı kodu. Faturanın ödeme kanalını belirtir.
        /// </summary>
        /// <remarks>
        /// Örnek: "BANKA_1", "POS_2" gibi ödeme yöntemleri için kullanılır.
        /// </remarks>
        [DataMember]
        [Description("Ödeme kanalı kodu. Faturanın ödeme kanalını belirtir.")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string paymentcannelcode { get; set; }

        #endregion Temel Tanımlamalar

        /// <summary>
        /// Fatura kalemleri listesi. Faturada yer alan ürün veya hizmetlerin detaylarıdır.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Fatura kalemleri listesi. Faturada yer alan ürün veya hizmetlerin detaylarıdır.")]
        public List<InvoiceItem> InvoiceItemList { get; set; }

        /// <summary>
        /// Objects created in code get the same defaults that deserialization applies, through
        /// SetDefaults.
        /// </summary>
        public InvoiceModel()
        {
            // Status, currency and exchange rate start from defined values, so a model built in
            // code and sent without setting them still carries a usable currency and rate.
            SetDefaults();
        }

        /// <summary>
        /// DataContractSerializer builds the object without calling any constructor, so this
        /// callback is the only place defaults are set for incoming requests. It runs before any
        /// member is read. A field missing from the payload keeps the value set here, and a field
        /// that is present overwrites it.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            // This must stay in step with the constructor. Both paths have to produce the same
            // starting state, so an invoice built in code and one received over the wire look the
            // same when a field was never supplied.
            SetDefaults();
        }

        /// <summary>
        /// These three values are the baseline for an invoice that says nothing about status or
        /// currency. Each member falls back on its own. If a payload sends CurrCode but leaves out
        /// CurrExc, the rate stays 1. If it sends CurrExc alone, the currency stays TL.
        /// </summary>
        void SetDefaults()
        {
            // InvoiceStatus is marked EmitDefaultValue = false. When the value equals the enum's
            // default, it is left out of outgoing messages. Callers reading the XML or JSON back
            // must treat an absent status the same as that default.
            InvoiceStatus = InvoiceStatus.Open;
            // This is plain DataMember with no IsRequired, so leaving the currency out of the
            // payload leaves this TL value in place rather than raising an error.
            CurrCode = CurrCode.TL;
            // A rate of 1 matches the TL default, so converted amounts equal the entered amounts.
            // For example, a line of 250.00 times 1 stays 250.00. A caller using another currency
            // has to send its own rate. Otherwise the amounts are carried over at 1:1.
            CurrExc = 1;
        }

        // Read by EntegrasyonLib.AddInvoice.
        [DataMember] public string Title { get; set; }
        [DataMember] public string PriceListCode { get; set; }
        [DataMember] public double SeriesNo { get; set; }
        [DataMember] public bool IsVatIncluded { get; set; }
        [DataMember] public string WaybillNumber { get; set; }
        [DataMember] public string CostCenter { get; set; }
        [DataMember] public string DocumentTime { get; set; }
        [DataMember] public string ProjectCode { get; set; }
        [DataMember] public string SpecialCode3 { get; set; }
        [DataMember] public double DiscountAmount { get; set; }
        [DataMember] public int PaymentType { get; set; }
        [DataMember] public string EInvoiceScenario { get; set; }
        [DataMember] public string EInvoiceProfile { get; set; }
        [DataMember] public string EDocumentPrefix { get; set; }
        [DataMember] public string ShippingMethod { get; set; }
        [DataMember] public string CargoCompany { get; set; }
        [DataMember] public string CargoTrackingNumber { get; set; }
        [DataMember] public string DriverName { get; set; }
        [DataMember] public string DriverIdentityNo { get; set; }
        [DataMember] public string VehiclePlate { get; set; }
        [DataMember] public string TrailerPlate { get; set; }
        [DataMember] public string OrderNumber { get; set; }
        [DataMember] public string OrderDate { get; set; }
        [DataMember] public string DispatchNumber { get; set; }
        [DataMember] public string DispatchDate { get; set; }
        [DataMember] public string ReturnInvoiceNumber { get; set; }
        [DataMember] public string ReturnInvoiceDate { get; set; }
        [DataMember] public bool IsExport { get; set; }
        [DataMember] public double WithholdingRate { get; set; }
        [DataMember] public string WithholdingCode { get; set; }
        [DataMember] public string DeliveryDate { get; set; }
        [DataMember] public string Notes { get; set; }
    }
}
