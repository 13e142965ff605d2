using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Aktivite işlemleri için veri modeli
    /// Cari hesaplarla ilgili tüm olayların takibi için kullanılır
    /// </summary>
    [DataContract]
    public class ActEventModel
    {
        /// <summary>
        /// API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int companyid { get; set; }

        /// <summary>
        /// Cari kart benzersiz kimlik numarası. İşlem yapılan cari kart ID'si.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Cari kart benzersiz kimlik numarası. İşlem yapılan cari kart ID'si.")]
        public int actid { get; set; }

        /// <summary>
        /// Aktivite  olay kimlik numarası. Her bir aktivite olayına özel ID.
        /// </summary>
        [DataMember]
        [Description("Aktivite  olay kimlik numarası. Her bir aktivite olayına özel ID.")]
        public int acteventsid { get; set; }

        /// <summary>
        /// Transfer tipi. İşlemin transfer türünü belirtir. Opsiyonel alandır.
        /// </summary>
        [DataMember]
        [Description("Transfer tipi. İşlemin transfer türünü belirtir. Opsiyonel alandır.")]
        public int? transt { get; set; }

        /// <summary>
        /// Transfer tarihi. İşlemin gerçekleştiği tarih bilgisidir.
        /// </summary>
        [DataMember]
        [Description("Transfer tarihi. İşlemin gerçekleştiği tarih bilgisidir.")]
        public string transdate { get; set; }

        /// <summary>
        /// Olay ile ilgili mesaj veya açıklama. Kullanıcıya bilgi vermek için kullanılır.
        /// </summary>
        [DataMember]
        [Description("Olay ile ilgili mesaj veya açıklama. Kullanıcıya bilgi vermek için kullanılır.")]
        public string Message { get; set; }

        /// <summary>
        /// Olayın gerçekleştiği tarih. Takip ve raporlama için kullanılır.
        /// </summary>
        [DataMember]
        [Description("Olayın gerçekleştiği tarih. Takip ve raporlama için kullanılır.")]
        public string eventdate { get; set; }

        /// <summary>
        /// Birinci açıklama alanı. Olay ile ilgili ek bilgi girilebilir.
        /// </summary>
        [DataMember]
        [Description("Birinci açıklama alanı. Olay ile ilgili ek bilgi girilebilir.")]
        public string description1 { get; set; }

        /// <summary>
        /// İkinci açıklama alanı. Olay ile ilgili ek bilgi girilebilir.
        /// </summary>
        [DataMember]
        [Description("İkinci açıklama alanı. Olay ile ilgili ek bilgi girilebilir.")]
        public string description2 { get; set; }

        /// <summary>
        /// Üçüncü açıklama alanı. Olay ile ilgili ek bilgi girilebilir.
        /// </summary>
        [DataMember]
        [Description("Üçüncü açıklama alanı. Olay ile ilgili ek bilgi girilebilir.")]
        public string description3 { get; set; }

        /// <summary>
        /// Uyarı tarihi. Olay için bir uyarı veya hatırlatma tarihi belirtilebilir.
        /// </summary>
        [DataMember]
        [Description("Uyarı tarihi. Olay için bir uyarı veya hatırlatma tarihi belirtilebilir.")]
        public string alertdate { get; set; }

        /// <summary>
        /// Personel kimlik numarası. Olayı gerçekleştiren veya ilgili olan personelin ID'si.
        /// </summary>
        [DataMember]
        [Description("Personel kimlik numarası. Olayı gerçekleştiren veya ilgili olan personelin ID'si.")]
        public int employeeid { get; set; }

        /// <summary>
        /// Kaydı ekleyen kullanıcı kimlik numarası. Sisteme kaydı giren kullanıcının ID'si.
        /// </summary>
        [DataMember]
        [Description("Kaydı ekleyen kullanıcı kimlik numarası. Sisteme kaydı giren kullanıcının ID'si.")]
        public int insertuserid { get; set; }

        /// <summary>
        /// Kaydın eklenme tarihi. Sisteme ilk giriş zamanı.
        /// </summary>
        [DataMember]
        [Description("Kaydın eklenme tarihi. Sisteme ilk giriş zamanı.")]
        public string insertdate { get; set; }

        /// <summary>
        /// Kaydı düzenleyen kullanıcı kimlik numarası. Son düzenlemeyi yapan kullanıcının ID'si.
        /// </summary>
        [DataMember]
        [Description("Kaydı düzenleyen kullanıcı kimlik numarası. Son düzenlemeyi yapan kullanıcının ID'si.")]
        public int edituserid { get; set; }

        /// <summary>
        /// Kaydın düzenlenme tarihi. Son güncelleme zamanı.
        /// </summary>
        [DataMember]
        [Description("Kaydın düzenlenme tarihi. Son güncelleme zamanı.")]
        public string editdate { get; set; }

        /// <summary>
        /// Deserileştirme öncesi işlemleri gerçekleştirir.
        /// </summary>
        /// <param name="context">Akış bağlamı</param>
        [OnDeserializing]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnDeserializing(StreamingContext context)
        {
        }
    }
}
