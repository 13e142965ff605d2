using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Cari bilgilerini temsil eder. Cari kartı oluşturma, güncelleme ve listeleme işlemlerinde kullanılır.
    /// </summary>
    [Description("Cari (müşteri/tedarikçi) bilgilerini tutan model. Cari kartı oluşturma, güncelleme ve listeleme işlemlerinde kullanılır.")]
    [DataContract]
    public class ActModel
    {
        /// <summary>
        /// Runs the same defaults as deserialization, so a record built in code starts as an active
        /// buyer/vendor record in TL.
        /// </summary>
        public ActModel()
        {
            // Fields are set after construction, so object initializers and later assignments
            // replace these defaults.
            SetDefaultValues();
        }


        /// <summary>
        /// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        /// </summary>
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ApiKey { get; set; }


        /// <summary>
        /// Cari numarası. Her cari için benzersiz olmalıdır.
        /// </summary>
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Cari numarası. Her cari için benzersiz olmalıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ActNo { get; set; }


        /// <summary>
        /// Cari kaydının benzersiz ID değeri.
        /// </summary>
        [Description("Cari kaydının benzersiz ID değeri.")]
        [DataMember()]
        public long ActId { get; set; }

        /// <summary>
        /// İşlem kodu. Cari ile ilgili işlem türünü belirtir.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("İşlem kodu. Cari ile ilgili işlem türünü belirtir.")]
        [DataMember()]
        public string TransCode { get; set; }


        /// <summary>
        /// Grup kodu. Cariyi gruplamak için kullanılır.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Grup kodu. Cariyi gruplamak için kullanılır.")]
        [DataMember()]
        public string GroupCode { get; set; }


        /// <summary>
        /// Özel kod 1. Kullanıcıya özel alan.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 1. Kullanıcıya özel alan.")]
        [DataMember()]
        public string SpecCode1 { get; set; }

        /// <summary>
        /// Özel kod 2. Kullanıcıya özel alan.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 2. Kullanıcıya özel alan.")]
        [DataMember()]
        public string SpecCode2 { get; set; }

        /// <summary>
        /// Özel kod 3. Kullanıcıya özel alan.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 3. Kullanıcıya özel alan.")]
        [DataMember()]
        public string SpecCode3 { get; set; }

        /// <summary>
        /// Özel kod 4. Kullanıcıya özel alan.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Özel kod 4. Kullanıcıya özel alan.")]
        [DataMember()]
        public string SpecCode4 { get; set; }


        /// <summary>
        /// Cari adı. Firma veya kişi adı.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Cari adı. Firma veya kişi adı.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ActName { get; set; }


        /// <summary>
        /// Cari adı 2. Alternatif isim veya ticari unvan.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Cari adı 2. Alternatif isim veya ticari unvan.")]
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string ActName2 { get; set; }

        /// <summary>
        /// Cari tipi. Müşteri, tedarikçi veya her ikisi olabilir.
        /// </summary>
        [Description("Cari tipi. Müşteri, tedarikçi veya her ikisi olabilir.")]
        [DataMember(EmitDefaultValue = false)]
        public ActType ActType { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember()]
        public int CompanyId { get; set; }

        /// <summary>
        /// Personel ID'si. Cariyi oluşturan veya yöneten personel.
        /// </summary>
        [Description("Personel ID'si. Cariyi oluşturan veya yöneten personel.")]
        [DataMember()]
        public int EmployeeId { get; set; }


        /// <summary>
        /// Vergi dairesi adı.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Vergi dairesi adı.")]
        [DataMember()]
        public string TaxOffice { get; set; }

        /// <summary>
        /// Cari para birimi kodu. Örn: TL, USD, EUR.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Cari para birimi kodu. Örn: TL, USD, EUR.")]
        [DataMember()]
        public string CurrCode { get; set; }

        /// <summary>
        /// Vergi numarası.Tüzel Kişiler için zorunlu.
        /// </summary>
        [StringLength(25, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Vergi numarası.Tüzel Kişiler için zorunlu.")]
        [DataMember()]
        public string TaxNo { get; set; }

        /// <summary>
        /// T.C. Kimlik Numarası. Gerçek kişiler için zorunlu.
        /// </summary>
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("T.C. Kimlik Numarası. Gerçek kişiler için zorunlu.")]
        [DataMember()]
        public string TCKN { get; set; }

        /// <summary>
        /// Cari durumu. Aktif/Pasif.
        /// </summary>
        [Description("Cari durumu. Aktif/Pasif.")]
        [DataMember()]
        public bool Status { get; set; }

        /// <summary>
        /// E-Fatura kullanıcısı mı?
        /// </summary>
        [Description("E-Fatura kullanıcısı mı?")]
        [DataMember()]
        public bool EFatura { get; set; }


        /// <summary>
        /// Adres 1 satırı. Cari adresi.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Adres 1 satırı. Cari adresi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Address1 { get; set; }

        /// <summary>
        /// Adres 2 satırı. Cari adresi.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Adres 2 satırı. Cari adresi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Address2 { get; set; }

        /// <summary>
        /// Adres 3 satırı. Cari adresi.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Adres 3 satırı. Cari adresi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Address3 { get; set; }

        /// <summary>
        /// Şehir bilgisi.
        /// </summary>
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Şehir bilgisi.")]
        [DataMember(EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// İlçe bilgisi.
        /// </summary>
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("İlçe bilgisi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Town { get; set; }

        /// <summary>
        /// Ülke bilgisi.
        /// </summary>
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Ülke bilgisi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Country { get; set; }

        /// <summary>
        /// Konum bilgisi. GPS veya harita adresi.
        /// </summary>
        [StringLength(64, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Konum bilgisi. GPS veya harita adresi.")]
        [DataMember(EmitDefaultValue = false)]
        public string Location1 { get; set; }


        /// <summary>
        /// İlgili kişi adı. Cari ile iletişim kurulacak kişi.
        /// </summary>
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("İlgili kişi adı. Cari ile iletişim kurulacak kişi.")]
        [DataMember(EmitDefaultValue = false)]
        public string ContactName { get; set; }

        /// <summary>
        /// Telefon numarası 1.
        /// </summary>
        [StringLength(15, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Telefon numarası 1.")]
        [DataMember()]
        public string Phone1 { get; set; }

        /// <summary>
        /// Telefon numarası 2.
        /// </summary>
        [StringLength(15, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Telefon numarası 2.")]
        [DataMember()]
        public string Phone2 { get; set; }

        /// <summary>
        /// Faks numarası.
        /// </summary>
        [StringLength(15, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Faks numarası.")]
        [DataMember()]
        public string Fax { get; set; }

        /// <summary>
        /// Ödeme günü. Cariye tanımlı vade günü.
        /// </summary>
        [Description("Ödeme günü. Cariye tanımlı vade günü.")]
        [DataMember()]
        public int Paymentday { get; set; }

        /// <summary>
        /// Açıklama. Cari ile ilgili ek bilgiler.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama. Cari ile ilgili ek bilgiler.")]
        [DataMember()]
        public string Description { get; set; }

        /// <summary>
        /// Cep telefonu numarası.
        /// </summary>
        [StringLength(15, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Cep telefonu numarası.")]
        [DataMember()]
        public string Gsm { get; set; }

        /// <summary>
        /// E-posta adresi.
        /// </summary>
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("E-posta adresi.")]
        [DataMember()]
        public string Email { get; set; }


        /// <summary>
        /// Kayıt eklenme tarihi.
        /// </summary>
        [Description("Kayıt eklenme tarihi.")]
        [DataMember()]
        public string InsertDate { get; set; }

        /// <summary>
        /// Kayıt güncellenme tarihi.
        /// </summary>
        [Description("Kayıt güncellenme tarihi.")]
        [DataMember()]
        public string EditDate { get; set; }

        /// <summary>
        /// Kaydı ekleyen kullanıcı ID'si.
        /// </summary>
        [Description("Kaydı ekleyen kullanıcı ID'si.")]
        [DataMember()]
        public string InsertUsetId { get; set; }

        /// <summary>
        /// Kaydı güncelleyen kullanıcı ID'si.
        /// </summary>
        [Description("Kaydı güncelleyen kullanıcı ID'si.")]
        [DataMember()]
        public string EditUserId { get; set; }


        /// <summary>
        /// Cari adreslerinin listesi. Birden fazla adres tanımlanabilir.
        /// </summary>
        [Description("Cari adreslerinin listesi. Birden fazla adres tanımlanabilir.")]
        [DataMember()]
        public List<Address> AddressList { get; set; }

        // The further account card fields that AddAct writes to EntegrasyonTable.
        [DataMember()] public string Tarih { get; set; }
        [DataMember()] public string MikroId { get; set; }
        [DataMember()] public string Guid { get; set; }
        [DataMember()] public int AnaYetkiGrubuID { get; set; }
        [DataMember()] public string UnvaniKisaAdi { get; set; }
        [DataMember()] public string UnvanSoyadi { get; set; }
        [DataMember()] public string CK { get; set; }
        [DataMember()] public int TCGBMukellefTipi { get; set; }
        [DataMember()] public int AltPlasiyerID { get; set; }
        [DataMember()] public string EPostaAdresi2 { get; set; }
        [DataMember()] public string WebAdresi { get; set; }
        [DataMember()] public int BakiyeTipi { get; set; }
        [DataMember()] public string Enlem { get; set; }
        [DataMember()] public string Boylam { get; set; }
        [DataMember()] public int ZiyaretPeriyodu { get; set; }
        [DataMember()] public string PlasiyerKodu { get; set; }
        [DataMember()] public string OdemePlani { get; set; }
        [DataMember()] public bool IrsaliyeKismiSevk { get; set; }
        [DataMember()] public string CariBlokeKodu { get; set; }
        [DataMember()] public string SentToERPDate { get; set; }



        /// <summary>
        /// DataContractSerializer creates the object without running any constructor, so this
        /// callback is the only way defaults reach incoming records. It runs before any member is
        /// read, so every value present in the message overwrites the default. A member missing
        /// from the message keeps it: a record sent without Status stays active, and one without
        /// CurrCode stays "TL".
        /// </summary>
        [OnDeserializing]
        private void setDefault(StreamingContext context)
        {
            // The constructor and this callback share one method so that new records and
            // deserialized records always start from the same defaults. A default added here
            // applies to both paths.
            SetDefaultValues();
        }

        /// <summary>
        /// Only these four members get a default. Every other member starts at the language
        /// default: null for strings and AddressList, zero for ActId, CompanyId, EmployeeId and
        /// Paymentday, and false for EFatura. Callers that read AddressList must handle null.
        /// </summary>
        private void SetDefaultValues()
        {
            // TCKN starts as an empty string instead of null, so it is always written when this
            // object is serialized. TaxNo has no default and stays null unless it is set.
            TCKN = "";
            // Every record starts as both buyer and vendor until the caller picks a narrower type.
            // ActType is marked EmitDefaultValue = false, so it is left out of the output only
            // when it holds the enum's zero value. Whether that happens for this default depends
            // on the ActType member values.
            this.ActType = ActType.PurchaserVendor;
            // The default currency is the code "TL", not an ISO code such as "TRY". Code that
            // compares CurrCode must expect this form. It fits well within the 20-character limit.
            this.CurrCode = "TL";
            // A bool cannot say "not sent", so an incoming record can only become inactive when
            // Status is sent explicitly as false. A record that omits it is treated as active.
            this.Status = true;
        }
    }
}
