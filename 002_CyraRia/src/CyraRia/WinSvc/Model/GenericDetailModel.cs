using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Genel detay işlemleri için veri modeli
    /// Fiş işlemleri ve siparişlerle ilgili genel veri yapısını içerir
    /// </summary>
    [DataContract]
    public class GenericDetailModel
    {
        /// <summary>
        /// Deserileştirme öncesi işlemleri gerçekleştirir.
        /// </summary>
        /// <param name="context">Akış bağlamı</param>
        [OnDeserializing]
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDeserializing(StreamingContext context)
        {
        }

        /// <summary>
        /// GenRoot tipinde, fiş ve işlem detaylarını içeren ana veri nesnesi.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Display(Description = "GenRoot tipinde, fiş ve işlem detaylarını içeren ana veri nesnesi.")]
        public GenRoot GenericData { get; set; }
    }

    /// <summary>
    /// Fiş ve işlem detaylarını içeren ana veri sınıfı
    /// Siparişle ilgili tüm bilgileri içerir
    /// </summary>
    public class GenRoot
    {
        /// <summary>
        /// Sipariş detaylarını içeren liste. Her bir sipariş satırı için detaylar.
        /// </summary>
        [DataMember]
        [Display(Description = "Sipariş detaylarını içeren liste. Her bir sipariş satırı için detaylar.")]
        public System.Collections.Generic.List<SiparisDetaylari> siparisDetaylari { get; set; }

        /// <summary>
        /// Fiş numarası. İşlem yapılan fişin benzersiz numarası.
        /// </summary>
        [DataMember]
        [Display(Description = "Fiş numarası. İşlem yapılan fişin benzersiz numarası.")]
        public string RECEIPTNO { get; set; }

        /// <summary>
        /// Fiş ID'si. Sistemdeki fişin benzersiz kimliği.
        /// </summary>
        [DataMember]
        [Display(Description = "Fiş ID'si. Sistemdeki fişin benzersiz kimliği.")]
        public string RECEIPTID { get; set; }

        /// <summary>
        /// Güncellenecek alan adı. Hangi alanın güncelleneceğini belirtir.
        /// </summary>
        [DataMember]
        [Display(Description = "Güncellenecek alan adı. Hangi alanın güncelleneceğini belirtir.")]
        public string UPDATEFIELD { get; set; }

        /// <summary>
        /// İşlem tarihi. Fişin oluşturulma veya güncellenme tarihi.
        /// </summary>
        [DataMember]
        [Display(Description = "İşlem tarihi. Fişin oluşturulma veya güncellenme tarihi.")]
        public string TRANSDATE { get; set; }

        /// <summary>
        /// Cari hesap numarası. İşlem yapılan cari hesabın numarası.
        /// </summary>
        [DataMember]
        [Display(Description = "Cari hesap numarası. İşlem yapılan cari hesabın numarası.")]
        public string ACTNO { get; set; }

        /// <summary>
        /// Cari hesap adı. İşlem yapılan cari hesabın adı.
        /// </summary>
        [DataMember]
        [Display(Description = "Cari hesap adı. İşlem yapılan cari hesabın adı.")]
        public string ACTNAME { get; set; }

        /// <summary>
        /// İşlemi yapan personelin adı.
        /// </summary>
        [DataMember]
        [Display(Description = "İşlemi yapan personelin adı.")]
        public string EMPLOYEENAME { get; set; }

        /// <summary>
        /// Onay durumu. İşlemin onaylanıp onaylanmadığını belirtir.
        /// </summary>
        [DataMember]
        [Display(Description = "Onay durumu. İşlemin onaylanıp onaylanmadığını belirtir.")]
        public string ISAPPROVE { get; set; }

        /// <summary>
        /// İlgili tablo adı. İşlemin ait olduğu tabloyu belirtir.
        /// </summary>
        [DataMember]
        [Display(Description = "İlgili tablo adı. İşlemin ait olduğu tabloyu belirtir.")]
        public string TABLENAME { get; set; }

        /// <summary>
        /// Varsayılan constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GenRoot()
        {
        }
    }
}
