/*
 * Defines the payload for a shipment (sevk) request: a root object that carries the key, company,
 * period, user and document type, plus three lists. The lists hold depots with their stock rows,
 * receipt lines and currency rates. Stock is nested as depot → StockArr row → LotList and
 * SeriesList entries, while receipt lines sit in a flat list beside the depots. Apart from the two
 * flags derived from BelgeTipi and the constructors that pre-create child lists, every member is
 * plain get/set storage. Which members go over the wire is decided by the DataContract and
 * DataMember attributes.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace CyraRia.WinSvc.Model
{
    #region Sevk 

    /// <summary>
    /// Root request object. Only members marked DataMember belong to its contract, so EvrakFatura
    /// and EvrakIrsaliye are never sent or received; each side derives them locally from BelgeTipi.
    /// </summary>
    [DataContract]
    public class sevkModel
    {
        /// <summary>
        /// Leaves every member at its type default, so lists are null and numbers zero. A caller
        /// building a request must assign EXTDEPOT, RECEIPT and CURR itself. Under
        /// DataContractSerializer, which creates instances without running constructors, this body
        /// does not run during deserialization.
        /// </summary>
        public sevkModel()
        {

        }
        /// <summary>
        /// Runs before any member is read from the incoming payload. The body is empty, so a
        /// deserialized instance holds only what the payload supplies. Values assigned here would
        /// be in place before members are filled in, unlike constructor values, which
        /// DataContractSerializer skips.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext sc)
        {
        }

        #region Properties

        /// <summary>
        /// The StringLength limit of 10 is metadata only: the setter stores any length, and the
        /// limit is checked only when a DataAnnotations validator runs over the object. Because
        /// IsRequired is paired with EmitDefaultValue = false, serializing with a null key throws,
        /// and a payload without the element fails to deserialize.
        /// </summary>
        private string _ApiKey;
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ApiKey
        {
            get { return _ApiKey; }
            set { _ApiKey = value; }
        }

        /// <summary>
        /// Uses the same required, non-default pairing as ApiKey. With DataContractSerializer, an
        /// instance with CompanyId = 0 cannot be serialized: 0 is the default and may not be
        /// emitted, yet the member is required.
        /// </summary>
        private int _CompanyId;
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public int CompanyId
        {
            get { return _CompanyId; }
            set { _CompanyId = value; }
        }

        /// <summary>
        /// Also required with EmitDefaultValue = false, so 0 is not a sendable period id.
        /// </summary>
        private int _CPeriodId;
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public int CPeriodId
        {
            get { return _CPeriodId; }
            set { _CPeriodId = value; }
        }

        /// <summary>
        /// EmitDefaultValue keeps its default of true here, unlike the other required members, so a
        /// value of 0 is still written out. Nothing limits the range: any int is stored as given.
        /// </summary>
        private int _BelgeTipi;
        [Description("Belge tipi. 0: İrsaliye, 1: Fatura. İşlemin türünü belirtir.")]
        [DataMember(IsRequired = true)]
        public int BelgeTipi
        {
            get { return _BelgeTipi; }
            set { _BelgeTipi = value; }
        }

        /// <summary>
        /// True only when BelgeTipi is exactly 1. For a value outside 0 and 1, for example 2, both
        /// this and EvrakIrsaliye return false. Code that branches on the two flags must handle the
        /// case where neither holds.
        /// </summary>
        [Description("Belge tipi fatura ise true döner. Fatura işlemlerinde kullanılır.")]
        public bool EvrakFatura
        {
            get { return (BelgeTipi == 1) ? true : false; }
        }
        
        /// <summary>
        /// True only when BelgeTipi is 0. That is also the value of a fresh instance, so an object
        /// whose BelgeTipi was never set reads as an irsaliye.
        /// </summary>
        [Description("Belge tipi irsaliye ise true döner. İrsaliye işlemlerinde kullanılır.")]
        public bool EvrakIrsaliye
        {
            get { return (BelgeTipi == 0) ? true : false; }
        }

        /// <summary>
        /// Optional member with default emission: an absent element leaves 0, and an unset value is
        /// written as 0.
        /// </summary>
        private int _UserId;
        [Description("Kullanıcı kimlik numarası. İşlemi yapan kullanıcıyı belirtir.")]
        [DataMember]
        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Free text; nothing here checks it against the codes in the CURR list.
        /// </summary>
        private string _SystemDovizi;
        [Description("Sistemde kullanılan döviz cinsi. Örneğin: TL, USD, EUR.")]
        [DataMember]
        public string SystemDovizi
        {
            get { return _SystemDovizi; }
            set { _SystemDovizi = value; }
        }

        /// <summary>
        /// Required and non-default, so serializing with a null list throws. An empty list is not
        /// the default (null), so it is written out as an empty element. Each eEXTDEPOT carries its
        /// own StockArr rows, so depot data and per-stock rows travel together.
        /// </summary>
        private List<eEXTDEPOT> _EXTDEPOT;
        [Description("Sevk işlemi için depo bilgilerini içeren liste. Her depo için stoklar detaylı tutulur.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<eEXTDEPOT> EXTDEPOT
        {
            get { return _EXTDEPOT; }
            set { _EXTDEPOT = value; }
        }
        
        /// <summary>
        /// Receipt lines and depot stock rows share fields such as STOCKID and ITEMNO, but nothing
        /// here ties one to the other or checks that they agree.
        /// </summary>
        private List<eRECEIPT> _RECEIPT;
        [Description("Sevk edilen fişlerin detaylarını içeren liste. Her fiş için ürün ve miktar bilgisi bulunur.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<eRECEIPT> RECEIPT
        {
            get { return _RECEIPT; }
            set { _RECEIPT = value; }
        }

        /// <summary>
        /// A null list fails serialization here too, as with the other required lists. Rates inside
        /// are strings, so any arithmetic needs CURRSELL parsed first.
        /// </summary>
        private List<eCURR> _CURR;
        [Description("Kullanılan döviz türlerini ve satış kurlarını içeren liste.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<eCURR> CURR
        {
            get { return _CURR; }
            set { _CURR = value; }
        }

        #endregion
      
        [DataContract]
        public class eEXTDEPOT //Data class
        {
            /// <summary>
            /// Seeds stockArr with one blank StockArr, so a new depot reports Count 1 rather than
            /// 0. That placeholder has zero ids and quantities, null strings and empty lot and
            /// serial lists. Code filling a depot from scratch carries the blank row along unless
            /// it clears or replaces the list, and assigning stockArr through the setter discards
            /// the placeholder.
            /// </summary>
            public eEXTDEPOT()
            {
                stockArr = new List<StockArr>();
                stockArr.Add(new StockArr());
            }

            int _DEPOTID;
            [Description("Depo kimlik numarası. Sevk işleminin yapıldığı depo ID'si.")]
            [DataMember]
            public int DEPOTID
            {
                get { return _DEPOTID; }
                set { _DEPOTID = value; }
            }

            string _DEPOTNAME;
            [Description("Depo adı. Sevk işleminin yapıldığı deponun adı.")]
            [DataMember]
            public string DEPOTNAME
            {
                get { return _DEPOTNAME; }
                set { _DEPOTNAME = value; }
            }
                   
            /// <summary>
            /// Not required, so a payload may omit it. Under a serializer that skips constructors,
            /// the property is then null rather than the one-item list the constructor builds.
            /// </summary>
            List<StockArr> _stockArr;
            [Description("Depodaki stokların detaylarını içeren liste.")]
            [DataMember]
            public List<StockArr> stockArr
            {
                get { return _stockArr; }
                set { _stockArr = value; }
            }
            /// <summary>
            /// A plain integer with no link to list position; nothing keeps it in step with the
            /// depot's place in EXTDEPOT.
            /// </summary>
            int _index;
            [Description("Depo sırası veya indexi. Listeleme ve sıralama için kullanılır.")]
            [DataMember]
            public int index
            {
                get { return _index; }
                set { _index = value; }
            }

        }

        /// <summary>
        /// One receipt line. It has no constructor, so every member starts at its type default:
        /// zero numbers, false flags and null strings.
        /// </summary>
        [DataContract]
        public class eRECEIPT // Data class
        {

            int _ACTID;
            [Description("Cari kart benzersiz kimlik numarası. İşlem yapılan cari kart ID'si.")]
            [DataMember]
            public int ACTID
            {
                get { return _ACTID; }
                set { _ACTID = value; }
            }


            int _RECEIPTID;
            [Description("Fiş kimlik numarası. Sevk edilen fişin benzersiz ID'si.")]
            [DataMember]
            public int RECEIPTID
            {
                get { return _RECEIPTID; }
                set { _RECEIPTID = value; }
            }

            /// <summary>
            /// Dates here are strings, so their format is whatever the producer writes; nothing in
            /// this class parses or validates them. The same holds for ORDERDATE and DELIVERYDATE.
            /// </summary>
            string _TRANSDATE;
            [Description("İşlem tarihi. Sevk işleminin yapıldığı tarih (string olarak).")]
            [DataMember]
            public string TRANSDATE
            {
                get { return _TRANSDATE; }
                set { _TRANSDATE = value; }
            }
            /// <summary>
            /// The three SEVKMIKTAR fields, QUANTITY and DQUANTITY are independent doubles. No
            /// setter derives one from another or checks them against each other.
            /// </summary>
            double _SEVKMIKTAR;
            [Description("Sevk edilen miktar. Birinci miktar alanı.")]
            [DataMember]
            public double SEVKMIKTAR
            {
                get { return _SEVKMIKTAR; }
                set { _SEVKMIKTAR = value; }
            }

            double _SEVKMIKTAR2;
            [Description("Sevk edilen miktar. İkinci miktar alanı.")]
            [DataMember]
            public double SEVKMIKTAR2
            {
                get { return _SEVKMIKTAR2; }
                set { _SEVKMIKTAR2 = value; }
            }

            double _SEVKMIKTAR3;
            [Description("Sevk edilen miktar. Üçüncü miktar alanı.")]
            [DataMember]
            public double SEVKMIKTAR3
            {
                get { return _SEVKMIKTAR3; }
                set { _SEVKMIKTAR3 = value; }
            }

            string _ORDERDATE;
            [Description("Sipariş tarihi. Sevk edilen ürünün sipariş tarihi.")]
            [DataMember]
            public string ORDERDATE
            {
                get { return _ORDERDATE; }
                set { _ORDERDATE = value; }
            }
            int _STOCKID;
            [Description("Stok kimlik numarası. Sevk edilen ürünün stok ID'si.")]
            [DataMember]
            public int STOCKID
            {
                get { return _STOCKID; }
                set { _STOCKID = value; }
            }
            string _STOCKNO;
            [Description("Stok numarası. Sevk edilen ürünün stok kodu.")]
            [DataMember]
            public string STOCKNO
            {
                get { return _STOCKNO; }
                set { _STOCKNO = value; }
            }
            string _STOCKNAME;
            [Description("Stok adı. Sevk edilen ürünün adı.")]
            [DataMember]
            public string STOCKNAME
            {
                get { return _STOCKNAME; }
                set { _STOCKNAME = value; }
            }
            bool _FOLLOWLOT;
            [Description("Lot takibi yapılacak mı? True ise lot takibi aktif.")]
            [DataMember]
            public bool FOLLOWLOT
            {
                get { return _FOLLOWLOT; }
                set { _FOLLOWLOT = value; }
            }
            int _GRADEID;
            [Description("Kalite kimlik numarası. Ürünün kalite sınıfı ID'si.")]
            [DataMember]
            public int GRADEID
            {
                get { return _GRADEID; }
                set { _GRADEID = value; }
            }
            /// <summary>
            /// Typed as object, so readers get no compile-time type and must cast or convert the
            /// value. With DataContractSerializer, the runtime type stored here must be one the
            /// serializer knows, such as a primitive or string.
            /// </summary>
            object _GRADENAME;
            [Description("Kalite adı. Ürünün kalite sınıfı adı.")]
            [DataMember]
            public object GRADENAME
            {
                get { return _GRADENAME; }
                set { _GRADENAME = value; }
            }
            double _QUANTITY;
            [Description("Sevk edilen toplam miktar.")]
            [DataMember]
            public double QUANTITY
            {
                get { return _QUANTITY; }
                set { _QUANTITY = value; }
            }
            double _DQUANTITY;
            [Description("Sevk edilen ikinci miktar. Alternatif birim veya ölçü.")]
            [DataMember]
            public double DQUANTITY
            {
                get { return _DQUANTITY; }
                set { _DQUANTITY = value; }
            }
            string _DELIVERYDATE;
            [Description("Teslimat tarihi. Ürünün teslim edileceği tarih.")]
            [DataMember]
            public string DELIVERYDATE
            {
                get { return _DELIVERYDATE; }
                set { _DELIVERYDATE = value; }
            }
            int _UNITID;
            [Description("Birim kimlik numarası. Ürünün birim ID'si.")]
            [DataMember]
            public int UNITID
            {
                get { return _UNITID; }
                set { _UNITID = value; }
            }
            string _UNITNAME;
            [Description("Birim adı. Ürünün birim adı (ör: Adet, Kg).")]
            [DataMember]
            public string UNITNAME
            {
                get { return _UNITNAME; }
                set { _UNITNAME = value; }
            }
            int _ITEMNO;
            [Description("Ürün sıra numarası. Sevk edilen ürünün sıra numarası.")]
            [DataMember]
            public int ITEMNO
            {
                get { return _ITEMNO; }
                set { _ITEMNO = value; }
            }
            string _DESCRIPTION;
            [Description("Açıklama. Sevk işlemi ile ilgili ek bilgi.")]
            [DataMember]
            public string DESCRIPTION
            {
                get { return _DESCRIPTION; }
                set { _DESCRIPTION = value; }
            }
            /// <summary>
            /// An int count, whereas the quantity fields beside it are double, so a fractional
            /// amount cannot be stored here.
            /// </summary>
            int _SEVKEDILEN;
            [Description("Sevk edilen ürün adedi.")]
            [DataMember]
            public int SEVKEDILEN
            {
                get { return _SEVKEDILEN; }
                set { _SEVKEDILEN = value; }
            }

            // Read by EntegrasyonLib.AddSevk.
            [DataMember] public string Depot { get; set; }
            [DataMember] public string SERINO { get; set; }

        }

        /// <summary>
        /// Currency code and selling-rate pair, both strings. A rate is only a number after
        /// parsing, and the result of parsing depends on the culture used for it.
        /// </summary>
        public class eCURR // Data class
        {
            string _CURRCODE;
            [Description("Döviz kodu. Kullanılan para birimi (ör: TL, USD, EUR).")]
            [DataMember]
            public string CURRCODE
            {
                get { return _CURRCODE; }
                set { _CURRCODE = value; }
            }
            string _CURRSELL;
            [Description("Döviz satış kuru. İlgili para biriminin satış kuru.")]
            [DataMember]
            public string CURRSELL
            {
                get { return _CURRSELL; }
                set { _CURRSELL = value; }
            }     
        }
        
        /// <summary>
        /// One stock row inside a depot. It carries balance, shipped and processed amounts, and
        /// nested lists of lot and serial entries.
        /// </summary>
        public class StockArr //Data class
        {
            int _STOCKID;
            [Description("Stok kimlik numarası. Sevk edilen ürünün stok ID'si.")]
            [DataMember]
            public int STOCKID
            {
                get { return _STOCKID; }
                set { _STOCKID = value; }
            }
            int _ITEMNO;
            [Description("Ürün sıra numarası. Sevk edilen ürünün sıra numarası.")]
            [DataMember]
            public int ITEMNO
            {
                get { return _ITEMNO; }
                set { _ITEMNO = value; }
            }
            int _DEPOTID;
            [Description("Depo kimlik numarası. Ürünün bulunduğu depo ID'si.")]
            [DataMember]
            public int DEPOTID
            {
                get { return _DEPOTID; }
                set { _DEPOTID = value; }
            }
            string _DEPOTNO;
            [Description("Depo numarası. Depoya ait kısa kod veya numara.")]
            [DataMember]
            public string DEPOTNO
            {
                get { return _DEPOTNO; }
                set { _DEPOTNO = value; }
            }
            string _DEPOTNAME;
            [Description("Depo adı. Ürünün bulunduğu deponun adı.")]
            [DataMember]
            public string DEPOTNAME
            {
                get { return _DEPOTNAME; }
                set { _DEPOTNAME = value; }
            }
            string _STOCKNO;
            [Description("Stok numarası. Ürünün stok kodu.")]
            [DataMember]
            public string STOCKNO
            {
                get { return _STOCKNO; }
                set { _STOCKNO = value; }
            }
            string _STOCKNAME;
            [Description("Stok adı. Ürünün adı.")]
            [DataMember]
            public string STOCKNAME
            {
                get { return _STOCKNAME; }
                set { _STOCKNAME = value; }
            }
            /// <summary>
            /// Balance and shipped amounts are stored independently: nothing subtracts
            /// SevkEdilenMik from BAKIYE or caps it at the balance.
            /// </summary>
            double _BAKIYE;
            [Description("Stok bakiyesi. Depoda kalan ürün miktarı.")]
            [DataMember]
            public double BAKIYE
            {
                get { return _BAKIYE; }
                set { _BAKIYE = value; }
            }
            double _SevkEdilenMik;
            [Description("Sevk edilen miktar. Birinci miktar alanı.")]
            [DataMember]
            public double SevkEdilenMik
            {
                get { return _SevkEdilenMik; }
                set { _SevkEdilenMik = value; }
            }
            double _SevkEdilenMik2;
            [Description("Sevk edilen miktar. İkinci miktar alanı.")]
            [DataMember]
            public double SevkEdilenMik2
            {
                get { return _SevkEdilenMik2; }
                set { _SevkEdilenMik2 = value; }
            }
            double _SevkEdilenMik3;
            [Description("Sevk edilen miktar. Üçüncü miktar alanı.")]
            [DataMember]
            public double SevkEdilenMik3
            {
                get { return _SevkEdilenMik3; }
                set { _SevkEdilenMik3 = value; }
            }
            /// <summary>
            /// Kept apart from SevkEdilenMik, so the shipped and processed amounts can differ;
            /// neither is derived from the other here.
            /// </summary>
            double _IslenenSevkEdilenMiktar;
            [Description("İşlenen sevk edilen miktar. Sevk işlemi sırasında işlenen miktar.")]
            [DataMember]
            public double IslenenSevkEdilenMiktar
            {
                get { return _IslenenSevkEdilenMiktar; }
                set { _IslenenSevkEdilenMiktar = value; }
            }
            double _GRAMS;
            [Description("Gram cinsinden miktar. Ürünün gramajı.")]
            [DataMember]
            public double GRAMS
            {
                get { return _GRAMS; }
                set { _GRAMS = value; }
            }
            int _GRADEID;
            [Description("Kalite kimlik numarası. Ürünün kalite sınıfı ID'si.")]
            [DataMember]
            public int GRADEID
            {
                get { return _GRADEID; }
                set { _GRADEID = value; }
            }
            object _GRADENAME;
            [Description("Kalite adı. Ürünün kalite sınıfı adı.")]
            [DataMember]
            public object GRADENAME
            {
                get { return _GRADENAME; }
                set { _GRADENAME = value; }
            }
            /// <summary>
            /// The flag does not gate lotList: the list exists and may hold entries whatever this
            /// value is.
            /// </summary>
            bool _FOLLOWLOT;
            [Description("Lot takibi yapılacak mı? True ise lot takibi aktif.")]
            [DataMember]
            public bool FOLLOWLOT
            {
                get { return _FOLLOWLOT; }
                set { _FOLLOWLOT = value; }
            }
            List<LotList> _lotList;
            [Description("Stok için lot detaylarını içeren liste.")]
            [DataMember]
            public List<LotList> lotList
            {
                get { return _lotList; }
                set { _lotList = value; }
            }
            List<SeriesList> _seriList;
            [Description("Stok için seri numarası detaylarını içeren liste.")]
            [DataMember]
            public List<SeriesList> seriList
            {
                get { return _seriList; }
                set { _seriList = value; }
            }

            /// <summary>
            /// Creates empty lot and serial lists, so a row built with new never has null lists. A
            /// deserializer that skips constructors, an explicit null in the payload or a null
            /// passed to a setter can still leave them null. Readers that iterate these lists
            /// depend on how the row was made.
            /// </summary>
            public StockArr()
            {
                lotList = new List<LotList>();
                seriList = new List<SeriesList>();
            }

            // Read by EntegrasyonLib.AddSevk.
            [DataMember] public string UNIT { get; set; }
            [DataMember] public int COLORID { get; set; }
            [DataMember] public double netmiktar { get; set; }
            [DataMember] public double TOLERANS { get; set; }

        }

        /// <summary>
        /// One lot entry under a stock row. It repeats depot and stock ids as plain values instead
        /// of holding a reference to its parent row.
        /// </summary>
        public class LotList // Data Class
        {
            int _DEPOTID;
            [Description("Depo kimlik numarası. Lotun bulunduğu depo ID'si.")]
            [DataMember]
            public int DEPOTID
            {
                get { return _DEPOTID; }
                set { _DEPOTID = value; }
            }
            string _DEPOTNO;
            [Description("Depo numarası. Depoya ait kısa kod veya numara.")]
            [DataMember]
            public string DEPOTNO
            {
                get { return _DEPOTNO; }
                set { _DEPOTNO = value; }
            }
            string _DEPOTNAME;
            [Description("Depo adı. Lotun bulunduğu deponun adı.")]
            [DataMember]
            public string DEPOTNAME
            {
                get { return _DEPOTNAME; }
                set { _DEPOTNAME = value; }
            }
            int _STOCKID;
            [Description("Stok kimlik numarası. Lotun ait olduğu stok ID'si.")]
            [DataMember]
            public int STOCKID
            {
                get { return _STOCKID; }
                set { _STOCKID = value; }
            }
            int _GRADEID;
            [Description("Kalite kimlik numarası. Lotun kalite sınıfı ID'si.")]
            [DataMember]
            public int GRADEID
            {
                get { return _GRADEID; }
                set { _GRADEID = value; }
            }
            object _GRADENAME;
            [Description("Kalite adı. Lotun kalite sınıfı adı.")]
            [DataMember]
            public object GRADENAME
            {
                get { return _GRADENAME; }
                set { _GRADENAME = value; }
            }
            string _LOTNO;
            [Description("Lot numarası. Ürünün lot takibi için kullanılır.")]
            [DataMember]
            public string LOTNO
            {
                get { return _LOTNO; }
                set { _LOTNO = value; }
            }
            int _STOCKLOTSID;
            [Description("Stok lot kimlik numarası. Lotun benzersiz ID'si.")]
            [DataMember]
            public int STOCKLOTSID
            {
                get { return _STOCKLOTSID; }
                set { _STOCKLOTSID = value; }
            }
            double _BAKIYE;
            [Description("Lot bakiyesi. Lotta kalan miktar.")]
            [DataMember]
            public double BAKIYE
            {
                get { return _BAKIYE; }
                set { _BAKIYE = value; }
            }
            /// <summary>
            /// Stored as a string while the processed lot amount beside it is a double. Comparing
            /// or summing the two needs this value parsed first, and a null or empty string has no
            /// numeric value until then.
            /// </summary>
            string _LOTSevkEdilenMik;
            [Description("Lot sevk edilen miktar. Sevk edilen lot miktarı (string olarak).")]
            [DataMember]
            public string LOTSevkEdilenMik
            {
                get { return _LOTSevkEdilenMik; }
                set { _LOTSevkEdilenMik = value; }
            }
            double _IslenenLOTSevkEdilenMik;
            [Description("İşlenen lot sevk edilen miktar. Sevk işlemi sırasında işlenen miktar.")]
            [DataMember]
            public double IslenenLOTSevkEdilenMik
            {
                get { return _IslenenLOTSevkEdilenMik; }
                set { _IslenenLOTSevkEdilenMik = value; }
            }

        }

        /// <summary>
        /// One serial entry for a stock row. Unlike a lot entry, it carries no quantity or balance,
        /// only a single SERIESNO with its ids.
        /// </summary>
        public class SeriesList //Data Class
        {
            int _STOCKID;
            [Description("Stok kimlik numarası. Sevk edilen ürünün stok ID'si.")]
            [DataMember]
            public int STOCKID
            {
                get { return _STOCKID; }
                set { _STOCKID = value; }
            }
            int _ITEMNO;
            [Description("Ürün sıra numarası. Sevk edilen ürünün sıra numarası.")]
            [DataMember]
            public int ITEMNO
            {
                get { return _ITEMNO; }
                set { _ITEMNO = value; }
            }
            int _DEPOTID;
            [Description("Depo kimlik numarası. Ürünün bulunduğu depo ID'si.")]
            [DataMember]
            public int DEPOTID
            {
                get { return _DEPOTID; }
                set { _DEPOTID = value; }
            }
            /// <summary>
            /// Nothing checks that STOCKSERIESID or SERIESNO is unique within a list, so the same
            /// serial can appear in more than one entry.
            /// </summary>
            int _STOCKSERIESID;
            [Description("Stok seri kimlik numarası. Ürünün seri takibi için kullanılır.")]
            [DataMember]
            public int STOCKSERIESID
            {
                get { return _STOCKSERIESID; }
                set { _STOCKSERIESID = value; }
            }
            string _SERIESNO;
            [Description("Seri numarası. Ürünün benzersiz seri numarası.")]
            [DataMember]
            public string SERIESNO
            {
                get { return _SERIESNO; }
                set { _SERIESNO = value; }
            }
        }


    }

    #endregion


}
