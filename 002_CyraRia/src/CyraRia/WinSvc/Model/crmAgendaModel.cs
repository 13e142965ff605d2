using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// crmAgendaModel Dataprop
    /// </summary>
    [DataContract]
    public class crmAgendaModel
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public crmAgendaModel()
        {
            // The same defaults are applied again before deserialization, because the serializer
            // skips this constructor.
            SetNullValues();
        }

        /// <summary>
        /// Api anahtarı
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        /// <summary>
        /// şirket Id
        /// </summary>
        [DataMember]
        public int companyid { get; set; }

        /// <summary>
        /// Muhasebe dönemi
        /// </summary>
        [DataMember]
        public int cperiodid { get; set; }

        /// <summary>
        /// Ctrim with identity
        /// </summary>
        [DataMember]
        public long crmagendaid { get; set; }

        /// <summary>
        /// 2510210 38 Aktif
        /// 2510220 38 Beklemede
        /// 2510230 38 İptal
        /// 2510240 38 Pasif
        /// </summary>
        [DataMember]
        public astatustype astatus { get; set; }

        /// <summary>
        /// Randevu:2540110,
        /// Toplantı:2540120
        /// Hatırlatma:2540130,
        /// Ajanda tipi: Sys_operationsettings tablosundaki 25401 kod ile bağlantılı değerlerdir.
        /// </summary>
        [DataMember]
        public agendetypetype agendatype { get; set; }

        /// <summary>
        /// Ajandanın konusu
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string subject { get; set; }

        /// <summary>
        /// Ajandanın yapılacağı tarih
        /// </summary>
        [DataMember]
        public string agendadate { get; set; }

        /// <summary>
        /// Ajandanın yapılacağı saat
        /// </summary>
        [DataMember]
        public string agendatime { get; set; }
        /// <summary>
        /// Ajandanın süresi (hh.mm) formatında
        /// </summary>
        [DataMember]
        public string duration { get; set; }

        /// <summary>
        /// Kayıtlı cari kartı id
        /// </summary>
        [DataMember]
        public int crmcontactsid { get; set; }

        /// <summary>
        /// Ajandanın takip edileceği personel. Eğer hangi personel vb bir alanı yoksa bu personel, alan varsa seçtiği personelid geliyor
        /// </summary>
        [DataMember]
        public int employeeid { get; set; }

        /// <summary>
        /// True:Evde,
        /// False:Ofis
        /// </summary>
        [DataMember]
        public bool athomeoffice { get; set; }

        
        /// <summary>
        /// Varsa bir ofis odası bilgisi
        /// </summary>
        [DataMember]
        public string room { get; set; }

        /// <summary>
        /// Ajandanın yapılacağı adres1
        /// </summary>
        [DataMember]
        public string address1 { get; set; }

        /// <summary>
        /// Ajandanın yapılacağı adres2
        /// </summary>
        [DataMember]
        public string address2 { get; set; }

        /// <summary>
        /// Ajandanın yapılacağı telefon
        /// </summary>
        [DataMember]
        public string telephone { get; set; }

        /// <summary>
        /// Ajanda ile ilgili not alanı
        /// </summary>
        [DataMember]
        public string notes { get; set; }


        /// <summary>
        /// İşaretlenmişse, Ajandada görünen duration kadar önce hatırlatılacak olan süre. Dakika olarak tutulacak
        /// </summary>
        [DataMember]
        public int remduration { get; set; }

        /// <summary>
        /// Hatırlatmanın yapılacağı tarih. Yani ajandadate-duration ile aynı.
        /// </summary>
        [DataMember]
        public string reminderdate { get; set; }

        /// <summary>
        /// Sys_Global_Alert tipindeki bir hatırlatma
        /// </summary>
        [DataMember]
        public bool reminder { get; set; }

        /// <summary>
        /// Ajanda notları crmagenda tablosunda tutulacak.
        /// </summary>
        [DataMember]
        public long noteid { get; set; }

        /// <summary>
        /// Insert Userid
        /// </summary>
        [DataMember]
        public int? insertuserid { get; set; }

        /// <summary>
        /// Insert Date
        /// </summary>
        [DataMember]
        public string insertdate { get; set; }

        /// <summary>
        /// Edit Userid
        /// </summary>
        [DataMember]
        public int? edituserid { get; set; }

        /// <summary>
        /// Edit Date
        /// </summary>
        [DataMember]
        public string editdate { get; set; }

        /// <summary>
        /// pk
        /// </summary>
        [DataMember]
        public int glbalertid { get; set; }

        /// <summary>
        /// The agenda row that AddAgenda writes to crmagenda, keyed by the CRM's own number.
        /// </summary>
        [DataMember] public long crmUuid { get; set; }
        [DataMember] public int ltypeid { get; set; }
        [DataMember] public int activitytype { get; set; }
        [DataMember] public string processDate { get; set; }
        [DataMember] public string expireddate { get; set; }
        [DataMember] public string startdate { get; set; }
        [DataMember] public int firmaid { get; set; }
        [DataMember] public int gorusulenfirmaid { get; set; }
        [DataMember] public string aciklama { get; set; }
        [DataMember] public string firmaUuid { get; set; }
        [DataMember] public string gorusulenfirmaUuid { get; set; }
        [DataMember] public string personelUuid { get; set; }
        [DataMember] public string krtkodu { get; set; }
        [DataMember] public int durum { get; set; }
        [DataMember] public bool closeprocess { get; set; }
        [DataMember] public string closedate { get; set; }
        [DataMember] public string sonrakiilem { get; set; }
        [DataMember] public int kurumid { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors, so without this hook a deserialized
        /// object would start with enum fields at 0, which matches no defined status or agenda
        /// type.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext context)
        {
            // Values sent in the message overwrite these defaults afterwards; only members missing
            // from the message keep them.
            SetNullValues();
        }

        /// <summary>
        /// This is shared by the constructor and the deserializing hook, so new objects and
        /// received objects start from the same defaults. Any default added here applies to both
        /// paths.
        /// </summary>
        void SetNullValues()
        {
            // A status left out of the message becomes Aktif (2510210) instead of 0.
            astatus = astatustype.Aktif;
            // An agenda type left out of the message becomes Randevu (2540110).
            agendatype = agendetypetype.Randevu;
            // The user ids are nullable, but they start at 0, so a missing id reads as 0, not
            // null. An explicit null in the message still overwrites this.
            insertuserid = 0;
            edituserid = 0;
            // Duration starts as an empty string, so code reading a missing duration finds ""
            // instead of null. The other strings get no default here and stay null when absent.
            duration = "";
        }
        /// <summary>
        /// sabit bilgileri tutan enum - sabit bilgiler sistem gereği sabit kalacağı için burada tutulur
        /// </summary>
        [DataContract]
        public enum  astatustype
        {
            /// <summary>
            /// Aktif
            /// </summary>
            [EnumMember]
            Aktif = 2510210,
            /// <summary>
            /// Beklemede
            /// </summary>
            [EnumMember]
            Beklemede = 2510220,
            /// <summary>
            /// İptal
            /// </summary>
            [EnumMember]
            İptal = 2510230,
            /// <summary>
            /// Pasif
            /// </summary>
            [EnumMember]
            Pasif = 2510240
        }
        /// <summary>
        /// sabit bilgileri tutan enum - sabit bilgiler sistem gereği sabit kalacağı için burada tutulur
        /// </summary>
        public enum agendetypetype
        {
            /// <summary>
            /// Randevu
            /// </summary>
            [EnumMember]
            Randevu = 2540110,
            /// <summary>
            /// Toplantı
            /// </summary>
            [EnumMember]
            Toplantı=2540120,
            /// <summary>
            /// Hatırlatma
            /// </summary>
             [EnumMember]
            Hatırlatma = 2540130
         }
    }
}
