/*
 * Defines a stock request line item as a data contract: a flat set of public properties, each
 * marked DataMember so a data-contract serializer reads and writes it, most with Description
 * attributes holding per-field text. Both the constructor and the deserialization callback go
 * through SetDefaults, so status starts at 2 whether the object is built in code or read from
 * serialized input. A status value present in the input then replaces that default.
 */
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// With DataContract, only members marked DataMember are serialized, so a new property added
    /// without DataMember would be silently left out of the payload.
    /// </summary>
    [DataContract]
    public class StockReqModelItem
    {
        /// <summary>
        /// Covers instances created in code; deserialized instances get the same default through
        /// OnDeserial.
        /// </summary>
        public StockReqModelItem()
        {
            SetDefaults();
        }

        /// <summary>
        /// The data-contract serializer does not run the constructor when it creates an object, so
        /// without this callback status would stay 0 for input that omits it. The callback runs
        /// before members are read, so an explicit status in the input still wins.
        /// </summary>
        [OnDeserializing]
        void OnDeserial(StreamingContext c)
        {
            SetDefaults();
        }

        /// <summary>
        /// Only status gets a default; every other property keeps its type's default, which is 0
        /// for numbers and null for strings and seriList.
        /// </summary>
        private void SetDefaults()
        {
            this.status = 2;
        }

        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int companyid { get; set; }

        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]
        public int cperiodid { get; set; }

        [DataMember]
        [Description("Fiş Numarası - Kalemin bağlı olduğu fişin numarası")]
        public long receiptid { get; set; }

        [DataMember]
        [Description("Kalem Numarası - Fiş içindeki sıra numarası")]
        public short itemno { get; set; }

        [DataMember]
        [Description("Kalem Türü - Malzeme veya hizmet türünü belirten kod")]
        public short itemtype { get; set; }

        [DataMember]
        [Description("Stok Numarası - İlgili stok kartının benzersiz tanımlayıcısı")]
        public int stockid { get; set; }

        [DataMember]
        [Description("Lot Numarası - Stok kartına ait lot bilgisi")]
        public int LotId { get; set; }

        [DataMember]
        [Description("Kalite Kodu - Malzemenin kalite derecesini belirten kod")]
        public int gradeid { get; set; }

        [DataMember]
        [Description("Açıklama - Kaleme ait serbest metin açıklaması")]
        public string description { get; set; }

        [Description("Grup Kodu - Stok kartının bağlı olduğu grup kodu")]
        [DataMember]
        public string groupcode { get; set; }

        [Description("İşlem Kodu - Stok hareketinin türünü belirten kod")]
        [DataMember]
        public string transcode { get; set; }

        [Description("Proje Numarası - Kalemin bağlı olduğu proje numarası"), DataMember]
        public int projectid { get; set; }

        [Description("Maliyet Merkezi - Kalemin bağlı olduğu maliyet merkezi"), DataMember]
        public int acccostcenterid { get; set; }

        [Description("Özel Kod 1 - Kullanıcı tanımlı ekstra özellik kodu"), DataMember]
        public string speccode1 { get; set; }

        [DataMember]
        [Description("Özel Kod 2 - Kullanıcı tanımlı ikinci seviye özellik kodu")]
        public string speccode2 { get; set; }

        /// <summary>
        /// quantity, quantity2, quantity3 and qtrans are independent doubles; nothing in this class
        /// keeps them consistent with each other or with unitid and unitidtrans.
        /// </summary>
        [DataMember]
        [Description("Miktar 1 - Birinci ölçü birimine göre miktar")]
        public double quantity { get; set; }

        [DataMember]
        [Description("Miktar 2 - İkinci ölçü birimine göre miktar")]
        public double quantity2 { get; set; }

        [Description("Miktar 3 - Üçüncü ölçü birimine göre miktar"), DataMember]
        public double quantity3 { get; set; }

        [DataMember]
        [Description("Birim Numarası - Temel ölçü biriminin numarası")]
        public short unitid { get; set; }

        [DataMember]
        [Description("İşlem Birim Numarası - İşlem yapılan birimin numarası")]
        public short unitidtrans { get; set; }

        [DataMember]
        [Description("İşlem Miktarı - İşlem yapılan birim cinsinden miktar")]
        public double qtrans { get; set; }

        [DataMember]
        [Description("Kaynak Depo Numarası - Malzemenin çıkarılacağı depo numarası")]
        public int depotidreq { get; set; }

        [Description("Hedef Depo Numarası - Malzemenin gönderileceği depo numarası"), DataMember]
        public int depotid { get; set; }

        /// <summary>
        /// Starts at 2 from SetDefaults; the description names 2 as the active state.
        /// </summary>
        [DataMember]
        [Description("Durum - Kalemin mevcut durumu (2:Aktif, diğer durumlar için sistemde tanımlı değerler)")]
        public short status { get; set; }

        /// <summary>
        /// dquantity and dquantitytrans are not derived from quantity or qtrans here, so callers
        /// must set each pair together.
        /// </summary>
        [Description("Dağıtım Miktarı - Dağıtılan miktar (temel birim)"), DataMember]
        public double dquantity { get; set; }

        [Description("Dağıtım Miktarı (İşlem Birimi) - Dağıtılan miktar (işlem birimi)"), DataMember]
        public double dquantitytrans { get; set; }

        /// <summary>
        /// Dates are plain strings, so no format is checked here; the same holds for insertdate and
        /// editdate.
        /// </summary>
        [Description("Gerekli Tarih - Malzemenin gerekli olduğu tarih"), DataMember]
        public string requireddate { get; set; }

        [Description("İş Emri Numarası - Bağlı olduğu iş emri numarası (varsa)"),DataMember]
        public int pjoborderid { get; set; }

        [Description("Kayıt Eden Kullanıcı - Kalemi oluşturan kullanıcı numarası"), DataMember]
        public int insertuserid { get; set; }

        [DataMember]
        [Description("Kayıt Tarihi - Kalemin oluşturulduğu tarih ve saat")]
        public string insertdate { get; set; }

        [DataMember]
        [Description("Son Düzenleyen - Kalemi son güncelleyen kullanıcı numarası")]
        public int edituserid { get; set; }

        [DataMember]
        [Description("Son Düzenleme Tarihi - Kalemin son güncellendiği tarih ve saat")]
        public string editdate { get; set; }

        [DataMember]
        [Description("Genel Muhasebe Uyarı Numarası - Muhasebeleştirme için kullanılan uyarı numarası")]
        public int glbalertid { get; set; }

        /// <summary>
        /// Never initialized in this class, so it is null unless the caller or the input supplies a
        /// list; code that reads it must handle null.
        /// </summary>
        [DataMember]
        [Description("Seri Numaraları - Bu kaleme ait seri numaralarının listesi")]
        public List<SeriesList> seriList { get; set; }

        // Read by AddStockReqNew (EntegrasyonLib.AddStockReqNew.cs), which writes them to the request lines.
        [DataMember] public string sItemRef { get; set; }
        /// <summary>
        /// Like sItemRef, sLogoMsg and DOStockCode have no Description attribute and no default, so
        /// they are null until set.
        /// </summary>
        [DataMember] public string sLogoMsg { get; set; }
        [DataMember] public string DOStockCode { get; set; }
    }

}
