using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Stok ürünlerinin transfer işlemlerinde kullanılan sınıftır.
    /// </summary>
    /// <example>
    /// Örnek Kullanım:
    ///   StockTransRecItem item = new StockTransRecItem();
    ///   item.StockNo = "5W-TOLP-01";
    ///   item.Quantity = 10;
    ///   item.QExitDepotNo = "EK00";
    ///   item.QentryDepotNo = "SP00";
    /// </example>
    [DataContract]
    public class StockTransRecItem
    {
        /// <summary>
        /// Marked NoInlining like the other default-setting methods, so each one stays a separate
        /// method at run time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StockTransRecItem()
        {
            // Gives items built in code the same defaults that deserialized items get from
            // OnDeserializing.
            SetDefaults();
        }

        /// <summary>
        /// Stok kaleminin para birimini TL olarak ayarlar ve döviz kurunu 1 olarak belirler.
        /// </summary>
        #region CurrCode (default:TL)
        [MethodImpl(MethodImplOptions.NoInlining)]
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            // DataContractSerializer does not run constructors, so without this hook a
            // deserialized item would start with CurrCode at its zero enum value and CurrExc at 0
            // instead of TL and 1. It runs before any members are read, so values present in the
            // message still override these defaults.
            SetDefaults();
        }

        /// <summary>
        /// Shared by the constructor and the deserializing hook so both creation paths start from
        /// the same currency defaults. Any new default added here applies to both paths at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaults()
        {
            // Only a default. A CurrCode member present in the incoming message replaces it after
            // this runs.
            this.CurrCode = CyraRia.WinSvc.Model.CurrCode.TL;
            // A rate of 1 matches the TL default. If CurrCode is set to another currency, CurrExc
            // stays at 1 unless the caller or the message sets it too.
            CurrExc = 1D;
        }
        #endregion

        /// <summary>
        /// Stok kodu. Transfer edilen stok kaleminin numarası veya kodudur.
        /// </summary>
        [Description("Stok numarası. Transfer edilen stok kaleminin numarası veya kodudur.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [System.ComponentModel.DataAnnotations.StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string StockNo { get; set; }

        /// <summary>
        /// Stok kimlik numarası. Transfer edilen stok kaleminin benzersiz kimlik numarasıdır.
        /// </summary>
        [Description("Stok kimlik numarası. Transfer edilen stok kaleminin benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int StockId { get; set; }

        /// <summary>
        /// Derece kimlik numarası. Stok kaleminin kalite veya derecesini belirten kimlik numarasıdır.
        /// </summary>
        [Description("Derece kimlik numarası. Stok kaleminin kalite veya derecesini belirten kimlik numarasıdır.")]
        [DataMember()]
        public int GradeId { get; set; }

        /// <summary>
        /// Lot numarası. Stok kaleminin bağlı olduğu lot veya parti numarasıdır.
        /// </summary>
        [Description("Lot numarası. Stok kaleminin bağlı olduğu lot veya parti numarasıdır.")]
        [DataMember()]
        public string LotNo { get; set; }

        /// <summary>
        /// Lot kimlik numarası. Stok kaleminin bağlı olduğu lotun benzersiz kimlik numarasıdır.
        /// </summary>
        [Description("Lot kimlik numarası. Stok kaleminin bağlı olduğu lotun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int LotId { get; set; }

        /// <summary>
        /// Miktar. Transfer edilen stok kaleminin miktarını belirtir.
        /// </summary>
        [Description("Miktar. Transfer edilen stok kaleminin miktarını belirtir.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public double Quantity { get; set; }

        /// <summary>
        /// İkinci miktar. Stok kaleminin ikinci bir birimle ifade edilen miktarını belirtir.
        /// </summary>
        [Description("İkinci miktar. Stok kaleminin ikinci bir birimle ifade edilen miktarını belirtir.")]
        [DataMember()]
        public double Quantity2 { get; set; }

        /// <summary>
        /// Üçüncü miktar. Stok kaleminin üçüncü bir birimle ifade edilen miktarını belirtir.
        /// </summary>
        [Description("Üçüncü miktar. Stok kaleminin üçüncü bir birimle ifade edilen miktarını belirtir.")]
        [DataMember()]
        public double Quantity3 { get; set; }

        /// <summary>
        /// Fiyat. Stok kaleminin birim fiyatıdır.
        /// </summary>
        [Description("Fiyat. Stok kaleminin birim fiyatıdır.")]
        [DataMember()]
        public double Price { get; set; }

        /// <summary>
        /// Açıklama. Stok kalemiyle ilgili ek bilgi veya notlar için kullanılan alandır.
        /// </summary>
        [Description("Açıklama. Stok kalemiyle ilgili ek bilgi veya notlar için kullanılan alandır.")]
        [DataMember()]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string Description { get; set; }

        /// <summary>
        /// Para birimi kodu. Stok kaleminin fiyatının hangi para biriminde olduğunu belirtir (CurrCode enum).
        /// </summary>
        [Description("Para birimi kodu. Stok kaleminin fiyatının hangi para biriminde olduğunu belirtir (CurrCode enum).")]
        [DataMember()]
        public CurrCode CurrCode { get; set; }

        /// <summary>
        /// Döviz fiyatı. Stok kaleminin döviz cinsinden birim fiyatıdır.
        /// </summary>
        [Description("Döviz fiyatı. Stok kaleminin döviz cinsinden birim fiyatıdır.")]
        [DataMember()]
        public double CurrPrice { get; set; }

        /// <summary>
        /// Döviz kuru. Stok kaleminin fiyatı için kullanılan döviz kuru değeridir.
        /// </summary>
        [Description("Döviz kuru. Stok kaleminin fiyatı için kullanılan döviz kuru değeridir.")]
        [DataMember()]
        public double CurrExc { get; set; }

        /// <summary>
        /// Giriş depo numarası. Stok kaleminin transfer edildiği giriş deponun numarası veya kodudur.
        /// </summary>
        [Description("Giriş depo numarası. Stok kaleminin transfer edildiği giriş deponun numarası veya kodudur.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string QentryDepotNo { get; set; }

        /// <summary>
        /// Çıkış depo numarası. Stok kaleminin transfer edildiği çıkış deponun numarası veya kodudur.
        /// </summary>
        [Description("Çıkış depo numarası. Stok kaleminin transfer edildiği çıkış deponun numarası veya kodudur.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string QExitDepotNo { get; set; }

        /// <summary>
        /// Çıkış depo kimlik numarası. Stok kaleminin transfer edildiği çıkış deponun benzersiz kimlik numarasıdır.
        /// </summary>
        [Description("Çıkış depo kimlik numarası. Stok kaleminin transfer edildiği çıkış deponun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int QExitDepotId { get; set; }

        /// <summary>
        /// Giriş depo kimlik numarası. Stok kaleminin transfer edildiği giriş deponun benzersiz kimlik numarasıdır.
        /// </summary>
        [Description("Giriş depo kimlik numarası. Stok kaleminin transfer edildiği giriş deponun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int QentryDepotId { get; set; }

        /// <summary>
        /// Seri listesi. Stok kaleminin bağlı olduğu seri veya lot numaralarının listesidir.
        /// </summary>
        [Description("Seri listesi. Stok kaleminin bağlı olduğu seri veya lot numaralarının listesidir.")]
        [DataMember()]
        public List<SeriesList> seriList { get; set; }

        // Read by EntegrasyonLib.AddStockTransRec.
        [DataMember()] public int DepotId { get; set; }
        [DataMember()] public string DepotCode { get; set; }
        [DataMember()] public int SourceDepotId { get; set; }
        [DataMember()] public int StockSeriesId { get; set; }
        [DataMember()] public string Kod3 { get; set; }
        [DataMember()] public string Kod4 { get; set; }
        [DataMember()] public double Birim1Fiyat { get; set; }
        [DataMember()] public double Birim2Fiyat { get; set; }
        [DataMember()] public double Carpan { get; set; }
        [DataMember()] public int SubeId { get; set; }
        [DataMember()] public string Metin1 { get; set; }
    }

    /// <summary>
    /// Stok kalemlerine bağlı seri veya lot numaralarını içeren sınıftır.
    /// </summary>
    /// <example>
    /// Örnek Kullanım:
    ///   StockTransRecItem item = new StockTransRecItem();
    ///   item.seriList = new List<SeriesList>();
    ///   
    ///   SeriesList seri = new SeriesList()
    ///   {
    ///       SERIESNO = "SERIAL-XYZ",
    ///       DEPOTIDEXIT = 14, //depodan cikilacaksa depo id si
    ///       DEPOTIDENTRY = 0,
    ///       STOCKSERIESID = 888
    ///   };
    ///   item.seriList.Add(seri);
    /// </example>
    [DataContract]
    public class SeriesList
    {
        public SeriesList()
        {
            // Zero here means no series id has been assigned. Unlike StockTransRecItem, this class
            // has no OnDeserializing hook, so the serializer skips this constructor and
            // deserialized instances get no defaults from it.
            this.STOCKSERIESID = 0;
            // Starts SERIESNO as an empty string rather than null for objects built in code. A
            // deserialized instance whose message omits SERIESNO can still hold null.
            this.SERIESNO = "";

            // DEPOTIDEXIT is not set here and stays at the int default of 0, the same as
            // DEPOTIDENTRY. The class example uses this for an exit-only move, with an exit depot
            // id of 14 and an entry depot id of 0.
            this.DEPOTIDENTRY = 0;
            // STOCKID is likewise left at its int default of 0.
            this.ITEMNO = 0;
        }

        /// <summary>
        /// Stok kimlik numarası. Seri veya lotun bağlı olduğu stok ürününün kimlik numarasıdır.
        /// </summary>
        [Description("Stok kimlik numarası. Seri veya lotun bağlı olduğu stok ürününün kimlik numarasıdır.")]
        [DataMember()]
        public int STOCKID { get; set; }

        /// <summary>
        /// Kalem numarası. Seri veya lotun bağlı olduğu kalemin sırasını belirtir.
        /// </summary>
        [Description("Kalem numarası. Seri veya lotun bağlı olduğu kalemin sırasını belirtir.")]
        [DataMember()]
        public int ITEMNO { get; set; }

        /// <summary>
        /// Çıkış depo kimlik numarası. Seri veya lotun transfer edildiği çıkış deponun kimlik numarasıdır.
        /// </summary>
        [Description("Çıkış depo kimlik numarası. Seri veya lotun transfer edildiği çıkış deponun kimlik numarasıdır.")]
        [DataMember()]
        public int DEPOTIDEXIT { get; set; }

        /// <summary>
        /// Giriş depo kimlik numarası. Seri veya lotun transfer edildiği giriş deponun kimlik numarasıdır.
        /// </summary>
        [Description("Giriş depo kimlik numarası. Seri veya lotun transfer edildiği giriş deponun kimlik numarasıdır.")]
        [DataMember()]
        public int DEPOTIDENTRY { get; set; }

        /// <summary>
        /// Stok seri kimlik numarası. Seri veya lotun benzersiz kimlik numarasıdır.
        /// </summary>
        [Description("Stok seri kimlik numarası. Seri veya lotun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int STOCKSERIESID { get; set; }

        /// <summary>
        /// Seri numarası. Stok kalemine ait seri veya lot numarasıdır.
        /// </summary>
        [Description("Seri numarası. Stok kalemine ait seri veya lot numarasıdır.")]
        [DataMember()]
        public string SERIESNO { get; set; }
    }
}
