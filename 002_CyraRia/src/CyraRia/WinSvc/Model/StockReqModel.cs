/*
 * Describes a stock receipt request carried by data-contract serialization: header fields for
 * company, period, depots, approvals and record history, plus lists of line items and serial
 * numbers. Only properties marked DataMember travel on the wire, and since no names are set,
 * element names match the property names exactly, mixed casing included. The status starts as Open
 * both when code constructs an object and when the serializer begins filling one. Dates travel as
 * plain strings and are not parsed or checked here.
 */
namespace CyraRia.WinSvc.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// Stok fişi veri modeli
    /// </summary>
    [DataContract]
    public class StockReqModel
    {
        #region Temel Alanlar
        /// <summary>
        /// With IsRequired true and EmitDefaultValue false, DataContractSerializer throws when
        /// writing a null ApiKey and rejects incoming data that lacks the element. The 10-character
        /// limit is a DataAnnotations rule, enforced only when a validator such as
        /// Validator.TryValidateObject runs; the serializer itself accepts longer strings.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Integer identifiers like this one come out as 0 when the element is missing from
        /// incoming data, so 0 can't be told apart from an omitted value.
        /// </summary>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int companyid { get; set; }

        [DataMember]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int cperiodid { get; set; }

        [DataMember]
        [Description("Fiş Numarası - Stok işleminin benzersiz tanımlayıcı numarası")]
        public long receiptid { get; set; }

        [DataMember]
        [Description("İşlem Türü - Stok hareketinin türünü belirten sayısal kod (Giriş/Çıkış/Transfer vb.)")]
        public short transtype { get; set; }

        [DataMember]
        [Description("Fiş Numarası - İşleme ait kullanıcı tarafından verilen benzersiz numara")]
        public string receiptno { get; set; }

        [DataMember]
        [Description("Proje Numarası - İşlemin bağlı olduğu projenin benzersiz tanımlayıcısı")]
        public int projectid { get; set; }

        [DataMember]
        [Description("Maliyet Merkezi Numarası - İşlemin bağlı olduğu maliyet merkezi")]
        public int acccostcenterid { get; set; }

        [DataMember]
        [Description("İşlem Tarihi - Fişin kesildiği tarih (gg.aa.yyyy formatında)")]
        public string transdate { get; set; }

        [DataMember]
        [Description("Grup Kodu - Stok kartlarının gruplanması için kullanılan kod")]
        public string groupcode { get; set; }

        [DataMember]
        [Description("Özel Kod 1 - Kullanıcı tanımlı ekstra özellik kodu")]
        public string speccode1 { get; set; }

        [DataMember]
        [Description("İşlem Kodu - Stok hareketinin türünü belirten kod")]
        public string transcode { get; set; }

        [DataMember]
        [Description("Özel Kod 2 - Kullanıcı tanımlı ikinci seviye özellik kodu")]
        public string speccode2 { get; set; }

        [DataMember]
        [Description("Personel Numarası - İşlemi yapan personelin numarası")]
        public int employeeid { get; set; }

        /// <summary>
        /// Stok fişi durumunu belirten enum değerleri
        /// </summary>
        [DataContract]
        public enum StockReqStatus
        {
            /// <summary>
            /// Numbering starts at 2, so the enum's default value 0 has no name, which is why
            /// SetDefaults assigns Open. Under data-contract serialization an enum is written by
            /// member name, and a value without EnumMember, such as (StockReqStatus)0, can't be
            /// serialized.
            /// </summary>
            [EnumMember]
            [Description("Açık - İşlem devam ediyor")]
            Open = 2,

            [EnumMember]
            [Description("Kapalı - İşlem tamamlandı")]
            Closed = 3,

            [EnumMember]
            [Description("İptal edildi - İşlem iptal edildi")]
            Canceled = 4
        }

        /// <summary>
        /// A payload that contains this element overrides the Open set in HandleDeserializing; one
        /// that omits it leaves Open in place.
        /// </summary>
        [DataMember]
        [Description("Durum - Fişin mevcut durumunu gösterir (Açık/Kapalı/İptal)")]
        public StockReqStatus status { get; set; }

        [DataMember]
        [Description("Not Numarası - Fişe ait not bilgisinin numarası")]
        public int noteid { get; set; }

        [DataMember]
        [Description("İptal Tarihi - Fişin iptal edildiği tarih (varsa)")]
        public string canceldate { get; set; }

        [DataMember]
        [Description("Açıklama - Fişe ait serbest metin açıklaması")]
        public string description { get; set; }

        [DataMember]
        [Description("Belge Numarası - Fatura/İrsaliye gibi belge numarası")]
        public string documentno { get; set; }

        [DataMember]
        [Description("Kaynak Depo Numarası - Malzemenin çıkarılacağı depo numarası")]
        public int depotidreq { get; set; }

        [DataMember]
        [Description("Hedef Depo Numarası - Malzemenin gönderileceği depo numarası")]
        public int depotid { get; set; }

        [DataMember]
        [Description("Fiş Türü - Fişin türünü belirten sayısal kod")]
        public int receipttype { get; set; }

        [DataMember]
        [Description("Kayıt Numarası - Veritabanı kayıt numarası")]
        public int sid { get; set; }

        [DataMember]
        [Description("Onay Durumu 1 - Birinci seviye onay durumu")]
        public bool approve { get; set; }

        [DataMember]
        [Description("Onay Durumu 2 - İkinci seviye onay durumu")]
        public bool approve2 { get; set; }

        [DataMember]
        [Description("Onay Durumu 3 - Üçüncü seviye onay durumu")]
        public bool approve3 { get; set; }

        [DataMember]
        [Description("Onaylayan Personel 1 - Birinci seviye onayı veren personel numarası")]
        public int approveemployee { get; set; }

        [DataMember]
        [Description("Onaylayan Personel 2 - İkinci seviye onayı veren personel numarası")]
        public int approveemployee2 { get; set; }

        [DataMember]
        [Description("Onaylayan Personel 3 - Üçüncü seviye onayı veren personel numarası")]
        public int approveemployee3 { get; set; }

        [DataMember]
        [Description("Sipariş Numarası - Bağlı olduğu siparişin numarası (varsa)")]
        public int pordersid { get; set; }

        [DataMember]
        [Description("Stok Numarası - İlgili stok kartı numarası")]
        public int stockid { get; set; }

        [DataMember]
        [Description("Kayıt Eden Kullanıcı - Fişi oluşturan kullanıcı numarası")]
        public int insertuserid { get; set; }

        [DataMember]
        [Description("Kayıt Tarihi - Fişin oluşturulduğu tarih ve saat")]
        public string insertdate { get; set; }

        [DataMember]
        [Description("Son Düzenleyen - Fişi son güncelleyen kullanıcı numarası")]
        public int edituserid { get; set; }

        [DataMember]
        [Description("Son Düzenleme Tarihi - Fişin son güncellendiği tarih ve saat")]
        public string editdate { get; set; }

        [DataMember]
        [Description("Genel Muhasebe Uyarı Numarası - Muhasebeleştirme için kullanılan uyarı numarası")]
        public int glbalertid { get; set; }

        /// <summary>
        /// Same required pairing as ApiKey: a null list fails serialization and incoming data must
        /// carry the element, while an empty list passes because only null counts as the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Stok Fiş Kalemleri - Fişe ait stok hareket kalemlerinin listesi")]
        public List<StockReqModelItem> StockReqModelItemList { get; set; }

        /// <summary>
        /// Optional, unlike the item list; when absent it stays null, since nothing here creates an
        /// empty list.
        /// </summary>
        [DataMember]
        [Description("Seri Numaraları - Stok kalemlerine ait seri numaralarının listesi")]
        public List<SeriesList> seriList { get; set; }
        #endregion

        /// <summary>
        /// The serializer does not call constructors, so this only covers objects built in code;
        /// HandleDeserializing applies the same defaults on the serialization path.
        /// </summary>
        public StockReqModel()
        {
            this.SetDefaults();
        }

        /// <summary>
        /// Runs before any member is read, so values present in the payload overwrite the defaults
        /// and absent ones keep them.
        /// </summary>
        [OnDeserializing]
        private void HandleDeserializing(StreamingContext context)
        {
            this.SetDefaults();
        }

        /// <summary>
        /// Only status gets a default; every other member keeps its type default (0, false or null)
        /// until assigned.
        /// </summary>
        private void SetDefaults()
        {
            this.status = StockReqModel.StockReqStatus.Open;
        }

        // Read by AddStockReqNew (EntegrasyonLib.AddStockReqNew.cs), which writes them to the request header.
        [DataMember] public string sLogoMsg { get; set; }
        /// <summary>
        /// SetDefaults does not touch this, so it stays 0 unless a caller sets it or the payload
        /// supplies it.
        /// </summary>
        [DataMember] public int UploadStatus { get; set; }
    }
}
