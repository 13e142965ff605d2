using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Elterminali modeli.
    /// </summary>
    public class ElterminaliModel 
    {
        /// <summary>
        /// API anahtarı(Ürün Seri No). (Maksimum 10 karakter uzunluğunda izin verilir).
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Entegre edilen firmanın ID'si.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
		public int companyid { get; set; }

        /// <summary>
        /// Elterminalinin ID'si.
        /// </summary>
        [Description("El terminalinin benzersiz kimlik numarası. Her terminal için farklıdır.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
		public int elterminaliid { get; set; }

        /// <summary>
        /// Elterminalinden üretilen son fiş.
        /// </summary>
        [Description("El terminali tarafından oluşturulan son fiş numarası. Takip ve kontrol amaçlı kullanılır.")]
        [DataMember]
		public string lastreceiptno { get; set; }

        /// <summary>
        /// Elterminalinden üretilen son Earsiv faturası.
        /// </summary>
        [Description("El terminali tarafından oluşturulan son e-arşiv fiş numarası. E-arşiv işlemlerinde kullanılır.")]
        [DataMember]
		public string lastreceiptnoear { get; set; }

        /// <summary>
        /// Elterminalinden üretilen son Eirsaliye faturası.
        /// </summary>
        [Description("El terminali tarafından oluşturulan son e-irsaliye fiş numarası. E-irsaliye işlemlerinde kullanılır.")]
        [DataMember]
		public string lastreceiptnoeirs { get; set; }

        /// <summary>
        /// Son evrak numarası ve tarihi (UpdateLastNoSet).
        /// </summary>
        [DataMember]
        public string lastno { get; set; }
        [DataMember]
        public string lastdate { get; set; }
    }
}
