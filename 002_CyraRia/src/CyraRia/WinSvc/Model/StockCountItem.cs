using System.Xml.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Stok sayım kalemleri
    /// </summary>
    [System.Runtime.Serialization.DataContract()]
    public class StockCountItem
    {

        #region Fields

        /// <summary>
        /// Backing fields are not serialized themselves. Only the properties marked DataMember are
        /// on the wire, so a field added here without a matching DataMember property is never sent
        /// or received.
        /// </summary>
        private int _companyid;

        private long _stockcountid;

        private int _itemno;

        private int _stockid;

        private string _barcode;

        private string _description;

        private string _gradeid;

        private int _depotid;

        private int _actid;

        private int _stocklotsid;

        private double _quantitycount;

        private double _quantitycount2;

        private double _quantitycount3;

        private double _qrem;

        private double _qrem2;

        private double _qrem3;

        private double _price;

        private decimal _total;

        private string _currcode;

        private string _currdate;

        private double _currexc;

        private double _currtotal;

        private double _currprice;

        private bool _notconvertunit;

        private int _control;

        private int _stockseriesid;

        private int _insertuserid;

        private string _insertdate;

        private int _edituserid;

        private string _editdate;

        private int _glbalertid;

        #endregion

        #region Properties

        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [System.ComponentModel.Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [System.Runtime.Serialization.DataMember()]
        public int companyid
        {
            // With no Name on DataMember, each property name is also its wire name. Renaming or
            // recasing any property breaks existing clients, and with no Order given
            // DataContractSerializer writes members in alphabetical order. Newtonsoft.Json also
            // honours DataContract and DataMember, so the same names apply in JSON.
            get { return _companyid; }
            set { _companyid = value; }
        }

        /// <summary>
        /// Stok sayım ID&apos;si, kalemin ait olduğu sayımın kimliğidir.
        /// </summary>
        [System.ComponentModel.Description("Stok sayım ID'si, kalemin ait olduğu sayımın kimliğidir.")]
        [System.Runtime.Serialization.DataMember()]
        public long stockcountid
        {
            // The count id is a long while every other id here is an int, so code copying it into
            // an int field can overflow.
            get { return _stockcountid; }
            set { _stockcountid = value; }
        }

        /// <summary>
        /// Kalem sıra numarası, sayım içindeki sıra bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Kalem sıra numarası, sayım içindeki sıra bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public int itemno
        {
            // No uniqueness of the item number within a count is checked here; duplicates are
            // stored as received.
            get { return _itemno; }
            set { _itemno = value; }
        }

        /// <summary>
        /// Stok ID&apos;si, sayım kaleminin ait olduğu stokun kimliğidir.
        /// </summary>
        [System.ComponentModel.Description("Stok ID'si, sayım kaleminin ait olduğu stokun kimliğidir.")]
        [System.Runtime.Serialization.DataMember()]
        public int stockid
        {
            get { return _stockid; }
            set { _stockid = value; }
        }

        /// <summary>
        /// Barkod, stok kaleminin barkod bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Barkod, stok kaleminin barkod bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public string barcode
        {
            // Reference-typed members such as barcode, description and gradeid stay null when
            // absent from the input. Consumers must not assume an empty string.
            get { return _barcode; }
            set { _barcode = value; }
        }

        /// <summary>
        /// Açıklama, stok kalemi ile ilgili detaylı bilgi içerir.
        /// </summary>
        [System.ComponentModel.Description("Açıklama, stok kalemi ile ilgili detaylı bilgi içerir.")]
        [System.Runtime.Serialization.DataMember()]
        public string description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Kalite kodu, stok kaleminin kalite bilgisini belirtir.
        /// </summary>
        [System.ComponentModel.Description("Kalite kodu, stok kaleminin kalite bilgisini belirtir.")]
        [System.Runtime.Serialization.DataMember()]
        public string gradeid
        {
            get { return _gradeid; }
            set { _gradeid = value; }
        }

        /// <summary>
        /// Depo ID&apos;si, kalemin bulunduğu depo bilgisini içerir.
        /// </summary>
        [System.ComponentModel.Description("Depo ID'si, kalemin bulunduğu depo bilgisini içerir.")]
        [System.Runtime.Serialization.DataMember()]
        public int depotid
        {
            // Value-typed ids default to 0 when a member is missing from the input, so 0 cannot be
            // told apart from a value that was never sent.
            get { return _depotid; }
            set { _depotid = value; }
        }

        /// <summary>
        /// Cari kart benzersiz kimlik numarası. İşlem yapılan cari kart ID&apos;si.
        /// </summary>
        [System.ComponentModel.Description("Cari kart benzersiz kimlik numarası. İşlem yapılan cari kart ID'si.")]
        [System.Runtime.Serialization.DataMember()]
        public int actid
        {
            // The account link, like depotid, stocklotsid and stockseriesid, is only an id.
            // Nothing here checks that the referenced record exists.
            get { return _actid; }
            set { _actid = value; }
        }

        /// <summary>
        /// Stok lot ID&apos;si, kalemin ait olduğu lot bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Stok lot ID'si, kalemin ait olduğu lot bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public int stocklotsid
        {
            get { return _stocklotsid; }
            set { _stocklotsid = value; }
        }

        /// <summary>
        /// Sayım miktarı, birinci ölçüm birimindeki miktar.
        /// </summary>
        [System.ComponentModel.Description("Sayım miktarı, birinci ölçüm birimindeki miktar.")]
        [System.Runtime.Serialization.DataMember()]
        public double quantitycount
        {
            // The three count quantities and the three remaining quantities are independent
            // doubles. No conversion between units happens here, whatever notconvertunit holds,
            // and negative or NaN values are accepted.
            get { return _quantitycount; }
            set { _quantitycount = value; }
        }

        /// <summary>
        /// Sayım miktarı 2, ikinci ölçüm birimindeki miktar.
        /// </summary>
        [System.ComponentModel.Description("Sayım miktarı 2, ikinci ölçüm birimindeki miktar.")]
        [System.Runtime.Serialization.DataMember()]
        public double quantitycount2
        {
            get { return _quantitycount2; }
            set { _quantitycount2 = value; }
        }

        /// <summary>
        /// Sayım miktarı 3, üçüncü ölçüm birimindeki miktar.
        /// </summary>
        [System.ComponentModel.Description("Sayım miktarı 3, üçüncü ölçüm birimindeki miktar.")]
        [System.Runtime.Serialization.DataMember()]
        public double quantitycount3
        {
            get { return _quantitycount3; }
            set { _quantitycount3 = value; }
        }

        /// <summary>
        /// Kalan miktar, birinci ölçüm biriminde kalan stok.
        /// </summary>
        [System.ComponentModel.Description("Kalan miktar, birinci ölçüm biriminde kalan stok.")]
        [System.Runtime.Serialization.DataMember()]
        public double qrem
        {
            get { return _qrem; }
            set { _qrem = value; }
        }

        /// <summary>
        /// Kalan miktar 2, ikinci ölçüm biriminde kalan stok.
        /// </summary>
        [System.ComponentModel.Description("Kalan miktar 2, ikinci ölçüm biriminde kalan stok.")]
        [System.Runtime.Serialization.DataMember()]
        public double qrem2
        {
            get { return _qrem2; }
            set { _qrem2 = value; }
        }

        /// <summary>
        /// Kalan miktar 3, üçüncü ölçüm biriminde kalan stok.
        /// </summary>
        [System.ComponentModel.Description("Kalan miktar 3, üçüncü ölçüm biriminde kalan stok.")]
        [System.Runtime.Serialization.DataMember()]
        public double qrem3
        {
            get { return _qrem3; }
            set { _qrem3 = value; }
        }

        /// <summary>
        /// Birim fiyat, stok kaleminin birim fiyat bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Birim fiyat, stok kaleminin birim fiyat bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public double price
        {
            get { return _price; }
            set { _price = value; }
        }

        /// <summary>
        /// Toplam tutar, kalemin toplam maliyet bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Toplam tutar, kalemin toplam maliyet bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public decimal total
        {
            // Only this total is decimal; price, the quantities and the currency amounts are
            // double. Mixing them in arithmetic needs an explicit cast, and converting a double to
            // decimal can throw OverflowException for very large values or NaN.
            get { return _total; }
            set { _total = value; }
        }

        /// <summary>
        /// Para birimi kodu, kalemin fiyatlandırıldığı para birimini belirtir.
        /// </summary>
        [System.ComponentModel.Description("Para birimi kodu, kalemin fiyatlandırıldığı para birimini belirtir.")]
        [System.Runtime.Serialization.DataMember()]
        public string currcode
        {
            get { return _currcode; }
            set { _currcode = value; }
        }

        /// <summary>
        /// Kur tarihi, döviz kuru bilgisinin alındığı tarih.
        /// </summary>
        [System.ComponentModel.Description("Kur tarihi, döviz kuru bilgisinin alındığı tarih.")]
        [System.Runtime.Serialization.DataMember()]
        public string currdate
        {
            // The currency date is carried as a plain string with no parsing or format check here.
            // Any format rules depend on whatever produces or reads it, and null is a valid value.
            get { return _currdate; }
            set { _currdate = value; }
        }

        /// <summary>
        /// Döviz kuru, ilgili para biriminin güncel kuru.
        /// </summary>
        [System.ComponentModel.Description("Döviz kuru, ilgili para biriminin güncel kuru.")]
        [System.Runtime.Serialization.DataMember()]
        public double currexc
        {
            // No relationship between the rate, price and totals is enforced. The setters store
            // each value as given, so currtotal, currprice and currexc can disagree unless the
            // caller keeps them consistent.
            get { return _currexc; }
            set { _currexc = value; }
        }

        /// <summary>
        /// Dövizli toplam tutar, kalemin döviz cinsinden toplam maliyeti.
        /// </summary>
        [System.ComponentModel.Description("Dövizli toplam tutar, kalemin döviz cinsinden toplam maliyeti.")]
        [System.Runtime.Serialization.DataMember()]
        public double currtotal
        {
            get { return _currtotal; }
            set { _currtotal = value; }
        }

        /// <summary>
        /// Dövizli birim fiyat, kalemin döviz cinsinden birim fiyatı.
        /// </summary>
        [System.ComponentModel.Description("Dövizli birim fiyat, kalemin döviz cinsinden birim fiyatı.")]
        [System.Runtime.Serialization.DataMember()]
        public double currprice
        {
            get { return _currprice; }
            set { _currprice = value; }
        }

        /// <summary>
        /// Birim dönüşümü yapılmasın mı, birim dönüşümünün engellenip engellenmediği.
        /// </summary>
        [System.ComponentModel.Description("Birim dönüşümü yapılmasın mı, birim dönüşümünün engellenip engellenmediği.")]
        [System.Runtime.Serialization.DataMember()]
        public bool notconvertunit
        {
            // False by default, so an item that omits this member on input is read with conversion
            // allowed.
            get { return _notconvertunit; }
            set { _notconvertunit = value; }
        }

        /// <summary>
        /// Kontrol durumu, kalemin kontrol edilip edilmediğini belirtir.
        /// </summary>
        [System.ComponentModel.Description("Kontrol durumu, kalemin kontrol edilip edilmediğini belirtir.")]
        [System.Runtime.Serialization.DataMember()]
        public int control
        {
            // This is an int rather than a bool, so values other than 0 and 1 pass through
            // unchanged.
            get { return _control; }
            set { _control = value; }
        }

        /// <summary>
        /// Stok seri ID&apos;si, kalemin ait olduğu seri bilgisidir.
        /// </summary>
        [System.ComponentModel.Description("Stok seri ID'si, kalemin ait olduğu seri bilgisidir.")]
        [System.Runtime.Serialization.DataMember()]
        public int stockseriesid
        {
            get { return _stockseriesid; }
            set { _stockseriesid = value; }
        }

        /// <summary>
        /// Kaydı oluşturan kullanıcı ID&apos;si.
        /// </summary>
        [System.ComponentModel.Description("Kaydı oluşturan kullanıcı ID'si.")]
        [System.Runtime.Serialization.DataMember()]
        public int insertuserid
        {
            get { return _insertuserid; }
            set { _insertuserid = value; }
        }

        /// <summary>
        /// Kayıt oluşturulma tarihi.
        /// </summary>
        [System.ComponentModel.Description("Kayıt oluşturulma tarihi.")]
        [System.Runtime.Serialization.DataMember()]
        public string insertdate
        {
            // Like editdate and currdate, the insert date is a string, not a DateTime, so no time
            // zone or culture handling happens in this class.
            get { return _insertdate; }
            set { _insertdate = value; }
        }

        /// <summary>
        /// Kaydı düzenleyen kullanıcı ID&apos;si.
        /// </summary>
        [System.ComponentModel.Description("Kaydı düzenleyen kullanıcı ID'si.")]
        [System.Runtime.Serialization.DataMember()]
        public int edituserid
        {
            get { return _edituserid; }
            set { _edituserid = value; }
        }

        /// <summary>
        /// Kayıt düzenlenme tarihi.
        /// </summary>
        [System.ComponentModel.Description("Kayıt düzenlenme tarihi.")]
        [System.Runtime.Serialization.DataMember()]
        public string editdate
        {
            get { return _editdate; }
            set { _editdate = value; }
        }

        /// <summary>
        /// Genel uyarı ID&apos;si, sistemdeki uyarı ile ilişkilidir.
        /// </summary>
        [System.ComponentModel.Description("Genel uyarı ID'si, sistemdeki uyarı ile ilişkilidir.")]
        [System.Runtime.Serialization.DataMember()]
        public int glbalertid
        {
            // The alert id is a plain int with 0 as its default when absent, the same as the other
            // ids.
            get { return _glbalertid; }
            set { _glbalertid = value; }
        }


        #endregion

        #region Members read by EntegrasyonLib.AddStockCount

        [System.Runtime.Serialization.DataMember()] public string StokKodu { get; set; }
        [System.Runtime.Serialization.DataMember()] public int ReyonKodu { get; set; }
        [System.Runtime.Serialization.DataMember()] public double KdvOrani { get; set; }
        [System.Runtime.Serialization.DataMember()] public int StokKavId { get; set; }
        [System.Runtime.Serialization.DataMember()] public string RafNo { get; set; }
        [System.Runtime.Serialization.DataMember()] public string PaletNo { get; set; }
        [System.Runtime.Serialization.DataMember()] public string ColiNo { get; set; }
        [System.Runtime.Serialization.DataMember()] public double AkMiktar { get; set; }
        [System.Runtime.Serialization.DataMember()] public double AlisFiyati { get; set; }
        [System.Runtime.Serialization.DataMember()] public int PlasiyerId { get; set; }
        [System.Runtime.Serialization.DataMember()] public string BirimCins { get; set; }
        [System.Runtime.Serialization.DataMember()] public string FisTarihi { get; set; }
        [System.Runtime.Serialization.DataMember()] public string BirimFiyatKod { get; set; }
        [System.Runtime.Serialization.DataMember()] public int StokFiyatlarId { get; set; }
        [System.Runtime.Serialization.DataMember()] public int KayitFisId { get; set; }
        [System.Runtime.Serialization.DataMember()] public int FisTuru { get; set; }
        [System.Runtime.Serialization.DataMember()] public string Cinsi { get; set; }
        [System.Runtime.Serialization.DataMember()] public string Saat { get; set; }
        [System.Runtime.Serialization.DataMember()] public int Status { get; set; }
        [System.Runtime.Serialization.DataMember()] public bool Iademi { get; set; }

        #endregion
        #region Constructors

		/// <summary>
		/// The parameterless constructor is kept for code that news up an item, but
		/// DataContractSerializer never runs constructors or field initializers when it reads an
		/// item, so any default placed here or on a field would be missing from deserialized items.
		/// </summary>
		public StockCountItem()
        {
        }

        #endregion
    }
}
