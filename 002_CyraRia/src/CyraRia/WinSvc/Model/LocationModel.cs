/*
 * Holds one activity record tied to a place: an API key, company and employee ids, root values, a
 * date and coordinates kept as text, activity details and an optional total. The constructor and
 * the deserializing callback both call Initialize, so any setup placed there runs whether the
 * object is built with new or filled by a serializer that skips constructors. The validation and
 * Display attributes only describe rules; nothing here enforces them when a property is set.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    public class LocationModel
    {
        public LocationModel()
        {
            this.Initialize();
        }

        /// <summary>
        /// Deserialization işlemi tamamlanmadan önce çalışır.
        /// Bu yönteme Initialize işlemleri için ihtiyacımız olacak.
        /// </summary>
        /// <param name="context"></param>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }

        /// <summary>
        /// Shared setup for both creation paths; it sets nothing now, so the strings and total
        /// start null and the int ids start at 0.
        /// </summary>
        private void Initialize()
        {
        }

        /// <summary>
        /// The ten-character cap is checked only when DataAnnotations validation is run, so
        /// assigning a longer key still succeeds. IsRequired marks the member as mandatory, and
        /// EmitDefaultValue=false leaves it out of the output when it is null.
        /// </summary>
        [Display(Description = "API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        [Display(Description = "Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int companyid { get; set; }

        [Display(Description = "İşlem tarihi. Formatı genellikle yyyy-MM-dd şeklindedir.")]
        [DataMember]
        public string transdate { get; set; }

        [Display(Description = "Çalışanın benzersiz kimlik numarası. İşlemi gerçekleştiren personeli belirtir.")]
        [DataMember]
        public int employeeid { get; set; }

        [Display(Description = "Kök tipini belirten değer. İşlemin ana kategorisini ifade eder.")]
        [DataMember]
        public int root { get; set; }

        [Display(Description = "Kök kimlik numarası. İlgili ana kaydın benzersiz numarasıdır.")]
        [DataMember]
        public int rootid { get; set; }

        [Display(Description = "Enlem ve boylam bilgisi. Konumun coğrafi koordinatlarını içerir.")]
        [DataMember]
        public string latlong { get; set; }

        [Display(Description = "Aktivite adı. Gerçekleştirilen işlemin veya faaliyetin adını belirtir.")]
        [DataMember]
        public string actname { get; set; }

        [Display(Description = "Açıklama alanı. İşlem veya aktivite ile ilgili detaylı bilgi içerir.")]
        [DataMember]
        public string description { get; set; }

        [Display(Description = "Aktivite kimlik numarası. Gerçekleştirilen işlemin benzersiz numarasıdır.")]
        [DataMember]
        public string actid { get; set; }

        /// <summary>
        /// Nullable, so a missing total stays null and is kept apart from a real value of 0.
        /// </summary>
        [Display(Description = "Toplam değer. İşlemle ilgili miktar veya tutarı belirtir.")]
        [DataMember]
        public double? total { get; set; }
    }
}
