/*
 * A serializable record for one receipt-style header, with a list of item objects and an attached
 * address object, that stores values and has no other behavior. Almost every member is an explicit
 * property whose getter returns a private backing field and whose setter overwrites it, with
 * NoInlining on both accessors; the last eight members are auto-properties. Every public property
 * carries DataMember, and ApiKey and StockReceiptItemList also set EmitDefaultValue = false and
 * IsRequired = true. Nothing here validates, converts or cross-checks values: dates are plain
 * strings and amounts mix decimal and double. Any rule about consistency between fields, or about
 * the order in which they are filled, is kept by the code that builds or reads these objects.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using CyraRia.WinSvc.Model;
namespace CyraRia.WinSvc
{
    public class StockReceiptAll
    {
        /// <summary>
        /// Backing store for ApiKey, null on a fresh instance. The ten-character limit declared on
        /// the property is not enforced here, so an over-long value is kept as given until a
        /// DataAnnotations validator runs over the object.
        /// </summary>
        private string _apiKey;

        /// <summary>
        /// A plain int rather than int?, so an instance whose company was never set reads 0. A
        /// reader cannot tell "unset" from an explicit 0 here.
        /// </summary>
        private int _companyid;

        /// <summary>
        /// Like _companyid this is non-nullable and defaults to 0, whereas most id fields further
        /// down are int? and default to null.
        /// </summary>
        private int _cperiodid;

        /// <summary>
        /// Held as a string, although related ids such as _receiptidrelation and _accreceiptid are
        /// int?. Matching them needs an explicit parse: the text "42" equals the integer 42 only
        /// after int.Parse or int.TryParse.
        /// </summary>
        private string _receiptid;

        /// <summary>
        /// short? fields such as this one hold -32768 to 32767 or null. An int narrowed into one
        /// with an unchecked cast wraps around, so (short)40000 becomes -25536 (40000 - 65536).
        /// </summary>
        private short? _transtype;

        private string _receiptno;

        /// <summary>
        /// Dates in this class are strings, so no format is checked on assignment. Comparing two of
        /// them as text orders by characters, not by calendar date: a day-first value starting
        /// "05." sorts before one starting "10." whatever the month and year.
        /// </summary>
        private string _transdate;

        private string _groupcode;

        private string _speccode1;

        private string _speccode2;

        private string _transcode;

        private int? _employeeid;

        /// <summary>
        /// Nullable short, so null stays distinct from 0; the numeric codes it may hold are not
        /// defined anywhere in this class.
        /// </summary>
        private short? _status;

        private int? _noteid;

        private string _canceldate;

        private string _description;

        private string _documentno;

        /// <summary>
        /// Stored as decimal?, while sibling amounts such as _currtotal, _discounttotal1 and
        /// _costprice are double?. Combining them in one expression needs an explicit cast in one
        /// direction.
        /// </summary>
        private decimal? _total;

        private string _currcode;

        private string _currdate;

        /// <summary>
        /// A double? rate, so a value such as 0.1 is kept as the nearest binary double, not
        /// exactly. Multiplying it with the decimal? _total needs a conversion first.
        /// </summary>
        private double? _currexc;

        private double? _currtotal;

        private string _currcodetrans;

        private string _currdatetrans;

        private double? _currexctrans;

        /// <summary>
        /// decimal?, while the matching _currtotal is double?. Casting a double to decimal throws
        /// OverflowException when the double is NaN, infinite or outside decimal's range.
        /// </summary>
        private decimal? _currtotaltrans;

        private string _taxoffice;

        private string _taxno;

        private string _taxcity;

        private string _duedate;

        private short? _dueday;

        private string _dueopsdate;

        private short? _categoryid;

        private short? _paymenttype;

        /// <summary>
        /// bool? fields have three states: null, false and true. A test written as x == true treats
        /// null like false, while reading x.Value throws InvalidOperationException when x is null.
        /// </summary>
        private bool? _exportentry;

        private bool? _isfreeinvoice;

        /// <summary>
        /// double?, while _discount1 next to it and _currdiscounttotal1 further down are decimal?,
        /// so each pairing needs a cast.
        /// </summary>
        private double? _discounttotal1;

        private decimal? _discount1;

        private double? _discounttotal2;

        private decimal? _discount2;

        private decimal? _productsum;

        private decimal? _discountsum;

        private decimal? _productsumoutvat;

        private decimal? _discountsumoutvat;

        private decimal? _breaktotaloutvat;

        private decimal? _vatsum;

        private decimal? _taxprivatesum;

        private decimal? _takeuptaxsum;

        private bool? _acccheck;

        private double? _costprice;

        private string _duedatevat;

        private decimal? _rotatetotal;

        private decimal? _takeupmult;

        private decimal? _takeupdiv;

        private decimal? _stopajrate;

        private decimal? _stopaj;

        /// <summary>
        /// _cashid and _cashcashid are separate nullable ints. Nothing here links them, so setting
        /// one leaves the other as it was.
        /// </summary>
        private int? _cashid;

        private int? _depotid;

        private int? _actid;

        private int? _bankid;

        private decimal? _banktotal;

        /// <summary>
        /// Being short?, this count cannot hold values above 32767; a larger int must be
        /// range-checked before it is narrowed.
        /// </summary>
        private short? _partcount;

        /// <summary>
        /// short?, while the other id fields in this class are int?. An int id above 32767 does not
        /// fit and wraps if cast unchecked.
        /// </summary>
        private short? _glbpaymentid;

        private string _name1;

        private string _name2;

        private int? _addressid;

        private string _deliverydate;

        private int? _deliveryactid;

        private string _deliveryname;

        private string _deliveryname2;

        private int? _deliveryaddressid;

        private string _description1;

        private string _description2;

        private int? _projectid;

        private int? _acccostcenterid;

        private bool? _currtranstype;

        /// <summary>
        /// int?, while _transtype is short?. The two are independent and neither is derived from
        /// the other here.
        /// </summary>
        private int? _receipttype;

        private int? _sid;

        private int? _stockpackageid;

        private bool? _salesreceipt;

        private int? _cashcashid;

        private double? _cashcurrexc;

        private string _cashcurrdate;

        private string _cashcurrcode;

        private double? _cashcurrtotal;

        private decimal? _cashtotal;

        private decimal? _cashreturntotal;

        private bool? _returntotalcurr;

        private double? _cashreturncurrtotal;

        private double? _shipping;

        private string _currcodeshipping;

        private double? _currshipping;

        private decimal? _interest;

        private int? _accreceiptid;

        private bool? _manuelvat;

        private int? _stockpricetypeid;

        private int? _budgetid;

        private int? _empactid;

        /// <summary>
        /// double?, while _breaktotaloutvat is decimal?; code moving a value between them must
        /// convert.
        /// </summary>
        private double? _breaktotal;

        private double? _bonus;

        private double? _cashtranstotal;

        private string _salesdate;

        private bool? _partypay;

        private bool? _senddoc;

        private decimal? _currdiscounttotal1;

        private int? _paymentbankid;

        private int? _receiptidrelation;

        private int? _providerid;

        private string _actgroupcode;

        private string _dueavg;

        private string _excludereason;

        private decimal? _babstotal;

        private string _ihracatreason;

        private string _ykdeviceno;

        private string _ykzno;

        private string _yksicno;

        private string _ykfisno;

        private string _incoterms;

        private int? _transportmode;

        private bool? _exwithpassenger;

        private double? _transportamount;

        private double? _insuranceamount;

        private string _passportno;

        private string _passportdate;

        private int? _actidbroker;

        private string _nationalit;

        private int? _insertuserid;

        private string _insertdate;

        private int? _edituserid;

        private string _editdate;

        /// <summary>
        /// Holds whatever list reference the setter receives. It starts as null, and this class
        /// never creates, copies or inspects it.
        /// </summary>
        private List<StockReceiptAllItem> _stockReceiptItemList;

        /// <summary>
        /// Same reference handling as the item list: null until assigned, and after that it is the
        /// caller's own object.
        /// </summary>
        private Address _address;

        /// <summary>
        /// Under data-contract serialization, EmitDefaultValue = false leaves this member out of
        /// the output when it is null, while IsRequired = true makes reading fail when it is
        /// absent. A payload written with a null key is therefore rejected when read with this
        /// contract, so assign the key before serializing. StringLength(10) is checked only through
        /// a DataAnnotations validator: an 11-character value passes the setter unchanged and is
        /// reported, with the attribute's message, only when validation runs.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey
        {
            // NoInlining makes the JIT compile this getter as a real call instead of copying its
            // body into callers, so each access shows as its own frame in stack traces and
            // profilers; every explicit accessor in this class has the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored string as is; null when it was never set.
                return _apiKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the value with no trimming, length check or null check.
                _apiKey = value;
            }
        }

        /// <summary>
        /// DataMember with no options: as a non-nullable int this always has a value, and under
        /// data-contract serialization a fresh instance writes it as 0.
        /// </summary>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int companyid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the raw int; 0 either means the value was never set or was set to 0.
                return _companyid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Any int is accepted, including 0 and negatives; nothing here checks that the id
                // refers to anything.
                _companyid = value;
            }
        }

        /// <summary>
        /// Behaves like companyid: non-nullable, so it defaults to 0 and is written even when never
        /// assigned.
        /// </summary>
        [DataMember]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int cperiodid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cperiodid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the value unchecked, and nothing compares it with companyid.
                _cperiodid = value;
            }
        }

        /// <summary>
        /// A string id, so null and the empty string are two distinct values to any reader, and
        /// nothing here turns one into the other.
        /// </summary>
        [DataMember]
        [Description("Stok fişinin benzersiz kimlik numarası. Her fiş için sistem tarafından otomatik oluşturulur.")]
        public string receiptid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _receiptid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _receiptid = value;
            }
        }

        /// <summary>
        /// Accepts any short or null. Which numbers are meaningful is decided outside this class.
        /// </summary>
        [DataMember]
        [Description("İşlem tipi. Örneğin, alış, satış, iade gibi işlemleri sınıflandırmak için kullanılır.")]
        public short? transtype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _transtype;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _transtype = value;
            }
        }

        /// <summary>
        /// receiptno and documentno are separate free-text strings; changing one leaves the other
        /// untouched.
        /// </summary>
        [DataMember]
        [Description("Fişin numarası. İşlemi tanımlamak için kullanılan bir referans numarasıdır.")]
        public string receiptno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _receiptno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _receiptno = value;
            }
        }

        /// <summary>
        /// No parsing happens, so code needing a DateTime must parse with an explicit format and
        /// culture. Parsing with the current culture can swap day and month on a machine with
        /// different regional settings.
        /// </summary>
        [DataMember]
        [Description("İşlemin gerçekleştiği tarih. Genellikle DD.MM.YYYY formatında saklanır.")]
        public string transdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _transdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _transdate = value;
            }
        }

        /// <summary>
        /// groupcode, speccode1, speccode2 and transcode are unconstrained strings. Unlike ApiKey
        /// they declare no StringLength, so no length limit is attached here.
        /// </summary>
        [DataMember]
        [Description("Grup kodu. İşlemi belirli bir kategoriye veya gruba bağlamak için kullanılır.")]
        public string groupcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _groupcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _groupcode = value;
            }
        }

        [DataMember]
        [Description("Özel kod 1. İşleme özel ek sınıflandırma veya etiketleme için kullanılır.")]
        public string speccode1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _speccode1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _speccode1 = value;
            }
        }

        [DataMember]
        [Description("Özel kod 2. İşleme özel ek sınıflandırma veya etiketleme için kullanılır.")]
        public string speccode2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _speccode2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _speccode2 = value;
            }
        }

        [DataMember]
        [Description("İşlem kodu. İşlemin türü veya içeriği hakkında ek bilgi sağlar.")]
        public string transcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _transcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _transcode = value;
            }
        }

        /// <summary>
        /// int?, so null can mark "not given" apart from an id of 0.
        /// </summary>
        [DataMember]
        [Description("İşlemi gerçekleştiren çalışanın kimlik numarası. İşlemin sorumlusunu tanımlar.")]
        public int? employeeid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _employeeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _employeeid = value;
            }
        }

        /// <summary>
        /// A nullable short with no declared set of allowed values; 0 and null are different
        /// states.
        /// </summary>
        [DataMember]
        [Description("Fişin durumu. Örneğin, açık, kapalı, iptal gibi durumları ifade eder.")]
        public short? status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _status;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _status = value;
            }
        }

        [DataMember]
        [Description("Not kimlik numarası. İşleme eklenmiş bir notun referans numarasıdır.")]
        public int? noteid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _noteid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _noteid = value;
            }
        }

        /// <summary>
        /// A string date like transdate. Null and "" both mean "no date" only if the reading code
        /// treats them that way.
        /// </summary>
        [DataMember]
        [Description("İptal tarihi. Fişin iptal edildiği tarih, DD.MM.YYYY formatında saklanır.")]
        public string canceldate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _canceldate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _canceldate = value;
            }
        }

        [DataMember]
        [Description("Açıklama alanı. İşlemle ilgili ek bilgi veya notlar için kullanılır.")]
        public string description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _description = value;
            }
        }

        [DataMember]
        [Description("Belge numarası. İşleme ait resmi belge veya fatura numarasıdır.")]
        public string documentno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _documentno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _documentno = value;
            }
        }

        /// <summary>
        /// A decimal?, so arithmetic with it is lifted: total + 5m gives null, not 5, while total
        /// is null. Code summing totals should coalesce first, for example (total ?? 0m) + 5m.
        /// </summary>
        [DataMember]
        [Description("Toplam tutar. İşlemin KDV hariç toplam tutarını ifade eder.")]
        public decimal? total
        {
            // Returns the nullable value as stored; callers must handle null before using .Value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _total;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _total = value;
            }
        }

        /// <summary>
        /// Free text; nothing checks it against a list of currency codes or against currcodetrans.
        /// </summary>
        [DataMember]
        [Description("Para birimi kodu. İşlemin hangi para biriminde gerçekleştiğini belirtir (ör. TRY, USD).")]
        public string currcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currcode = value;
            }
        }

        [DataMember]
        [Description("Kur tarihi. İşlemde kullanılan döviz kuru tarihi, DD.MM.YYYY formatında saklanır.")]
        public string currdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currdate = value;
            }
        }

        /// <summary>
        /// Converting this rate for decimal arithmetic needs (decimal)currexc, which throws
        /// OverflowException on NaN or out-of-range values. A rate of 0.1 arrives as the binary
        /// double nearest 0.1, so a result such as 100m * (decimal)0.1 may need rounding.
        /// </summary>
        [DataMember]
        [Description("Döviz kuru. İşlemde kullanılan para birimi için geçerli döviz kurlarıdır.")]
        public double? currexc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currexc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currexc = value;
            }
        }

        /// <summary>
        /// double?, whereas currtotaltrans below is decimal?; copying between the two needs a cast,
        /// and nothing keeps them equal.
        /// </summary>
        [DataMember]
        [Description("Döviz cinsinden toplam tutar. İşlemin döviz cinsinden toplam tutarını ifade eder.")]
        public double? currtotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currtotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currtotal = value;
            }
        }

        /// <summary>
        /// A second currency-code string, independent of currcode; the two may differ or both be
        /// null.
        /// </summary>
        [DataMember]
        [Description("İşlem para birimi kodu. İşlemin döviz cinsinden gerçekleştiği para birimini belirtir.")]
        public string currcodetrans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currcodetrans;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currcodetrans = value;
            }
        }

        [DataMember]
        [Description("İşlem döviz kuru tarihi. İşlemin döviz cinsinden kaydedildiği tarih, DD.MM.YYYY formatında.")]
        public string currdatetrans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currdatetrans;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currdatetrans = value;
            }
        }

        /// <summary>
        /// The same type as currexc, but stored separately; nothing derives one rate from the
        /// other.
        /// </summary>
        [DataMember]
        [Description("İşlem döviz kuru. İşlemin döviz cinsinden kaydedildiği kur değeridir.")]
        public double? currexctrans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currexctrans;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currexctrans = value;
            }
        }

        /// <summary>
        /// decimal?, unlike the double? currtotal; the two are not kept in step.
        /// </summary>
        [DataMember]
        [Description("Döviz cinsinden işlem toplamı. İşlemin döviz cinsinden toplam tutarıdır.")]
        public decimal? currtotaltrans
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currtotaltrans;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currtotaltrans = value;
            }
        }

        /// <summary>
        /// taxoffice, taxno and taxcity are plain strings. Because taxno is text, leading zeros
        /// survive: "0012" stays four characters, where a numeric type would keep 12.
        /// </summary>
        [DataMember]
        [Description("Vergi dairesi. İşlemin bağlı olduğu vergi dairesinin adıdır.")]
        public string taxoffice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _taxoffice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _taxoffice = value;
            }
        }

        [DataMember]
        [Description("Vergi numarası. İşlemin bağlı olduğu vergi mükellefinin vergi numarasıdır.")]
        public string taxno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _taxno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _taxno = value;
            }
        }

        [DataMember]
        [Description("Vergi ili. İşlemin bağlı olduğu vergi dairesinin bulunduğu il bilgisidir.")]
        public string taxcity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _taxcity;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _taxcity = value;
            }
        }

        /// <summary>
        /// duedate and dueday are stored independently. Setting dueday to 30 does not move duedate,
        /// and nothing here computes one from the other.
        /// </summary>
        [DataMember]
        [Description("Vade tarihi. İşlemin ödeme vadesinin sona erdiği tarih, DD.MM.YYYY formatında.")]
        public string duedate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _duedate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _duedate = value;
            }
        }

        /// <summary>
        /// short? day count, so at most 32767; negative values are not rejected.
        /// </summary>
        [DataMember]
        [Description("Vade günü. İşlemin ödeme vadesinin kaç gün olduğunu belirtir.")]
        public short? dueday
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dueday;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dueday = value;
            }
        }

        [DataMember]
        [Description("Operasyonel vade tarihi. İşlemin operasyonel süreçler için belirlenen vade tarihi.")]
        public string dueopsdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dueopsdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dueopsdate = value;
            }
        }

        /// <summary>
        /// short? id, narrower than the int? ids such as depotid and projectid.
        /// </summary>
        [DataMember]
        [Description("Kategori kimlik numarası. İşlemin hangi kategoriye ait olduğunu tanımlar.")]
        public short? categoryid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _categoryid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _categoryid = value;
            }
        }

        /// <summary>
        /// A nullable short code; which values are valid is not defined here.
        /// </summary>
        [DataMember]
        [Description("Ödeme tipi. İşlemin ödeme yöntemi (ör. nakit, kredi kartı) bilgisidir.")]
        public short? paymenttype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _paymenttype;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _paymenttype = value;
            }
        }

        /// <summary>
        /// bool?, so a receipt can leave this unset (null) apart from an explicit false.
        /// </summary>
        [DataMember]
        [Description("İhracat girişi mi? İşlemin ihracat işlemi olup olmadığını belirtir.")]
        public bool? exportentry
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _exportentry;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _exportentry = value;
            }
        }

        /// <summary>
        /// Three-state like the other bool? flags; nothing here ties it to the amount fields.
        /// </summary>
        [DataMember]
        [Description("Ücretsiz fatura mı? İşlemin ücretsiz bir fatura olup olmadığını belirtir.")]
        public bool? isfreeinvoice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isfreeinvoice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isfreeinvoice = value;
            }
        }

        /// <summary>
        /// double?, while discount1 below is decimal?; any code relating amount and rate must
        /// convert one side.
        /// </summary>
        [DataMember]
        [Description("İndirim toplamı 1. İşlemde uygulanan ilk indirim tutarıdır.")]
        public double? discounttotal1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discounttotal1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discounttotal1 = value;
            }
        }

        /// <summary>
        /// decimal?; nothing here applies it to productsum or recomputes discounttotal1 from it.
        /// </summary>
        [DataMember]
        [Description("İndirim 1. İşlemde uygulanan ilk indirim oranıdır.")]
        public decimal? discount1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discount1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discount1 = value;
            }
        }

        [DataMember]
        [Description("İndirim toplamı 2. İşlemde uygulanan ikinci indirim tutarıdır.")]
        public double? discounttotal2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discounttotal2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discounttotal2 = value;
            }
        }

        [DataMember]
        [Description("İndirim 2. İşlemde uygulanan ikinci indirim oranıdır.")]
        public decimal? discount2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discount2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discount2 = value;
            }
        }

        /// <summary>
        /// productsum, discountsum and their outvat counterparts are independent decimal? values.
        /// The class computes none of them from the others, so a caller that changes one must
        /// update the related ones itself.
        /// </summary>
        [DataMember]
        [Description("Ürün toplamı. İşlemdeki ürünlerin KDV hariç toplam tutarıdır.")]
        public decimal? productsum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _productsum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _productsum = value;
            }
        }

        [DataMember]
        [Description("İndirim toplamı. İşlemdeki tüm indirimlerin toplam tutarıdır.")]
        public decimal? discountsum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discountsum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discountsum = value;
            }
        }

        [DataMember]
        [Description("KDV hariç ürün toplamı. Ürünlerin KDV hariç toplam tutarıdır.")]
        public decimal? productsumoutvat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _productsumoutvat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _productsumoutvat = value;
            }
        }

        [DataMember]
        [Description("KDV hariç indirim toplamı. İndirimlerin KDV hariç toplam tutarıdır.")]
        public decimal? discountsumoutvat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _discountsumoutvat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _discountsumoutvat = value;
            }
        }

        /// <summary>
        /// decimal?, while breaktotal further down is double?.
        /// </summary>
        [DataMember]
        [Description("KDV hariç kesinti toplamı. İşlemdeki kesintilerin KDV hariç toplam tutarıdır.")]
        public decimal? breaktotaloutvat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _breaktotaloutvat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _breaktotaloutvat = value;
            }
        }

        /// <summary>
        /// vatsum and the two tax sums after it are decimal? values stored as given; nothing adds
        /// them into total.
        /// </summary>
        [DataMember]
        [Description("KDV toplamı. İşlemdeki tüm ürünlerin KDV tutarlarının toplamıdır.")]
        public decimal? vatsum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _vatsum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _vatsum = value;
            }
        }

        [DataMember]
        [Description("Özel vergi toplamı. İşlemdeki özel vergilerin toplam tutarıdır.")]
        public decimal? taxprivatesum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _taxprivatesum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _taxprivatesum = value;
            }
        }

        [DataMember]
        [Description("Alınan vergi toplamı. İşlemde alınan vergilerin toplam tutarıdır.")]
        public decimal? takeuptaxsum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _takeuptaxsum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _takeuptaxsum = value;
            }
        }

        /// <summary>
        /// Nullable flag with no behavior attached in this class.
        /// </summary>
        [DataMember]
        [Description("Hesap kontrolü. İşlemin muhasebe kontrolü yapılıp yapılmadığını belirtir.")]
        public bool? acccheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _acccheck;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _acccheck = value;
            }
        }

        /// <summary>
        /// double? amount; turning it into a decimal for money arithmetic needs an explicit cast.
        /// </summary>
        [DataMember]
        [Description("Maliyet fiyatı. İşlemdeki ürünlerin maliyet fiyatıdır.")]
        public double? costprice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _costprice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _costprice = value;
            }
        }

        [DataMember]
        [Description("KDV vade tarihi. KDV ödemesinin vade tarihi, DD.MM.YYYY formatında.")]
        public string duedatevat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _duedatevat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _duedatevat = value;
            }
        }

        [DataMember]
        [Description("Dönen toplam. İşlemdeki dönen varlıkların toplam tutarıdır.")]
        public decimal? rotatetotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _rotatetotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _rotatetotal = value;
            }
        }

        /// <summary>
        /// takeupmult and takeupdiv are independent decimal? values, and nothing here combines
        /// them.
        /// </summary>
        [DataMember]
        [Description("Alınan vergi çarpanı. Vergi hesaplamasında kullanılan çarpandır.")]
        public decimal? takeupmult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _takeupmult;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _takeupmult = value;
            }
        }

        /// <summary>
        /// May hold 0. Code that divides by it must handle that case, since decimal division by
        /// zero throws DivideByZeroException, and must handle null, which makes a lifted division
        /// yield null.
        /// </summary>
        [DataMember]
        [Description("Alınan vergi bölü. Vergi hesaplamasında kullanılan bölen değeridir.")]
        public decimal? takeupdiv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _takeupdiv;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _takeupdiv = value;
            }
        }

        /// <summary>
        /// stopajrate and stopaj are stored separately; no rate-to-amount calculation happens here.
        /// </summary>
        [DataMember]
        [Description("Stopaj oranı. İşlemde uygulanan stopaj oranıdır.")]
        public decimal? stopajrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stopajrate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stopajrate = value;
            }
        }

        [DataMember]
        [Description("Stopaj tutarı. İşlemde uygulanan stopaj tutarıdır.")]
        public decimal? stopaj
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stopaj;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stopaj = value;
            }
        }

        /// <summary>
        /// int? id; null and 0 are distinct, and nothing links it to cashcashid.
        /// </summary>
        [DataMember]
        [Description("Kasa kimlik numarası. İşlemin yapıldığı kasanın kimlik numarasıdır.")]
        public int? cashid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashid = value;
            }
        }

        /// <summary>
        /// int? id with no existence check; any value, including negatives, is accepted.
        /// </summary>
        [DataMember]
        [Description("Depo kimlik numarası. İşlemin gerçekleştiği deponun kimlik numarasıdır.")]
        public int? depotid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _depotid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _depotid = value;
            }
        }

        /// <summary>
        /// int?; independent of actidbroker, deliveryactid and empactid, which are separate fields.
        /// </summary>
        [DataMember]
        [Description("Hesap kimlik numarası. İşlemin bağlı olduğu muhasebe hesabının kimlik numarasıdır.")]
        public int? actid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _actid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _actid = value;
            }
        }

        /// <summary>
        /// bankid and paymentbankid are two separate int? fields; setting one does not fill the
        /// other.
        /// </summary>
        [DataMember]
        [Description("Banka kimlik numarası. İşlemin bağlı olduğu bankanın kimlik numarasıdır.")]
        public int? bankid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bankid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _bankid = value;
            }
        }

        /// <summary>
        /// decimal? amount, independent of cashtotal and total.
        /// </summary>
        [DataMember]
        [Description("Banka toplamı. İşlemdeki banka ödemelerinin toplam tutarıdır.")]
        public decimal? banktotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _banktotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _banktotal = value;
            }
        }

        /// <summary>
        /// short?, so at most 32767 parts; larger counts need a range check before narrowing.
        /// </summary>
        [DataMember]
        [Description("Parça sayısı. İşlemdeki ürün veya hizmetlerin parça sayısıdır.")]
        public short? partcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _partcount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _partcount = value;
            }
        }

        /// <summary>
        /// short? even though other ids are int?, so an int id over 32767 does not fit.
        /// </summary>
        [DataMember]
        [Description("Genel muhasebe ödeme kimlik numarası. Ödeme ile ilgili muhasebe kaydının kimlik numarasıdır.")]
        public short? glbpaymentid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _glbpaymentid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _glbpaymentid = value;
            }
        }

        /// <summary>
        /// name1 and name2 are unconstrained strings, separate from deliveryname and deliveryname2.
        /// </summary>
        [DataMember]
        [Description("İsim 1. İşlemle ilgili birinci kişi veya kurumun adıdır.")]
        public string name1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _name1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _name1 = value;
            }
        }

        [DataMember]
        [Description("İsim 2. İşlemle ilgili ikinci kişi veya kurumun adıdır.")]
        public string name2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _name2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _name2 = value;
            }
        }

        /// <summary>
        /// An int? kept apart from the Address object property near the end; nothing here makes the
        /// id and the object agree.
        /// </summary>
        [DataMember]
        [Description("Adres kimlik numarası. İşlemin bağlı olduğu adresin kimlik numarasıdır.")]
        public int? addressid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _addressid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _addressid = value;
            }
        }

        /// <summary>
        /// Another string date with no format check; see transdate for the parsing caveat.
        /// </summary>
        [DataMember]
        [Description("Teslimat tarihi. Ürün veya hizmetin teslim edildiği tarih, DD.MM.YYYY formatında.")]
        public string deliverydate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deliverydate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deliverydate = value;
            }
        }

        /// <summary>
        /// int? id, independent of actid.
        /// </summary>
        [DataMember]
        [Description("Teslimat hesap kimlik numarası. Teslimatla ilgili muhasebe hesabının kimlik numarasıdır.")]
        public int? deliveryactid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deliveryactid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deliveryactid = value;
            }
        }

        /// <summary>
        /// deliveryname and deliveryname2 are free strings with no length limit declared.
        /// </summary>
        [DataMember]
        [Description("Teslimat ismi. Teslimatın yapıldığı kişi veya kurumun adıdır.")]
        public string deliveryname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deliveryname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deliveryname = value;
            }
        }

        [DataMember]
        [Description("Teslimat ismi 2. Teslimatla ilgili ikinci kişi veya kurumun adıdır.")]
        public string deliveryname2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deliveryname2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deliveryname2 = value;
            }
        }

        /// <summary>
        /// Separate from addressid; the two may hold the same or different ids, or null.
        /// </summary>
        [DataMember]
        [Description("Teslimat adresi kimlik numarası. Teslimatın yapıldığı adresin kimlik numarasıdır.")]
        public int? deliveryaddressid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _deliveryaddressid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _deliveryaddressid = value;
            }
        }

        /// <summary>
        /// description1 and description2 are separate from description and from each other.
        /// </summary>
        [DataMember]
        [Description("Açıklama 1. İşlemle ilgili ek açıklama veya not alanıdır.")]
        public string description1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _description1 = value;
            }
        }

        [DataMember]
        [Description("Açıklama 2. İşlemle ilgili ek bir açıklama veya not alanıdır.")]
        public string description2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _description2;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _description2 = value;
            }
        }

        /// <summary>
        /// int? id with no validation; null means not given.
        /// </summary>
        [DataMember]
        [Description("Proje kimlik numarası. İşlemin bağlı olduğu projenin kimlik numarasıdır.")]
        public int? projectid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _projectid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _projectid = value;
            }
        }

        /// <summary>
        /// int? id; nothing here checks it against projectid or budgetid.
        /// </summary>
        [DataMember]
        [Description("Muhasebe maliyet merkezi kimlik numarası. İşlemin bağlı olduğu maliyet merkezinin kimlik numarasıdır.")]
        public int? acccostcenterid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _acccostcenterid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _acccostcenterid = value;
            }
        }

        /// <summary>
        /// Despite its name this is a bool?, not a numeric code, so it carries only null, false or
        /// true.
        /// </summary>
        [DataMember]
        [Description("Döviz işlem tipi. İşlemin döviz cinsinden işlem türünü belirtir.")]
        public bool? currtranstype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currtranstype;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currtranstype = value;
            }
        }

        /// <summary>
        /// int? code, independent of transtype and salesreceipt.
        /// </summary>
        [DataMember]
        [Description("Fiş tipi. İşlemin hangi tür fiş olduğunu belirtir (ör. fatura, irsaliye).")]
        public int? receipttype
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _receipttype;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _receipttype = value;
            }
        }

        /// <summary>
        /// int? value with no relation to receiptid enforced in this class.
        /// </summary>
        [DataMember]
        [Description("Sistem kimlik numarası. İşlemin sistemdeki benzersiz kimlik numarasıdır.")]
        public int? sid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _sid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _sid = value;
            }
        }

        /// <summary>
        /// int? id stored as given.
        /// </summary>
        [DataMember]
        [Description("Stok paket kimlik numarası. İşlemin bağlı olduğu stok paketinin kimlik numarasıdır.")]
        public int? stockpackageid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stockpackageid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stockpackageid = value;
            }
        }

        /// <summary>
        /// bool?; nothing here sets it from receipttype or transtype.
        /// </summary>
        [DataMember]
        [Description("Satış fişi mi? İşlemin bir satış fişi olup olmadığını belirtir.")]
        public bool? salesreceipt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _salesreceipt;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _salesreceipt = value;
            }
        }

        /// <summary>
        /// A second cash id field alongside cashid; the two are not synchronized.
        /// </summary>
        [DataMember]
        [Description("Kasa kimlik numarası. İşlemin yapıldığı kasanın kimlik numarasıdır.")]
        public int? cashcashid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashcashid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashcashid = value;
            }
        }

        /// <summary>
        /// double? rate for the cash fields, stored separately from currexc and currexctrans.
        /// </summary>
        [DataMember]
        [Description("Kasa döviz kuru. Kasa işleminin döviz cinsinden kur değeridir.")]
        public double? cashcurrexc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashcurrexc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashcurrexc = value;
            }
        }

        /// <summary>
        /// String date, parsed by nothing here.
        /// </summary>
        [DataMember]
        [Description("Kasa döviz kuru tarihi. Kasa işleminin döviz kuru tarihi, DD.MM.YYYY formatında.")]
        public string cashcurrdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashcurrdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashcurrdate = value;
            }
        }

        /// <summary>
        /// Free-text code; not compared with currcode.
        /// </summary>
        [DataMember]
        [Description("Kasa para birimi kodu. Kasa işleminin hangi para biriminde gerçekleştiğini belirtir.")]
        public string cashcurrcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashcurrcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashcurrcode = value;
            }
        }

        /// <summary>
        /// double?, while cashtotal below is decimal?; moving a value between them needs a cast.
        /// </summary>
        [DataMember]
        [Description("Kasa döviz toplamı. Kasa işleminin döviz cinsinden toplam tutarıdır.")]
        public double? cashcurrtotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashcurrtotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashcurrtotal = value;
            }
        }

        /// <summary>
        /// decimal? amount; nothing here checks it against cashreturntotal or cashtranstotal.
        /// </summary>
        [DataMember]
        [Description("Kasa toplamı. Kasa işleminin toplam tutarıdır.")]
        public decimal? cashtotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashtotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashtotal = value;
            }
        }

        /// <summary>
        /// decimal?, while its counterpart cashreturncurrtotal is double?.
        /// </summary>
        [DataMember]
        [Description("Kasa iade toplamı. Kasa işleminden yapılan iade tutarıdır.")]
        public decimal? cashreturntotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashreturntotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashreturntotal = value;
            }
        }

        /// <summary>
        /// bool? flag stored as given; it does not switch which return field is used, since this
        /// class has no logic.
        /// </summary>
        [DataMember]
        [Description("İade toplam döviz mi? İade tutarının döviz cinsinden olup olmadığını belirtir.")]
        public bool? returntotalcurr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _returntotalcurr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _returntotalcurr = value;
            }
        }

        /// <summary>
        /// double? amount, independent of cashreturntotal.
        /// </summary>
        [DataMember]
        [Description("Kasa iade döviz toplamı. Kasa iadesinin döviz cinsinden toplam tutarıdır.")]
        public double? cashreturncurrtotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashreturncurrtotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashreturncurrtotal = value;
            }
        }

        /// <summary>
        /// shipping, currcodeshipping and currshipping are stored separately; no conversion between
        /// shipping and currshipping happens here.
        /// </summary>
        [DataMember]
        [Description("Kargolama tutarı. İşlemdeki kargolama veya nakliye bedelidir.")]
        public double? shipping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _shipping;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _shipping = value;
            }
        }

        [DataMember]
        [Description("Kargolama para birimi kodu. Kargolama bedelinin hangi para biriminde olduğunu belirtir.")]
        public string currcodeshipping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currcodeshipping;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currcodeshipping = value;
            }
        }

        [DataMember]
        [Description("Kargolama döviz tutarı. Kargolama bedelinin döviz cinsinden tutarıdır.")]
        public double? currshipping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currshipping;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currshipping = value;
            }
        }

        /// <summary>
        /// decimal? amount; lifted arithmetic on it gives null while it is null.
        /// </summary>
        [DataMember]
        [Description("Faiz tutarı. İşlemde uygulanan faiz tutarıdır.")]
        public decimal? interest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _interest;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _interest = value;
            }
        }

        /// <summary>
        /// int?, while receiptid is a string; comparing the two needs a parse.
        /// </summary>
        [DataMember]
        [Description("Muhasebe fişi kimlik numarası. İşlemin bağlı olduğu muhasebe fişinin kimlik numarasıdır.")]
        public int? accreceiptid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accreceiptid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accreceiptid = value;
            }
        }

        /// <summary>
        /// bool? flag with no effect on vatsum inside this class.
        /// </summary>
        [DataMember]
        [Description("Manuel KDV mi? KDV oranının manuel olarak belirlenip belirlenmediğini belirtir.")]
        public bool? manuelvat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _manuelvat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _manuelvat = value;
            }
        }

        /// <summary>
        /// int? id stored without checks.
        /// </summary>
        [DataMember]
        [Description("Stok fiyat tipi kimlik numarası. İşlemde kullanılan stok fiyat tipinin kimlik numarasıdır.")]
        public int? stockpricetypeid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stockpricetypeid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _stockpricetypeid = value;
            }
        }

        /// <summary>
        /// int? id, null when not given.
        /// </summary>
        [DataMember]
        [Description("Bütçe kimlik numarası. İşlemin bağlı olduğu bütçenin kimlik numarasıdır.")]
        public int? budgetid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _budgetid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _budgetid = value;
            }
        }

        /// <summary>
        /// int? id, separate from employeeid; nothing maps one to the other.
        /// </summary>
        [DataMember]
        [Description("Çalışan hesap kimlik numarası. İşlemi gerçekleştiren çalışanın hesap kimlik numarasıdır.")]
        public int? empactid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _empactid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _empactid = value;
            }
        }

        /// <summary>
        /// double?, unlike the decimal? breaktotaloutvat; nothing derives one from the other.
        /// </summary>
        [DataMember]
        [Description("Kesinti toplamı. İşlemdeki tüm kesintilerin toplam tutarıdır.")]
        public double? breaktotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _breaktotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _breaktotal = value;
            }
        }

        /// <summary>
        /// double? amount stored as given.
        /// </summary>
        [DataMember]
        [Description("Bonus tutarı. İşlemde uygulanan bonus veya ek avantaj tutarıdır.")]
        public double? bonus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bonus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _bonus = value;
            }
        }

        /// <summary>
        /// double?, while cashtotal is decimal?; combining them needs a cast.
        /// </summary>
        [DataMember]
        [Description("Kasa işlem toplamı. Kasa işlemlerinin toplam tutarıdır.")]
        public double? cashtranstotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _cashtranstotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cashtranstotal = value;
            }
        }

        /// <summary>
        /// String date, separate from transdate; neither is derived from the other.
        /// </summary>
        [DataMember]
        [Description("Satış tarihi. İşlemin satışının gerçekleştiği tarih, DD.MM.YYYY formatında.")]
        public string salesdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _salesdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _salesdate = value;
            }
        }

        /// <summary>
        /// bool? flag; partcount is not derived from it.
        /// </summary>
        [DataMember]
        [Description("Parça ödeme mi? İşlemin parça parça ödendiğini belirtir.")]
        public bool? partypay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _partypay;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _partypay = value;
            }
        }

        /// <summary>
        /// bool? flag with no behavior attached here.
        /// </summary>
        [DataMember]
        [Description("Belge gönderilsin mi? İşlem belgesinin gönderilip gönderilmeyeceğini belirtir.")]
        public bool? senddoc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _senddoc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _senddoc = value;
            }
        }

        /// <summary>
        /// decimal?, while discounttotal1 is double?; the two are not kept in step.
        /// </summary>
        [DataMember]
        [Description("Döviz indirim toplamı 1. İşlemdeki birinci indirimin döviz cinsinden toplam tutarıdır.")]
        public decimal? currdiscounttotal1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _currdiscounttotal1;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _currdiscounttotal1 = value;
            }
        }

        /// <summary>
        /// int? id, independent of bankid.
        /// </summary>
        [DataMember]
        [Description("Ödeme banka kimlik numarası. Ödemenin yapıldığı bankanın kimlik numarasıdır.")]
        public int? paymentbankid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _paymentbankid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _paymentbankid = value;
            }
        }

        /// <summary>
        /// int? pointing to another receipt, while receiptid itself is a string, so a lookup by
        /// this value must convert between the two.
        /// </summary>
        [DataMember]
        [Description("İlişkili fiş kimlik numarası. İşlemin ilişkili olduğu başka bir fişin kimlik numarasıdır.")]
        public int? receiptidrelation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _receiptidrelation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _receiptidrelation = value;
            }
        }

        /// <summary>
        /// int? id stored as given.
        /// </summary>
        [DataMember]
        [Description("Tedarikçi kimlik numarası. İşlemin bağlı olduğu tedarikçinin kimlik numarasıdır.")]
        public int? providerid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _providerid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _providerid = value;
            }
        }

        /// <summary>
        /// String code with no length or format check.
        /// </summary>
        [DataMember]
        [Description("Hesap grup kodu. İşlemin bağlı olduğu muhasebe grup kodudur.")]
        public string actgroupcode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _actgroupcode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _actgroupcode = value;
            }
        }

        /// <summary>
        /// Held as a string, like the date fields; nothing computes it from duedate or dueday.
        /// </summary>
        [DataMember]
        [Description("Ortalama vade tarihi. İşlemin ortalama vade tarihi, DD.MM.YYYY formatında.")]
        public string dueavg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dueavg;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _dueavg = value;
            }
        }

        /// <summary>
        /// Free text; null and "" are distinct values.
        /// </summary>
        [DataMember]
        [Description("Hariç bırakılma nedeni. İşlemin hariç bırakılma nedenini belirtir.")]
        public string excludereason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _excludereason;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _excludereason = value;
            }
        }

        /// <summary>
        /// decimal? amount stored as given.
        /// </summary>
        [DataMember]
        [Description("BABS toplamı. BABS (Bağımsız Alım ve Satım) toplam tutarıdır.")]
        public decimal? babstotal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _babstotal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _babstotal = value;
            }
        }

        /// <summary>
        /// Free-text string with no validation.
        /// </summary>
        [DataMember]
        [Description("İhracat nedeni. İşlemin ihracat işlemine neden dahil edildiğini belirtir.")]
        public string ihracatreason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ihracatreason;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ihracatreason = value;
            }
        }

        /// <summary>
        /// ykdeviceno, ykzno, yksicno and ykfisno are kept as text, so leading zeros and letters
        /// survive; no length or pattern is checked.
        /// </summary>
        [DataMember]
        [Description("YK cihaz numarası. İşlemde kullanılan ödeme cihazının numarasıdır.")]
        public string ykdeviceno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ykdeviceno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ykdeviceno = value;
            }
        }

        [DataMember]
        [Description("YKZ numarası. İşlemin YKZ (Yazarkasa Z) numarasıdır.")]
        public string ykzno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ykzno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ykzno = value;
            }
        }

        [DataMember]
        [Description("YK sicil numarası. İşlemin yazarkasa sicil numarasıdır.")]
        public string yksicno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _yksicno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _yksicno = value;
            }
        }

        [DataMember]
        [Description("YK fiş numarası. İşlemin yazarkasa fiş numarasıdır.")]
        public string ykfisno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ykfisno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _ykfisno = value;
            }
        }

        /// <summary>
        /// Free string; nothing checks it against a fixed list.
        /// </summary>
        [DataMember]
        [Description("Incoterms. Uluslararası ticari terimler (ör. FOB, CIF) bilgisidir.")]
        public string incoterms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _incoterms;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _incoterms = value;
            }
        }

        /// <summary>
        /// int? code; its allowed values are not defined in this class.
        /// </summary>
        [DataMember]
        [Description("Taşıma modu. İşlemin taşıma şeklinin kimlik numarasıdır (ör. deniz, hava).")]
        public int? transportmode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _transportmode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _transportmode = value;
            }
        }

        /// <summary>
        /// bool? flag with no behavior attached here.
        /// </summary>
        [DataMember]
        [Description("Yolcuyla ihracat mı? İşlemin yolcuyla birlikte ihracat olup olmadığını belirtir.")]
        public bool? exwithpassenger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _exwithpassenger;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _exwithpassenger = value;
            }
        }

        /// <summary>
        /// transportamount and insuranceamount are double? values; converting them to decimal for
        /// money arithmetic needs an explicit cast.
        /// </summary>
        [DataMember]
        [Description("Taşıma tutarı. İşlemdeki taşıma veya nakliye bedelidir.")]
        public double? transportamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _transportamount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _transportamount = value;
            }
        }

        [DataMember]
        [Description("Sigorta tutarı. İşlemdeki sigorta bedelidir.")]
        public double? insuranceamount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _insuranceamount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _insuranceamount = value;
            }
        }

        /// <summary>
        /// passportno and passportdate are strings; the date is not parsed or checked.
        /// </summary>
        [DataMember]
        [Description("Pasaport numarası. İşlemle ilgili pasaport numarasıdır.")]
        public string passportno
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _passportno;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _passportno = value;
            }
        }

        [DataMember]
        [Description("Pasaport tarihi. İşlemle ilgili pasaportun düzenlenme tarihi, DD.MM.YYYY formatında.")]
        public string passportdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _passportdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _passportdate = value;
            }
        }

        /// <summary>
        /// int? id, separate from actid.
        /// </summary>
        [DataMember]
        [Description("Aracı hesap kimlik numarası. İşlemde aracı olarak kullanılan hesabın kimlik numarasıdır.")]
        public int? actidbroker
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _actidbroker;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _actidbroker = value;
            }
        }

        /// <summary>
        /// Free-text string; no list of allowed values is applied.
        /// </summary>
        [DataMember]
        [Description("Uyruk. İşlemle ilgili kişinin veya kurumun uyruğudur.")]
        public string nationalit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nationalit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _nationalit = value;
            }
        }

        /// <summary>
        /// insertuserid, insertdate, edituserid and editdate are ordinary settable properties.
        /// Nothing in this class fills them automatically, so they hold only what the caller
        /// assigns.
        /// </summary>
        [DataMember]
        [Description("Ekleme yapan kullanıcı kimlik numarası. İşlemi ekleyen kullanıcının kimlik numarasıdır.")]
        public int? insertuserid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _insertuserid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _insertuserid = value;
            }
        }

        [DataMember]
        [Description("Ekleme tarihi. İşlemin sisteme eklendiği tarih, DD.MM.YYYY formatında.")]
        public string insertdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _insertdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _insertdate = value;
            }
        }

        /// <summary>
        /// int?; setting it does not touch editdate or the insert fields.
        /// </summary>
        [DataMember]
        [Description("Düzenleme yapan kullanıcı kimlik numarası. İşlemi düzenleyen kullanıcının kimlik numarasıdır.")]
        public int? edituserid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _edituserid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _edituserid = value;
            }
        }

        /// <summary>
        /// String date like the others; not updated when other properties change.
        /// </summary>
        [DataMember]
        [Description("Düzenleme tarihi. İşlemin son düzenleme tarihi, DD.MM.YYYY formatında.")]
        public string editdate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _editdate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _editdate = value;
            }
        }

        /// <summary>
        /// Same options as ApiKey: a null list is left out on write, and a missing list fails on
        /// read. An empty list is not the default value, so it is still written, as an empty
        /// collection; assigning at least an empty list before serializing keeps the required
        /// member present.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [Description("Stok fişi kalem listesi. İşlemdeki tüm stok kalemlerinin listesidir.")]
        public List<StockReceiptAllItem> StockReceiptItemList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored list itself, so a caller that calls Add on the result changes
                // this object's items.
                return _stockReceiptItemList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Keeps the caller's list reference without copying, so later changes the caller
                // makes to that list show through this property.
                _stockReceiptItemList = value;
            }
        }

        /// <summary>
        /// Default DataMember options: unlike the item list it is not required and may stay null.
        /// </summary>
        [DataMember]
        [Description("Adres bilgileri. İşlemin bağlı olduğu adres detaylarını içerir.")]
        public Address Address
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same Address instance that was assigned, or null.
                return _address;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stores the reference directly; addressid is not updated from it.
                _address = value;
            }
        }

        // Read by EntegrasyonLib.AddStockReceiptNew.
        [DataMember] public string docnoprefix { get; set; }
        /// <summary>
        /// These auto-properties get compiler-generated backing fields and no NoInlining attribute,
        /// so unlike the explicit accessors above the JIT may inline them; docnosuffix, like
        /// docnoprefix, is an unchecked string.
        /// </summary>
        [DataMember] public string docnosuffix { get; set; }
        /// <summary>
        /// Non-nullable int, so an unset value reads 0 and is written as 0, unlike the int? ids
        /// above.
        /// </summary>
        [DataMember] public int breakid { get; set; }
        /// <summary>
        /// Also a plain int defaulting to 0; callers cannot tell "unset" from 0.
        /// </summary>
        [DataMember] public int payseriesacttypeid { get; set; }
        /// <summary>
        /// Free string with no declared length limit.
        /// </summary>
        [DataMember] public string activitycode { get; set; }
        /// <summary>
        /// useertarget and useertargettype are independent strings; neither is checked against the
        /// other.
        /// </summary>
        [DataMember] public string useertarget { get; set; }
        [DataMember] public string useertargettype { get; set; }
        /// <summary>
        /// A string date like the others above, with no parsing or format check.
        /// </summary>
        [DataMember] public string paydocdate { get; set; }
    }
}
