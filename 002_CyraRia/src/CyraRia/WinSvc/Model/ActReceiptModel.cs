using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Aktif tahsilat fişi modelini temsil eder. Fişin tüm detaylarını ve işlem bilgilerini içerir.
    /// </summary>
    [DataContract]
    [Description("Aktif tahsilat fişi modelini temsil eder. Fişin tüm detaylarını ve işlem bilgilerini içerir.")]
    public class ActReceiptModel
    {
        /// <summary>
        /// Fiş işlem tiplerini tanımlar. Tahsilat, ödeme, havale gibi seçenekler içerir.
        /// </summary>
        [DataContract]
        [Description("Fiş işlem tiplerini tanımlar. Tahsilat, ödeme, havale gibi seçenekler içerir.")]
        public enum TransType
        {
            /// <summary>
            /// Nakit tahsilat işlemi. Kasadan nakit olarak tahsil edilen tutarı belirtir.
            /// </summary>
            [EnumMember]
            [Description("Nakit tahsilat işlemi. Kasadan nakit olarak tahsil edilen tutarı belirtir.")]
            NakitTahsilat = 406,

            /// <summary>
            /// Nakit ödeme işlemi. Kasadan nakit olarak yapılan ödemeyi belirtir.
            /// </summary>
            [EnumMember]
            [Description("Nakit ödeme işlemi. Kasadan nakit olarak yapılan ödemeyi belirtir.")]
            NakitOdeme = 403,

            /// <summary>
            /// Gelen havale işlemi. Banka üzerinden alınan havale tutarını belirtir.
            /// </summary>
            [EnumMember]
            [Description("Gelen havale işlemi. Banka üzerinden alınan havale tutarını belirtir.")]
            GelenHavale = 407,

            /// <summary>
            /// Giden havale işlemi. Banka üzerinden gönderilen havale tutarını belirtir.
            /// </summary>
            [EnumMember]
            [Description("Giden havale işlemi. Banka üzerinden gönderilen havale tutarını belirtir.")]
            GidenHavale = 404,

            /// <summary>
            /// Kredi kartı ile tahsilat işlemi. Kredi kartı ile alınan tutarı belirtir.
            /// </summary>
            [EnumMember]
            [Description("Kredi kartı ile tahsilat işlemi. Kredi kartı ile alınan tutarı belirtir.")]
            KKartiTahsilat = 605,

            /// <summary>
            /// Kredi kartı ile ödeme işlemi. Kredi kartı ile yapılan ödemeyi belirtir.
            /// </summary>
            [EnumMember]
            [Description("Kredi kartı ile ödeme işlemi. Kredi kartı ile yapılan ödemeyi belirtir.")]
            KKartiOdeme = 606,

            /// <summary>
            /// Banka üzerinden gelen havale işlemi. Banka hesabına gelen havale tutarını belirtir.
            /// </summary>
            [EnumMember]
            [Description("Banka üzerinden gelen havale işlemi. Banka hesabına gelen havale tutarını belirtir.")]
            GelenHavaleBank = 602,
        }

        /// <summary>
        /// Aktif tahsilat fişi modelini başlatır. Bazı alanlar için varsayılan değerleri atar.
        /// </summary>
        /// <remarks>
        /// Bu metod, ActReceiptModel sınıfının bir örneğini oluşturur ve tarih, durum, döviz kodu, işlem tipi ve taksit sayısına varsayılan değerler atar.
        /// </remarks>
        public ActReceiptModel()
        {
            // The same defaults apply to objects built in code, so a receipt created here and one
            // received over the wire start out alike.
            FillClassFromDataRow();
        }

        /// <summary>
        /// Deserialize edilen objenin varsayılan değerlerini ayarlar.
        /// </summary>
        /// <param name="a">Deserialize işlemi için kullanılan StreamingContext.</param>
        [OnDeserializing()]
        private void FillClassFromDataRow(StreamingContext a)
        {
            // DataContractSerializer creates the object without running any constructor. This
            // OnDeserializing hook is the only way the defaults reach a deserialized receipt. It
            // runs before member values are read, so any value present in the payload overwrites
            // the default. A member missing from the payload keeps the default instead of becoming
            // null or 0.
            FillClassFromDataRow();
        }

        /// <summary>
        /// Shared default-setting routine for both the constructor and deserialization. It assigns
        /// only these five members, and none of them depends on another, so their order is free.
        /// Every other member keeps its CLR default: null, 0 or false.
        /// </summary>
        private void FillClassFromDataRow()
        {
            // The text follows the current thread culture's general date-time pattern, so it
            // includes a midnight time part and its layout changes with the machine's regional
            // settings. Anything that parses TransDate must accept that form.
            this.TransDate = DateTime.Now.Date.ToString();
            // New and deserialized receipts start active. A payload has to send false explicitly
            // to make a receipt passive.
            this.Status = true;
            // The local currency code is assumed. CurrExc and CurrTotal get no matching default
            // and stay 0 unless they are supplied.
            this.CurrCode = "TL";
            // TransType defines no member with value 0. Without this default, a receipt whose
            // Transtype was omitted would carry an undefined enum value 0 rather than
            // NakitTahsilat (406). Transtype is also marked EmitDefaultValue = false. Because 406
            // is not the CLR default, it is always written on serialization.
            this.Transtype = ActReceiptModel.TransType.NakitTahsilat;
            // A receipt counts as a single instalment unless the sender says otherwise. Partcount
            // stays 1 even when the payload omits it, never 0.
            this.Partcount = 1;
        }

        /// <summary>
        /// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Fiş numarası. İşlem yapılan fişin benzersiz numarası.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Fiş numarası. İşlem yapılan fişin benzersiz numarası.")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ReceiptNo { get; set; }

        /// <summary>
        /// İşlem tarihi. Format: "gg.aa.yyyy". Fişin oluşturulduğu tarihi belirtir.
        /// </summary>
        [DataMember]
        [Description("İşlem tarihi. Format: \"gg.aa.yyyy\". Fişin oluşturulduğu tarihi belirtir.")]
        public string TransDate { get; set; }

        /// <summary>
        /// Kasa ID'si. İşlemin gerçekleştiği kasayı belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Kasa ID'si. İşlemin gerçekleştiği kasayı belirtir.")]
        public int CashId { get; set; }

        /// <summary>
        /// Kasa numarası. İşlemin gerçekleştiği kasanın kodu.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Kasa numarası. İşlemin gerçekleştiği kasanın kodu.")]
        public string CashNo { get; set; }

        /// <summary>
        /// Cari hesap numarası. İşlemin ait olduğu cari hesabı belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Cari hesap numarası. İşlemin ait olduğu cari hesabı belirtir.")]
        public string ActNo { get; set; }

        /// <summary>
        /// Cari hesap ID'si. İşlemin ait olduğu cari hesabın sistemdeki kimliği.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Cari hesap ID'si. İşlemin ait olduğu cari hesabın sistemdeki kimliği.")]
        public int ActId { get; set; }

        /// <summary>
        /// Banka numarası. İşlemin ait olduğu bankanın kodu.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Banka numarası. İşlemin ait olduğu bankanın kodu.")]
        public string BankNo { get; set; }

        /// <summary>
        /// Banka ID'si. İşlemin ait olduğu bankanın sistemdeki kimliği.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("Banka ID'si. İşlemin ait olduğu bankanın sistemdeki kimliği.")]
        public int BankId { get; set; }

        /// <summary>
        /// İşlem tipi. Tahsilat, ödeme, havale gibi işlem türünü belirtir.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [Description("İşlem tipi. Tahsilat, ödeme, havale gibi işlem türünü belirtir.")]
        public TransType Transtype { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int CompanyId { get; set; }

        /// <summary>
        /// Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
        /// </summary>
        [DataMember]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int Cperiodid { get; set; }

        /// <summary>
        /// Fişin aktif/pasif durumunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Fişin aktif/pasif durumunu belirtir.")]
        public bool Status { get; set; }

        /// <summary>
        /// Belge tipi ID'si. Fişin türünü belirtir (ör. tahsilat, ödeme).
        /// </summary>
        [DataMember]
        [Description("Belge tipi ID'si. Fişin türünü belirtir (ör. tahsilat, ödeme).")]
        public int documenttypeid { get; set; }

        /// <summary>
        /// İşlemi yapan personelin ID'si.
        /// </summary>
        [DataMember]
        [Description("İşlemi yapan personelin ID'si.")]
        public int EmployeeId { get; set; }

        /// <summary>
        /// Fişin toplam tutarı. İşlemde tahsil edilen/ödenen miktar.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Fişin toplam tutarı. İşlemde tahsil edilen/ödenen miktar.")]
        public float Total { get; set; }

        /// <summary>
        /// Fişin döviz cinsinden toplam tutarı.
        /// </summary>
        [DataMember]
        [Description("Fişin döviz cinsinden toplam tutarı.")]
        public float CurrTotal { get; set; }

        /// <summary>
        /// Fiş açıklaması. İşlemle ilgili ek bilgi veya not.
        /// </summary>
        [DataMember]
        [Description("Fiş açıklaması. İşlemle ilgili ek bilgi veya not.")]
        public string Description { get; set; }

        /// <summary>
        /// Grup kodu. Fişin ait olduğu grup veya kategori kodu.
        /// </summary>
        [DataMember]
        [Description("Grup kodu. Fişin ait olduğu grup veya kategori kodu.")]
        public string GroupCode { get; set; }

        /// <summary>
        /// Döviz kodu. İşlemin hangi para birimiyle yapıldığını belirtir.
        /// </summary>
        [DataMember]
        [Description("Döviz kodu. İşlemin hangi para birimiyle yapıldığını belirtir.")]
        public string CurrCode { get; set; }

        /// <summary>
        /// Taksit sayısı. İşlemin kaç parçada gerçekleştiğini belirtir.
        /// </summary>
        [DataMember]
        [Description("Taksit sayısı. İşlemin kaç parçada gerçekleştiğini belirtir.")]
        public int Partcount { get; set; }

        /// <summary>
        /// Döviz kuru. İşlemde kullanılan döviz kurunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Döviz kuru. İşlemde kullanılan döviz kurunu belirtir.")]
        public double CurrExc { get; set; }

        /// <summary>
        /// Fişi ekleyen kullanıcının ID'si.
        /// </summary>
        [DataMember]
        [Description("Fişi ekleyen kullanıcının ID'si.")]
        public int? insertuserid { get; set; }

        /// <summary>
        /// Fişin eklenme tarihi. Format: "gg.aa.yyyy".
        /// </summary>
        [DataMember]
        [Description("Fişin eklenme tarihi. Format: \"gg.aa.yyyy\".")]
        public string insertdate { get; set; }

        /// <summary>
        /// Fişi düzenleyen kullanıcının ID'si.
        /// </summary>
        [DataMember]
        [Description("Fişi düzenleyen kullanıcının ID'si.")]
        public int? edituserid { get; set; }

        /// <summary>
        /// Fişin düzenlenme tarihi. Format: "gg.aa.yyyy".
        /// </summary>
        [DataMember]
        [Description("Fişin düzenlenme tarihi. Format: \"gg.aa.yyyy\".")]
        public string editdate { get; set; }

        // Read by EntegrasyonLib.AddReceipt.
        [DataMember] public int branch { get; set; }
        [DataMember] public double comission { get; set; }
        [DataMember] public string reference { get; set; }
        [DataMember] public string detail { get; set; }
        [DataMember] public string specialcode { get; set; }
    }
}
