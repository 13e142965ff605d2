/*
 * Carries a stock count header and its item list across a WCF data contract. Each private backing
 * field is paired with a [DataMember] property, and a Description attribute documents each
 * property in Turkish. The serializer reads and writes the properties, not the fields. With no
 * explicit Name or Order, each property name becomes the wire element name, and elements are
 * ordered alphabetically, so renaming a property changes the message format. The constructor and
 * the OnDeserializing hook both call the same OnSerializing method, so any set-up placed there
 * reaches objects built in code and objects built by the serializer alike.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Under [DataContract] only members marked [DataMember] are serialized, so the unmarked
    /// private fields below never appear on the wire themselves.
    /// </summary>
    [DataContract]
    public class StockCountModel
    {
        /// <summary>
        /// Backing fields keep their type defaults (null, 0, false) until a setter or the
        /// serializer assigns them.
        /// </summary>
        private string apikeyField;
        private int companyidField;
        private long stockcountidField;
        private string transdateField;
        private string groupcodeField;

        private string speccode1Field;
        private string speccode2Field;

        private string descriptionField;
        private int costtypeField;
        private int depotidField;

        private int entryreceiptidField;
        private int exitreceiptidField;
        private bool approveField;
        private bool gcField;

        private int stockpricetypeidField;
        private int insertuseridField;
        private string insertdateField;
        private int edituseridField;
        private string editdateField;
        private int glbalertidField;

        private List<StockCountItem> stockcountitemListField;


        public StockCountModel()
        {
            OnSerializing();
        }

        /// <summary>
        /// DataContractSerializer creates instances without running the constructor, so this hook
        /// is the only place where set-up runs for deserialized objects.
        /// </summary>
        [OnDeserializing]
        void OnOnDeserializing(StreamingContext ctx)
        {
            OnSerializing();
        }
        /// <summary>
        /// Has an empty body, so both of its callers leave every field at its default.
        /// </summary>
        private void OnSerializing()
        {

        }

        /// <summary>
        /// IsRequired with EmitDefaultValue = false means a null key cannot be written, and an
        /// incoming message without the element fails to deserialize. StringLength is checked only
        /// when DataAnnotations validation is run explicitly; neither the setter nor the serializer
        /// enforces the 10-character limit.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey 
        { 
            get { return this.apikeyField; }
            set { this.apikeyField = value; }
        }

        /// <summary>
        /// These members are optional. A missing element leaves the property at 0, which cannot be
        /// told apart from an explicit 0.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int companyid
        {
            get { return this.companyidField; }
            set { this.companyidField = value; }
        }

        [Description("Stok sayım ID'si, sayım işleminin benzersiz kimliğidir.")]
        [DataMember]
        public long stockcountid
        {
            get { return this.stockcountidField; }
            set { this.stockcountidField = value; }
        }

        /// <summary>
        /// The date is kept as a plain string, and nothing here parses or checks its format;
        /// insertdate and editdate work the same way.
        /// </summary>
        [Description("İşlem tarihi, stok sayımının yapıldığı tarih bilgisidir.")]
        [DataMember]
        public string transdate
        {
            get { return this.transdateField; }
            set { this.transdateField = value; }
        }

        [DataMember]
        [Description("Grup kodu, stokların ait olduğu grup bilgisini içerir.")]
        public string groupcode
        {
            get { return this.groupcodeField; }
            set { this.groupcodeField = value; }
        }

        [DataMember]
        [Description("Özel kod 1, stok sayımına ait ek tanımlama alanıdır.")]
        public string speccode1
        {
            get { return this.speccode1Field; }
            set { this.speccode1Field = value; }
        }

        [Description("Özel kod 2, stok sayımına ait ek tanımlama alanıdır.")]
        [DataMember]
        public string speccode2
        {
            get { return this.speccode2Field; }
            set { this.speccode2Field = value; }
        }

        [Description("Açıklama, stok sayımı ile ilgili detaylı bilgi içerir.")]
        [DataMember]
        public string description
        {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }

        [DataMember]
        [Description("Maliyet tipi, stokların maliyet hesaplama yöntemini belirtir.")]
        public int costtype
        {
            get { return this.costtypeField; }
            set { this.costtypeField = value; }
        }

        [DataMember]
        [Description("Depo ID'si, stokların bulunduğu depo bilgisini içerir.")]
        public int depotid
        {
            get { return this.depotidField; }
            set { this.depotidField = value; }
        }

        [Description("Giriş fişi ID'si, stok giriş işlemlerinin fiş numarasıdır.")]
        [DataMember]
        public int entryreceiptid
        {
            get { return this.entryreceiptidField; }
            set { this.entryreceiptidField = value; }
        }

        [DataMember]
        [Description("Çıkış fişi ID'si, stok çıkış işlemlerinin fiş numarasıdır.")]
        public int exitreceiptid
        {
            get { return this.exitreceiptidField; }
            set { this.exitreceiptidField = value; }
        }

        [Description("Onay durumu, stok sayımının onaylanıp onaylanmadığını belirtir.")]
        [DataMember]
        public bool approve
        {
            get { return this.approveField; }
            set { this.approveField = value; }
        }

        [Description("GC (Geçici kayıt) durumu, işlemin geçici olup olmadığını belirtir.")]
        [DataMember]
        public bool gc
        {
            get { return this.gcField; }
            set { this.gcField = value; }
        }

        [Description("Stok fiyat tipi ID'si, fiyatlandırma türünü belirtir.")]
        [DataMember]
        public int stockpricetypeid
        {
            get { return this.stockpricetypeidField; }
            set { this.stockpricetypeidField = value; }
        }

        [DataMember]
        [Description("Kaydı oluşturan kullanıcı ID'si.")]
        public int insertuserid
        {
            get { return this.insertuseridField; }
            set { this.insertuseridField = value; }
        }

        [DataMember]
        [Description("Kayıt oluşturulma tarihi.")]
        public string insertdate
        {
            get { return this.insertdateField; }
            set { this.insertdateField = value; }
        }

        [DataMember]
        [Description("Kaydı düzenleyen kullanıcı ID'si.")]
        public int edituserid
        {
            get { return this.edituseridField; }
            set { this.edituseridField = value; }
        }

        [DataMember]
        [Description("Kayıt düzenlenme tarihi.")]
        public string editdate
        {
            get { return this.editdateField; }
            set { this.editdateField = value; }
        }

        [Description("Genel uyarı ID'si, sistemdeki uyarı ile ilişkilidir.")]
        [DataMember]
        public int glbalertid
        {
            get { return this.glbalertidField; }
            set { this.glbalertidField = value; }
        }

        /// <summary>
        /// Required in the same way as ApiKey, so a null list fails serialization, while an empty
        /// but non-null list passes.
        /// </summary>
        [Description("Sayım Kalemleri, stok sayımına ait detaylı kalem listesidir.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<StockCountItem> StockCountItemList
        {
            get { return this.stockcountitemListField; }
            set { this.stockcountitemListField = value; }
        }

        // Read by EntegrasyonLib.AddStockCount.
        [DataMember] public int ReyonKodu { get; set; }
        /// <summary>
        /// Auto-properties with no explicit backing field. They still serialize under their
        /// property names and default to 0 when the element is absent.
        /// </summary>
        [DataMember] public int Status { get; set; }
    }
}
