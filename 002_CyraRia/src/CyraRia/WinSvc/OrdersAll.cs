/*
 * Holds one order header for a data-contract serializer: a flat set of get/set properties, each
 * backed by a private field, plus a list of OrdersAllItem lines and an Address object. No property
 * validates, converts or derives anything. Every setter stores the value as given and every getter
 * returns it, so every business rule lives in the code that fills or reads the object. The public
 * constructor and the OnDeserializing callback both call InitializeDefaults, and its empty body
 * leaves every field at its CLR default. Dates are carried as strings, and money and rate values
 * are split between Decimal and Double members, so copying between them needs explicit casts.
 */
using System;

using System.Runtime.Serialization;

using System.Collections.Generic;

namespace CyraRia.WinSvc
{

    public class OrdersAll
    {
        /// <summary>
        /// Backs ApiKey, the only member whose property combines IsRequired = true with a
        /// StringLength limit. Both the serializer and a DataAnnotations validator can therefore
        /// reject an instance because of this field alone.
        /// </summary>
        private System.String _apiKey;
        /// <summary>
        /// Non-nullable Int32. An instance never given a company, or read from input that lacks the
        /// element, holds 0, and that 0 cannot be told apart from an explicit 0.
        /// </summary>
        private System.Int32 _companyid;
        /// <summary>
        /// Like _companyid, this defaults to 0 rather than null. Most id-like fields below are
        /// Nullable&lt;Int32&gt; and default to null, so the two groups need different "not set"
        /// checks: one compares with 0, the other tests HasValue.
        /// </summary>
        private System.Int32 _cperiodid;
        /// <summary>
        /// Held as a String, while _receiptidrelation and _accreceiptid are Nullable&lt;Int32&gt;.
        /// Relating this id to them needs int.Parse or ToString, and int.Parse throws
        /// FormatException on a non-numeric string such as an empty one.
        /// </summary>
        private System.String _receiptid;
        /// <summary>
        /// Nullable&lt;Int16&gt; spans -32768 to 32767. Assigning from an int needs a cast:
        /// unchecked, (short)40000 silently becomes -25536, while a checked cast throws
        /// OverflowException.
        /// </summary>
        private System.Nullable<System.Int16> _transtype;
        private System.String _receiptno;
        /// <summary>
        /// Every date in this class, from _transdate through _paymentduedate, is a plain String
        /// with no parsing and no format rule here. An empty or unparseable value is stored as is
        /// and only fails where a consumer converts it.
        /// </summary>
        private System.String _transdate;
        /// <summary>
        /// _groupcode, _speccode1, _speccode2 and _transcode are free strings with no length
        /// attribute. Of all the string members, only ApiKey carries a StringLength check.
        /// </summary>
        private System.String _groupcode;
        private System.String _speccode1;
        private System.String _speccode2;
        private System.String _transcode;
        /// <summary>
        /// _employeeid and _empactid are separate nullable ids. Nothing in this class copies one
        /// into the other or checks that they agree.
        /// </summary>
        private System.Nullable<System.Int32> _employeeid;
        private System.Nullable<System.Int16> _status;
        private System.Nullable<System.Int32> _noteid;
        /// <summary>
        /// As a string, an empty _canceldate is a different value from a null one, and neither is
        /// normalised to the other here.
        /// </summary>
        private System.String _canceldate;
        private System.String _description;
        private System.String _documentno;
        /// <summary>
        /// Decimal keeps base-10 amounts exact: 0.1m + 0.2m is exactly 0.3m, whereas the Double
        /// members in this class would give 0.30000000000000004 for the same sum.
        /// </summary>
        private System.Nullable<System.Decimal> _total;
        private System.String _currcode;
        private System.String _currdate;
        private System.Nullable<System.Double> _currexc;
        /// <summary>
        /// Double, while _total is Decimal. C# has no implicit conversion either way, so copying
        /// needs a cast, and (decimal) throws OverflowException for NaN, infinity or magnitudes
        /// beyond about 7.9e28.
        /// </summary>
        private System.Nullable<System.Double> _currtotal;
        private System.String _currcodetrans;
        private System.String _currdatetrans;
        private System.Nullable<System.Double> _currexctrans;
        /// <summary>
        /// Decimal, while its sibling _currexctrans is Double. An expression such as _currexctrans
        /// * _currtotaltrans does not compile until one operand is cast.
        /// </summary>
        private System.Nullable<System.Decimal> _currtotaltrans;
        private System.String _taxoffice;
        private System.String _taxno;
        private System.String _taxcity;
        private System.String _duedate;
        /// <summary>
        /// Nullable&lt;Int16&gt;, so a day count above 32767 cannot be stored. A value of 40000
        /// would need the wrapping or throwing cast described for _transtype.
        /// </summary>
        private System.Nullable<System.Int16> _dueday;
        private System.String _dueopsdate;
        private System.Nullable<System.Int16> _categoryid;
        private System.Nullable<System.Int16> _paymenttype;
        /// <summary>
        /// Nullable&lt;Boolean&gt; flags have three states: null, false and true. A condition needs
        /// == true or GetValueOrDefault(), and GetValueOrDefault() turns null into false.
        /// </summary>
        private System.Nullable<System.Boolean> _exportentry;
        private System.Nullable<System.Boolean> _isfreeinvoice;
        /// <summary>
        /// The numbered discount pairs mix numeric types: _discounttotal1 and _discounttotal2 are
        /// Double, while _discount1 and _discount2 are Decimal.
        /// </summary>
        private System.Nullable<System.Double> _discounttotal1;
        private System.Nullable<System.Decimal> _discount1;
        private System.Nullable<System.Double> _discounttotal2;
        private System.Nullable<System.Decimal> _discount2;
        /// <summary>
        /// The amounts from _productsum through _takeuptaxsum are all Nullable&lt;Decimal&gt;.
        /// Nothing here keeps them consistent with each other or with _total, so any sum rule
        /// belongs to the code that fills them.
        /// </summary>
        private System.Nullable<System.Decimal> _productsum;
        private System.Nullable<System.Decimal> _discountsum;
        private System.Nullable<System.Decimal> _productsumoutvat;
        private System.Nullable<System.Decimal> _discountsumoutvat;
        /// <summary>
        /// Nullable&lt;Decimal&gt;, whereas _breaktotal is Nullable&lt;Double&gt;. Comparing or
        /// copying between the two needs an explicit cast.
        /// </summary>
        private System.Nullable<System.Decimal> _breaktotaloutvat;
        private System.Nullable<System.Decimal> _vatsum;
        private System.Nullable<System.Decimal> _taxprivatesum;
        private System.Nullable<System.Decimal> _takeuptaxsum;
        private System.Nullable<System.Boolean> _acccheck;
        /// <summary>
        /// Double, unlike the Decimal amounts declared around it.
        /// </summary>
        private System.Nullable<System.Double> _costprice;
        private System.String _duedatevat;
        /// <summary>
        /// _rotatetotal, _takeupmult, _takeupdiv, _stopajrate and _stopaj are
        /// Nullable&lt;Decimal&gt;, and no arithmetic between them happens in this class. A 0 or
        /// null _takeupdiv is stored as given. In consumer code, dividing a decimal by 0 throws
        /// DivideByZeroException, while a lifted division with a null operand yields null.
        /// </summary>
        private System.Nullable<System.Decimal> _rotatetotal;
        private System.Nullable<System.Decimal> _takeupmult;
        private System.Nullable<System.Decimal> _takeupdiv;
        private System.Nullable<System.Decimal> _stopajrate;
        private System.Nullable<System.Decimal> _stopaj;
        /// <summary>
        /// The ids _cashid through _bankid are Nullable&lt;Int32&gt;, so null, not 0, marks an
        /// absent reference.
        /// </summary>
        private System.Nullable<System.Int32> _cashid;
        private System.Nullable<System.Int32> _depotid;
        private System.Nullable<System.Int32> _actid;
        private System.Nullable<System.Int32> _bankid;
        private System.Nullable<System.Decimal> _banktotal;
        /// <summary>
        /// _partcount and _glbpaymentid are Nullable&lt;Int16&gt;, with the same -32768 to 32767
        /// limit as _transtype.
        /// </summary>
        private System.Nullable<System.Int16> _partcount;
        private System.Nullable<System.Int16> _glbpaymentid;
        private System.String _name1;
        private System.String _name2;
        private System.Nullable<System.Int32> _addressid;
        private System.String _deliverydate;
        private System.Nullable<System.Int32> _deliveryactid;
        private System.String _deliveryname;
        private System.String _deliveryname2;
        private System.Nullable<System.Int32> _deliveryaddressid;
        private System.String _description1;
        private System.String _description2;
        private System.Nullable<System.Int32> _projectid;
        private System.Nullable<System.Int32> _acccostcenterid;
        /// <summary>
        /// Stored as Nullable&lt;Boolean&gt;, so it can carry only true, false or null.
        /// </summary>
        private System.Nullable<System.Boolean> _currtranstype;
        /// <summary>
        /// Nullable&lt;Int32&gt;, while _transtype is Nullable&lt;Int16&gt;. Moving a value from
        /// here into _transtype needs a narrowing cast.
        /// </summary>
        private System.Nullable<System.Int32> _receipttype;
        private System.Nullable<System.Int32> _sid;
        private System.Nullable<System.Int32> _stockpackageid;
        private System.Nullable<System.Boolean> _salesreceipt;
        private System.Nullable<System.Int32> _cashcashid;
        private System.Nullable<System.Double> _cashcurrexc;
        private System.String _cashcurrdate;
        private System.String _cashcurrcode;
        private System.Nullable<System.Double> _cashcurrtotal;
        /// <summary>
        /// _cashtotal and _cashreturntotal are Decimal, while _cashcurrtotal and
        /// _cashreturncurrtotal are Double. Each local/foreign pair therefore needs a cast to be
        /// combined.
        /// </summary>
        private System.Nullable<System.Decimal> _cashtotal;
        private System.Nullable<System.Decimal> _cashreturntotal;
        private System.Nullable<System.Boolean> _returntotalcurr;
        private System.Nullable<System.Double> _cashreturncurrtotal;
        /// <summary>
        /// _shipping and _currshipping are Double, and _currcodeshipping between them is an
        /// unchecked free string.
        /// </summary>
        private System.Nullable<System.Double> _shipping;
        private System.String _currcodeshipping;
        private System.Nullable<System.Double> _currshipping;
        /// <summary>
        /// Decimal, while _bonus and _cashtranstotal further on are Double.
        /// </summary>
        private System.Nullable<System.Decimal> _interest;
        private System.Nullable<System.Int32> _accreceiptid;
        private System.Nullable<System.Boolean> _manuelvat;
        private System.Nullable<System.Int32> _stockpricetypeid;
        private System.Nullable<System.Int32> _budgetid;
        private System.Nullable<System.Int32> _empactid;
        /// <summary>
        /// Double here versus Decimal in _breaktotaloutvat.
        /// </summary>
        private System.Nullable<System.Double> _breaktotal;
        private System.Nullable<System.Double> _bonus;
        private System.Nullable<System.Double> _cashtranstotal;
        private System.String _salesdate;
        private System.Nullable<System.Boolean> _partypay;
        private System.Nullable<System.Boolean> _senddoc;
        /// <summary>
        /// Decimal, while _discounttotal1 is Double. Copying between them needs an explicit cast
        /// either way.
        /// </summary>
        private System.Nullable<System.Decimal> _currdiscounttotal1;
        private System.Nullable<System.Int32> _paymentbankid;
        private System.Nullable<System.Int32> _receiptidrelation;
        private System.Nullable<System.Int32> _providerid;
        private System.String _actgroupcode;
        /// <summary>
        /// Kept as a String rather than a number or date, so averaging or comparing it requires
        /// parsing by the consumer.
        /// </summary>
        private System.String _dueavg;
        private System.String _excludereason;
        private System.Nullable<System.Decimal> _babstotal;
        private System.String _ihracatreason;
        private System.String _ykdeviceno;
        private System.String _ykzno;
        private System.String _yksicno;
        private System.String _ykfisno;
        private System.String _incoterms;
        /// <summary>
        /// Nullable&lt;Int32&gt; with no allowed set of values enforced here. Any int, including
        /// negatives, is accepted.
        /// </summary>
        private System.Nullable<System.Int32> _transportmode;
        private System.Nullable<System.Boolean> _exwithpassenger;
        private System.Nullable<System.Double> _transportamount;
        private System.Nullable<System.Double> _insuranceamount;
        private System.String _passportno;
        private System.String _passportdate;
        private System.Nullable<System.Int32> _actidbroker;
        private System.String _nationalit;
        private System.Nullable<System.Int32> _insertuserid;
        private System.String _insertdate;
        private System.Nullable<System.Int32> _edituserid;
        private System.String _editdate;
        /// <summary>
        /// One of only four non-nullable value fields, together with _companyid, _cperiodid and
        /// _paymentmeanscode. A missing value reads back as false, the same as an explicit false.
        /// </summary>
        private System.Boolean _isnetsale;
        /// <summary>
        /// Non-nullable Int32, so it defaults to 0 on both construction paths.
        /// </summary>
        private System.Int32 _paymentmeanscode;
        private System.String _instructionnote;
        private System.String _paymentduedate;
        private System.String _paymentcannelcode;
        /// <summary>
        /// There is no initializer, and InitializeDefaults does nothing, so this list stays null
        /// until the setter or the deserializer assigns it. On a fresh instance,
        /// OrdersItemList.Count throws NullReferenceException.
        /// </summary>
        private System.Collections.Generic.List<OrdersAllItem> _ordersItemList;
        /// <summary>
        /// Null on a new instance for the same reason as _ordersItemList.
        /// </summary>
        private CyraRia.WinSvc.Model.Address _address;
        
        
        /// <summary>
        /// Runs the same InitializeDefaults routine as the deserialization callback, so new and
        /// deserialized instances start from identical state.
        /// </summary>
        public OrdersAll()
        {
            InitializeDefaults();
        }
        
        /// <summary>
        /// A serializer that honours OnDeserializing, such as DataContractSerializer, can create
        /// the instance without running any constructor. This callback is then the only route to
        /// InitializeDefaults. It runs before any member is read, so values from the stream
        /// overwrite whatever it sets.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializingCallback(StreamingContext context)
        {
            InitializeDefaults();
        }

        
        /// <summary>
        /// Shared by both construction paths, with an empty body. Each field keeps its CLR default:
        /// null for strings, nullables, the list and the address; 0 for _companyid, _cperiodid and
        /// _paymentmeanscode; false for _isnetsale. Any default added here applies to new and
        /// deserialized objects alike.
        /// </summary>
        private void InitializeDefaults()
        {
        }

        
        /// <summary>
        /// IsRequired = true makes DataContractSerializer throw SerializationException when the
        /// element is missing from input. Combined with EmitDefaultValue = false, serializing an
        /// instance whose ApiKey is null also throws, so it must be set before the object is sent.
        /// </summary>
        [DataMemberAttribute(EmitDefaultValue = false
        , IsRequired = true
                )]
        [System.ComponentModel.DescriptionAttribute("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [System.ComponentModel.DataAnnotations.StringLength(10
        , ErrorMessage = "Karakter uzunluk sınırı aşıldı"
        )]
        public System.String ApiKey
        {
            // Returns the stored reference unchanged, with no trimming or defaulting, so a null
            // set earlier comes back as null.
            get
            {
                return this._apiKey;
            }
            // StringLength(10) is checked only when DataAnnotations validation runs over the
            // object, for example through Validator.TryValidateObject. This setter accepts any
            // length, so an 11-character key is stored and only a validator reports it.
            set
            {
                this._apiKey = value;
            }
        }
        
        /// <summary>
        /// DescriptionAttribute text is reflection metadata only and takes no part in serialization
        /// or validation. Because this member is not IsRequired, input without it deserializes
        /// cleanly and leaves 0, and a 0 is still written on output.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public System.Int32 companyid
        {
            get
            {
                return this._companyid;
            }
            set
            {
                this._companyid = value;
            }
        }
        
        /// <summary>
        /// Declaration order does not decide member order. DataContractSerializer sorts unnumbered
        /// data members alphabetically, so companyid is written before cperiodid and receiptid
        /// before receiptno, and its XML reader expects elements in that sorted order.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public System.Int32 cperiodid
        {
            get
            {
                return this._cperiodid;
            }
            set
            {
                this._cperiodid = value;
            }
        }
        
        /// <summary>
        /// A null value is still written, as a nil element, because EmitDefaultValue keeps its
        /// default of true on this plain DataMember.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Fiş ID'si. İşleme ait benzersiz fiş numarası.")]
        public System.String receiptid
        {
            get
            {
                return this._receiptid;
            }
            set
            {
                this._receiptid = value;
            }
        }
        
        /// <summary>
        /// Input holding a number outside Int16 makes deserialization throw rather than clamping
        /// the value.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem tipi. Fişin türünü belirtir (ör. satış, alış).")]
        public System.Nullable<System.Int16> transtype
        {
            get
            {
                return this._transtype;
            }
            set
            {
                this._transtype = value;
            }
        }
        
        /// <summary>
        /// No uniqueness is checked here. Two instances with the same receiptno are both accepted.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Fiş numarası. İşleme ait fişin numarası.")]
        public System.String receiptno
        {
            get
            {
                return this._receiptno;
            }
            set
            {
                this._receiptno = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted, including an empty one. The property never converts the value to
        /// DateTime.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem tarihi. Fişin oluşturulduğu tarih.")]
        public System.String transdate
        {
            get
            {
                return this._transdate;
            }
            set
            {
                this._transdate = value;
            }
        }
        
        /// <summary>
        /// With no DataAnnotations attribute, object validation places no length limit on this
        /// value, unlike ApiKey.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Grup kodu. Fişin ait olduğu grup veya kategori kodu.")]
        public System.String groupcode
        {
            get
            {
                return this._groupcode;
            }
            set
            {
                this._groupcode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Özel kod 1. Kullanıcıya özel tanımlama alanı.")]
        public System.String speccode1
        {
            get
            {
                return this._speccode1;
            }
            set
            {
                this._speccode1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Özel kod 2. Kullanıcıya özel ikinci tanımlama alanı.")]
        public System.String speccode2
        {
            get
            {
                return this._speccode2;
            }
            set
            {
                this._speccode2 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Çalışan ID'si. İşlemi yapan personelin numarası.")]
        public System.Nullable<System.Int32> employeeid
        {
            get
            {
                return this._employeeid;
            }
            set
            {
                this._employeeid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem kodu. Fişin işlem türünü belirtir.")]
        public System.String transcode
        {
            get
            {
                return this._transcode;
            }
            set
            {
                this._transcode = value;
            }
        }
        
        /// <summary>
        /// Null when absent. When present, the setter accepts any short, negative values included.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Durum. Fişin mevcut durumunu belirtir.")]
        public System.Nullable<System.Int16> status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Not ID'si. Fişe eklenen notun numarası.")]
        public System.Nullable<System.Int32> noteid
        {
            get
            {
                return this._noteid;
            }
            set
            {
                this._noteid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İptal tarihi. Fişin iptal edildiği tarih.")]
        public System.String canceldate
        {
            get
            {
                return this._canceldate;
            }
            set
            {
                this._canceldate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Açıklama. Fişe ait genel açıklama alanı.")]
        public System.String description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Belge numarası. Fişe ait belge veya doküman numarası.")]
        public System.String documentno
        {
            get
            {
                return this._documentno;
            }
            set
            {
                this._documentno = value;
            }
        }
        
        /// <summary>
        /// Nothing recomputes this from productsum, discountsum or vatsum. Changing those leaves
        /// total as it was, so all of them must be kept in step by the caller.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Toplam tutar. Fişin genel toplamı.")]
        public System.Nullable<System.Decimal> total
        {
            get
            {
                return this._total;
            }
            set
            {
                this._total = value;
            }
        }
        
        /// <summary>
        /// currcode, currcodetrans, cashcurrcode and currcodeshipping are independent strings.
        /// Nothing checks that they match each other or hold a known code.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Para birimi kodu. Fişin işlem gördüğü para birimi.")]
        public System.String currcode
        {
            get
            {
                return this._currcode;
            }
            set
            {
                this._currcode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kur tarihi. Döviz kuru bilgisinin tarihi.")]
        public System.String currdate
        {
            get
            {
                return this._currdate;
            }
            set
            {
                this._currdate = value;
            }
        }
        
        /// <summary>
        /// Not used to derive any other member. Setting currexc and total leaves currtotal
        /// unchanged, so a converted total must be supplied separately.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Döviz kuru. İşlemde kullanılan döviz kuru.")]
        public System.Nullable<System.Double> currexc
        {
            get
            {
                return this._currexc;
            }
            set
            {
                this._currexc = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Döviz toplamı. İşlemin döviz cinsinden toplamı.")]
        public System.Nullable<System.Double> currtotal
        {
            get
            {
                return this._currtotal;
            }
            set
            {
                this._currtotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem para birimi kodu. Fişin işlem para birimi.")]
        public System.String currcodetrans
        {
            get
            {
                return this._currcodetrans;
            }
            set
            {
                this._currcodetrans = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem kur tarihi. İşlemdeki döviz kuru tarihi.")]
        public System.String currdatetrans
        {
            get
            {
                return this._currdatetrans;
            }
            set
            {
                this._currdatetrans = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem döviz kuru. İşlemdeki döviz kuru değeri.")]
        public System.Nullable<System.Double> currexctrans
        {
            get
            {
                return this._currexctrans;
            }
            set
            {
                this._currexctrans = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İşlem döviz toplamı. İşlemdeki döviz cinsinden toplam.")]
        public System.Nullable<System.Decimal> currtotaltrans
        {
            get
            {
                return this._currtotaltrans;
            }
            set
            {
                this._currtotaltrans = value;
            }
        }
        
        /// <summary>
        /// taxoffice, taxno and taxcity are free strings with no format, length or presence check,
        /// so empty values are kept as is.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vergi dairesi. Fişin ait olduğu vergi dairesi bilgisi.")]
        public System.String taxoffice
        {
            get
            {
                return this._taxoffice;
            }
            set
            {
                this._taxoffice = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vergi numarası. Fişin ait olduğu vergi numarası.")]
        public System.String taxno
        {
            get
            {
                return this._taxno;
            }
            set
            {
                this._taxno = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vergi ili. Fişin ait olduğu vergi ili bilgisi.")]
        public System.String taxcity
        {
            get
            {
                return this._taxcity;
            }
            set
            {
                this._taxcity = value;
            }
        }
        
        /// <summary>
        /// duedate and dueday are stored independently. Changing dueday does not move duedate, so
        /// the two can disagree.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vade tarihi. Fişin ödemesinin yapılacağı tarih.")]
        public System.String duedate
        {
            get
            {
                return this._duedate;
            }
            set
            {
                this._duedate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vade günü. Vade süresi gün cinsinden.")]
        public System.Nullable<System.Int16> dueday
        {
            get
            {
                return this._dueday;
            }
            set
            {
                this._dueday = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vade operasyon tarihi. Vade ile ilgili operasyon tarihi.")]
        public System.String dueopsdate
        {
            get
            {
                return this._dueopsdate;
            }
            set
            {
                this._dueopsdate = value;
            }
        }
        
        /// <summary>
        /// Nullable&lt;Int16&gt;, unlike the Int32 ids elsewhere. A category id above 32767 cannot
        /// be held without a wrapping or throwing cast.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kategori ID'si. Fişin ait olduğu kategori numarası.")]
        public System.Nullable<System.Int16> categoryid
        {
            get
            {
                return this._categoryid;
            }
            set
            {
                this._categoryid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ödeme tipi. Fişin ödeme türünü belirtir.")]
        public System.Nullable<System.Int16> paymenttype
        {
            get
            {
                return this._paymenttype;
            }
            set
            {
                this._paymenttype = value;
            }
        }
        
        /// <summary>
        /// A null in input stays null after deserialization; it is not coerced to false.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İhracat girişi. Fişin ihracat işlemi olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> exportentry
        {
            get
            {
                return this._exportentry;
            }
            set
            {
                this._exportentry = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ücretsiz fatura. Fişin ücretsiz olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> isfreeinvoice
        {
            get
            {
                return this._isfreeinvoice;
            }
            set
            {
                this._isfreeinvoice = value;
            }
        }
        
        /// <summary>
        /// A Double amount written beside the Decimal discount1. Arithmetic across them needs a
        /// cast, and a double such as 0.1 is only a binary approximation.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İlk indirim toplamı. Fişteki birinci indirim toplamı.")]
        public System.Nullable<System.Double> discounttotal1
        {
            get
            {
                return this._discounttotal1;
            }
            set
            {
                this._discounttotal1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İlk indirim tutarı. Fişteki birinci indirim tutarı.")]
        public System.Nullable<System.Decimal> discount1
        {
            get
            {
                return this._discount1;
            }
            set
            {
                this._discount1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İkinci indirim toplamı. Fişteki ikinci indirim toplamı.")]
        public System.Nullable<System.Double> discounttotal2
        {
            get
            {
                return this._discounttotal2;
            }
            set
            {
                this._discounttotal2 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İkinci indirim tutarı. Fişteki ikinci indirim tutarı.")]
        public System.Nullable<System.Decimal> discount2
        {
            get
            {
                return this._discount2;
            }
            set
            {
                this._discount2 = value;
            }
        }
        
        /// <summary>
        /// Only a stored value. No item-level amount from OrdersItemList is summed into it by this
        /// class.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ürün toplamı. Fişteki ürünlerin toplam tutarı.")]
        public System.Nullable<System.Decimal> productsum
        {
            get
            {
                return this._productsum;
            }
            set
            {
                this._productsum = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İndirim toplamı. Fişteki toplam indirim tutarı.")]
        public System.Nullable<System.Decimal> discountsum
        {
            get
            {
                return this._discountsum;
            }
            set
            {
                this._discountsum = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("KDV hariç ürün toplamı. Ürünlerin KDV hariç toplamı.")]
        public System.Nullable<System.Decimal> productsumoutvat
        {
            get
            {
                return this._productsumoutvat;
            }
            set
            {
                this._productsumoutvat = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("KDV hariç indirim toplamı. İndirimlerin KDV hariç toplamı.")]
        public System.Nullable<System.Decimal> discountsumoutvat
        {
            get
            {
                return this._discountsumoutvat;
            }
            set
            {
                this._discountsumoutvat = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("KDV hariç ara toplamı. Ürünlerin KDV hariç toplamı.")]
        public System.Nullable<System.Decimal> breaktotaloutvat
        {
            get
            {
                return this._breaktotaloutvat;
            }
            set
            {
                this._breaktotaloutvat = value;
            }
        }
        
        /// <summary>
        /// Kept independent of manuelvat. Toggling that flag does not recompute this sum.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("KDV toplamı. Fişteki toplam KDV tutarı.")]
        public System.Nullable<System.Decimal> vatsum
        {
            get
            {
                return this._vatsum;
            }
            set
            {
                this._vatsum = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Özel vergi toplamı. Fişteki özel vergi tutarı.")]
        public System.Nullable<System.Decimal> taxprivatesum
        {
            get
            {
                return this._taxprivatesum;
            }
            set
            {
                this._taxprivatesum = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Alınan vergi toplamı. Fişteki alınan vergi tutarı.")]
        public System.Nullable<System.Decimal> takeuptaxsum
        {
            get
            {
                return this._takeuptaxsum;
            }
            set
            {
                this._takeuptaxsum = value;
            }
        }
        
        /// <summary>
        /// Three-state flag: null means no value was supplied, which is different from false.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Muhasebe kontrolü. Fişin muhasebe kontrolü durumu.")]
        public System.Nullable<System.Boolean> acccheck
        {
            get
            {
                return this._acccheck;
            }
            set
            {
                this._acccheck = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Maliyet fiyatı. Fişteki ürünlerin maliyet fiyatı.")]
        public System.Nullable<System.Double> costprice
        {
            get
            {
                return this._costprice;
            }
            set
            {
                this._costprice = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("KDV vade tarihi. KDV ile ilgili vade tarihi.")]
        public System.String duedatevat
        {
            get
            {
                return this._duedatevat;
            }
            set
            {
                this._duedatevat = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Dönüşüm toplamı. Fişteki dönüşüm tutarı.")]
        public System.Nullable<System.Decimal> rotatetotal
        {
            get
            {
                return this._rotatetotal;
            }
            set
            {
                this._rotatetotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vergi çarpanı. Fişteki vergi çarpan değeri.")]
        public System.Nullable<System.Decimal> takeupmult
        {
            get
            {
                return this._takeupmult;
            }
            set
            {
                this._takeupmult = value;
            }
        }
        
        /// <summary>
        /// Stored without a zero check. A 0 here only matters to code that divides by it, where
        /// decimal division throws.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Vergi böleni. Fişteki vergi bölen değeri.")]
        public System.Nullable<System.Decimal> takeupdiv
        {
            get
            {
                return this._takeupdiv;
            }
            set
            {
                this._takeupdiv = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Stopaj oranı. Fişteki stopaj oranı.")]
        public System.Nullable<System.Decimal> stopajrate
        {
            get
            {
                return this._stopajrate;
            }
            set
            {
                this._stopajrate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Stopaj tutarı. Fişteki stopaj tutarı.")]
        public System.Nullable<System.Decimal> stopaj
        {
            get
            {
                return this._stopaj;
            }
            set
            {
                this._stopaj = value;
            }
        }
        
        /// <summary>
        /// cashid and cashcashid are separate members. Setting one leaves the other untouched.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa ID'si. Fişin ait olduğu kasa numarası.")]
        public System.Nullable<System.Int32> cashid
        {
            get
            {
                return this._cashid;
            }
            set
            {
                this._cashid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Depo ID'si. Fişin ait olduğu depo numarası.")]
        public System.Nullable<System.Int32> depotid
        {
            get
            {
                return this._depotid;
            }
            set
            {
                this._depotid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Cari ID'si. Fişin ait olduğu cari numarası.")]
        public System.Nullable<System.Int32> actid
        {
            get
            {
                return this._actid;
            }
            set
            {
                this._actid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Banka ID'si. Fişin ait olduğu banka numarası.")]
        public System.Nullable<System.Int32> bankid
        {
            get
            {
                return this._bankid;
            }
            set
            {
                this._bankid = value;
            }
        }
        
        /// <summary>
        /// Nullable&lt;Decimal&gt;. Null and 0 are distinct values and both survive serialization.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Banka toplamı. Fişteki banka işlemlerinin toplamı.")]
        public System.Nullable<System.Decimal> banktotal
        {
            get
            {
                return this._banktotal;
            }
            set
            {
                this._banktotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Parça sayısı. Fişteki parça adedi.")]
        public System.Nullable<System.Int16> partcount
        {
            get
            {
                return this._partcount;
            }
            set
            {
                this._partcount = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Global ödeme ID'si. Fişin global ödeme numarası.")]
        public System.Nullable<System.Int16> glbpaymentid
        {
            get
            {
                return this._glbpaymentid;
            }
            set
            {
                this._glbpaymentid = value;
            }
        }
        
        /// <summary>
        /// name1 and name2 are separate strings. Neither is filled from Address.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ad 1. Fişteki birinci isim bilgisi.")]
        public System.String name1
        {
            get
            {
                return this._name1;
            }
            set
            {
                this._name1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ad 2. Fişteki ikinci isim bilgisi.")]
        public System.String name2
        {
            get
            {
                return this._name2;
            }
            set
            {
                this._name2 = value;
            }
        }
        
        /// <summary>
        /// Kept apart from the Address object. Setting one does not update the other, so the id and
        /// the object can describe different addresses.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Adres ID'si. Fişin ait olduğu adres numarası.")]
        public System.Nullable<System.Int32> addressid
        {
            get
            {
                return this._addressid;
            }
            set
            {
                this._addressid = value;
            }
        }
        
        /// <summary>
        /// A string like the other dates, with no check that it falls after transdate.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Teslimat tarihi. Fişteki teslimatın yapılacağı tarih.")]
        public System.String deliverydate
        {
            get
            {
                return this._deliverydate;
            }
            set
            {
                this._deliverydate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Teslimat cari ID'si. Teslimatı yapacak cari numarası.")]
        public System.Nullable<System.Int32> deliveryactid
        {
            get
            {
                return this._deliveryactid;
            }
            set
            {
                this._deliveryactid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Teslimat adı. Teslimatı alacak kişinin adı.")]
        public System.String deliveryname
        {
            get
            {
                return this._deliveryname;
            }
            set
            {
                this._deliveryname = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Teslimat adı 2. Teslimatı alacak kişinin ikinci adı.")]
        public System.String deliveryname2
        {
            get
            {
                return this._deliveryname2;
            }
            set
            {
                this._deliveryname2 = value;
            }
        }
        
        /// <summary>
        /// Independent of addressid and deliveryactid. No value is copied between them.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Teslimat adres ID'si. Teslimatın yapılacağı adres numarası.")]
        public System.Nullable<System.Int32> deliveryaddressid
        {
            get
            {
                return this._deliveryaddressid;
            }
            set
            {
                this._deliveryaddressid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Açıklama 1. Fişe ait birinci açıklama alanı.")]
        public System.String description1
        {
            get
            {
                return this._description1;
            }
            set
            {
                this._description1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Açıklama 2. Fişe ait ikinci açıklama alanı.")]
        public System.String description2
        {
            get
            {
                return this._description2;
            }
            set
            {
                this._description2 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Proje ID'si. Fişin ait olduğu proje numarası.")]
        public System.Nullable<System.Int32> projectid
        {
            get
            {
                return this._projectid;
            }
            set
            {
                this._projectid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Maliyet merkezi ID'si. Fişin ait olduğu maliyet merkezi.")]
        public System.Nullable<System.Int32> acccostcenterid
        {
            get
            {
                return this._acccostcenterid;
            }
            set
            {
                this._acccostcenterid = value;
            }
        }
        
        /// <summary>
        /// Boolean here, so only two non-null states are possible.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Döviz işlem tipi. Fişin döviz işlem türü.")]
        public System.Nullable<System.Boolean> currtranstype
        {
            get
            {
                return this._currtranstype;
            }
            set
            {
                this._currtranstype = value;
            }
        }
        
        /// <summary>
        /// Int32, a wider range than the Int16 transtype.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Fiş tipi. Fişin türünü belirtir.")]
        public System.Nullable<System.Int32> receipttype
        {
            get
            {
                return this._receipttype;
            }
            set
            {
                this._receipttype = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Sıra numarası. Fişin sıra numarası.")]
        public System.Nullable<System.Int32> sid
        {
            get
            {
                return this._sid;
            }
            set
            {
                this._sid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Stok paket ID'si. Fişin ait olduğu stok paket numarası.")]
        public System.Nullable<System.Int32> stockpackageid
        {
            get
            {
                return this._stockpackageid;
            }
            set
            {
                this._stockpackageid = value;
            }
        }
        
        /// <summary>
        /// A three-state flag with no link to transtype or receipttype enforced here.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Satış fişi. Fişin satış fişi olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> salesreceipt
        {
            get
            {
                return this._salesreceipt;
            }
            set
            {
                this._salesreceipt = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa kasa ID'si. Fişin ait olduğu kasa kasa numarası.")]
        public System.Nullable<System.Int32> cashcashid
        {
            get
            {
                return this._cashcashid;
            }
            set
            {
                this._cashcashid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa döviz kuru. Kasa işlemlerindeki döviz kuru.")]
        public System.Nullable<System.Double> cashcurrexc
        {
            get
            {
                return this._cashcurrexc;
            }
            set
            {
                this._cashcurrexc = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa kur tarihi. Kasa işlemlerindeki döviz kuru tarihi.")]
        public System.String cashcurrdate
        {
            get
            {
                return this._cashcurrdate;
            }
            set
            {
                this._cashcurrdate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa para birimi kodu. Kasa işlemlerindeki para birimi.")]
        public System.String cashcurrcode
        {
            get
            {
                return this._cashcurrcode;
            }
            set
            {
                this._cashcurrcode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa döviz toplamı. Kasa işlemlerindeki döviz toplamı.")]
        public System.Nullable<System.Double> cashcurrtotal
        {
            get
            {
                return this._cashcurrtotal;
            }
            set
            {
                this._cashcurrtotal = value;
            }
        }
        
        /// <summary>
        /// Decimal, while the foreign-currency cashcurrtotal is Double. Combining them requires a
        /// cast.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa toplamı. Kasa işlemlerinin toplam tutarı.")]
        public System.Nullable<System.Decimal> cashtotal
        {
            get
            {
                return this._cashtotal;
            }
            set
            {
                this._cashtotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa iade toplamı. Kasa işlemlerindeki iade toplamı.")]
        public System.Nullable<System.Decimal> cashreturntotal
        {
            get
            {
                return this._cashreturntotal;
            }
            set
            {
                this._cashreturntotal = value;
            }
        }
        
        /// <summary>
        /// Nullable&lt;Boolean&gt;. GetValueOrDefault() treats null as false.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İade dövizli mi. Kasa iadesinin dövizli olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> returntotalcurr
        {
            get
            {
                return this._returntotalcurr;
            }
            set
            {
                this._returntotalcurr = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa iade döviz toplamı. Kasa iadesinin döviz toplamı.")]
        public System.Nullable<System.Double> cashreturncurrtotal
        {
            get
            {
                return this._cashreturncurrtotal;
            }
            set
            {
                this._cashreturncurrtotal = value;
            }
        }
        
        /// <summary>
        /// Double, so a value such as 0.1 is stored as a binary approximation, unlike the Decimal
        /// totals.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kargo tutarı. Fişteki kargo veya nakliye tutarı.")]
        public System.Nullable<System.Double> shipping
        {
            get
            {
                return this._shipping;
            }
            set
            {
                this._shipping = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kargo para birimi kodu. Kargo işlemlerindeki para birimi.")]
        public System.String currcodeshipping
        {
            get
            {
                return this._currcodeshipping;
            }
            set
            {
                this._currcodeshipping = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kargo döviz tutarı. Kargo işlemlerindeki döviz tutarı.")]
        public System.Nullable<System.Double> currshipping
        {
            get
            {
                return this._currshipping;
            }
            set
            {
                this._currshipping = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Faiz tutarı. Fişteki faiz toplamı.")]
        public System.Nullable<System.Decimal> interest
        {
            get
            {
                return this._interest;
            }
            set
            {
                this._interest = value;
            }
        }
        
        /// <summary>
        /// Int32 id, whereas receiptid is a string.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Muhasebe fiş ID'si. Fişin ait olduğu muhasebe fişi numarası.")]
        public System.Nullable<System.Int32> accreceiptid
        {
            get
            {
                return this._accreceiptid;
            }
            set
            {
                this._accreceiptid = value;
            }
        }
        
        /// <summary>
        /// Only a stored flag. Nothing in this class computes VAT, whatever its value.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Manuel KDV. KDV'nin manuel olarak girilip girilmediği.")]
        public System.Nullable<System.Boolean> manuelvat
        {
            get
            {
                return this._manuelvat;
            }
            set
            {
                this._manuelvat = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Stok fiyat tipi ID'si. Fişin ait olduğu stok fiyat tipi.")]
        public System.Nullable<System.Int32> stockpricetypeid
        {
            get
            {
                return this._stockpricetypeid;
            }
            set
            {
                this._stockpricetypeid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Bütçe ID'si. Fişin ait olduğu bütçe numarası.")]
        public System.Nullable<System.Int32> budgetid
        {
            get
            {
                return this._budgetid;
            }
            set
            {
                this._budgetid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Çalışan cari ID'si. Fişin ait olduğu çalışan cari numarası.")]
        public System.Nullable<System.Int32> empactid
        {
            get
            {
                return this._empactid;
            }
            set
            {
                this._empactid = value;
            }
        }
        
        /// <summary>
        /// Double, while breaktotaloutvat is Decimal.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ara toplam. Fişteki ürünlerin toplam tutarı.")]
        public System.Nullable<System.Double> breaktotal
        {
            get
            {
                return this._breaktotal;
            }
            set
            {
                this._breaktotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Bonus tutarı. Fişteki bonus toplamı.")]
        public System.Nullable<System.Double> bonus
        {
            get
            {
                return this._bonus;
            }
            set
            {
                this._bonus = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Kasa işlem toplamı. Fişteki kasa işlemlerinin toplamı.")]
        public System.Nullable<System.Double> cashtranstotal
        {
            get
            {
                return this._cashtranstotal;
            }
            set
            {
                this._cashtranstotal = value;
            }
        }
        
        /// <summary>
        /// Stored as a string, separate from transdate and deliverydate, with no ordering rule
        /// between them.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Satış tarihi. Fişteki satışın gerçekleştiği tarih.")]
        public System.String salesdate
        {
            get
            {
                return this._salesdate;
            }
            set
            {
                this._salesdate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Parti ödeme. Fişin parti ödeme olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> partypay
        {
            get
            {
                return this._partypay;
            }
            set
            {
                this._partypay = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Belge gönderildi mi. Fişin belgesinin gönderilip gönderilmediği.")]
        public System.Nullable<System.Boolean> senddoc
        {
            get
            {
                return this._senddoc;
            }
            set
            {
                this._senddoc = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Dövizli indirim toplamı. Fişteki dövizli indirim toplamı.")]
        public System.Nullable<System.Decimal> currdiscounttotal1
        {
            get
            {
                return this._currdiscounttotal1;
            }
            set
            {
                this._currdiscounttotal1 = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ödeme banka ID'si. Fişin ait olduğu ödeme banka numarası.")]
        public System.Nullable<System.Int32> paymentbankid
        {
            get
            {
                return this._paymentbankid;
            }
            set
            {
                this._paymentbankid = value;
            }
        }
        
        /// <summary>
        /// Int32, while receiptid is a string. A receiptid of "123" must be parsed to 123 before it
        /// can be compared here.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İlişkili fiş ID'si. Fişin ilişkili olduğu başka bir fiş numarası.")]
        public System.Nullable<System.Int32> receiptidrelation
        {
            get
            {
                return this._receiptidrelation;
            }
            set
            {
                this._receiptidrelation = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Tedarikçi ID'si. Fişin ait olduğu tedarikçi numarası.")]
        public System.Nullable<System.Int32> providerid
        {
            get
            {
                return this._providerid;
            }
            set
            {
                this._providerid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Cari grup kodu. Fişin ait olduğu cari grup kodu.")]
        public System.String actgroupcode
        {
            get
            {
                return this._actgroupcode;
            }
            set
            {
                this._actgroupcode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ortalama vade. Fişin ortalama vade bilgisi.")]
        public System.String dueavg
        {
            get
            {
                return this._dueavg;
            }
            set
            {
                this._dueavg = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Hariç bırakma nedeni. Fişin hariç bırakılma sebebi.")]
        public System.String excludereason
        {
            get
            {
                return this._excludereason;
            }
            set
            {
                this._excludereason = value;
            }
        }
        
        /// <summary>
        /// Nullable&lt;Decimal&gt;. Null stays distinct from 0.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("BABS toplamı. Fişteki BABS işlemlerinin toplamı.")]
        public System.Nullable<System.Decimal> babstotal
        {
            get
            {
                return this._babstotal;
            }
            set
            {
                this._babstotal = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("İhracat nedeni. Fişin ihracat nedeni bilgisi.")]
        public System.String ihracatreason
        {
            get
            {
                return this._ihracatreason;
            }
            set
            {
                this._ihracatreason = value;
            }
        }
        
        /// <summary>
        /// ykdeviceno, ykzno, yksicno and ykfisno are plain strings with no format or length check.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("YK cihaz numarası. Fişin Yazar Kasa cihaz numarası.")]
        public System.String ykdeviceno
        {
            get
            {
                return this._ykdeviceno;
            }
            set
            {
                this._ykdeviceno = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("YK Z numarası. Fişin Yazar Kasa Z numarası.")]
        public System.String ykzno
        {
            get
            {
                return this._ykzno;
            }
            set
            {
                this._ykzno = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("YK sicil numarası. Fişin Yazar Kasa sicil numarası.")]
        public System.String yksicno
        {
            get
            {
                return this._yksicno;
            }
            set
            {
                this._yksicno = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("YK fiş numarası. Fişin Yazar Kasa fiş numarası.")]
        public System.String ykfisno
        {
            get
            {
                return this._ykfisno;
            }
            set
            {
                this._ykfisno = value;
            }
        }
        
        /// <summary>
        /// A free string. No set of allowed codes is enforced.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Incoterms. Teslim şekli kodu.")]
        public System.String incoterms
        {
            get
            {
                return this._incoterms;
            }
            set
            {
                this._incoterms = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Taşıma modu. Fişin taşıma şekli.")]
        public System.Nullable<System.Int32> transportmode
        {
            get
            {
                return this._transportmode;
            }
            set
            {
                this._transportmode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Yolcu ile ihracat. Fişin yolcu ile ihracat olup olmadığını belirtir.")]
        public System.Nullable<System.Boolean> exwithpassenger
        {
            get
            {
                return this._exwithpassenger;
            }
            set
            {
                this._exwithpassenger = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Taşıma tutarı. Fişteki taşıma işleminin tutarı.")]
        public System.Nullable<System.Double> transportamount
        {
            get
            {
                return this._transportamount;
            }
            set
            {
                this._transportamount = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Sigorta tutarı. Fişteki sigorta işleminin tutarı.")]
        public System.Nullable<System.Double> insuranceamount
        {
            get
            {
                return this._insuranceamount;
            }
            set
            {
                this._insuranceamount = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Pasaport numarası. Fişin ait olduğu pasaport numarası.")]
        public System.String passportno
        {
            get
            {
                return this._passportno;
            }
            set
            {
                this._passportno = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Pasaport tarihi. Fişin ait olduğu pasaport tarihi.")]
        public System.String passportdate
        {
            get
            {
                return this._passportdate;
            }
            set
            {
                this._passportdate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Broker cari ID'si. Fişin ait olduğu broker cari numarası.")]
        public System.Nullable<System.Int32> actidbroker
        {
            get
            {
                return this._actidbroker;
            }
            set
            {
                this._actidbroker = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Uyruk bilgisi. Fişin ait olduğu kişinin uyruk bilgisi.")]
        public System.String nationalit
        {
            get
            {
                return this._nationalit;
            }
            set
            {
                this._nationalit = value;
            }
        }
        
        /// <summary>
        /// insertuserid, insertdate, edituserid and editdate are ordinary settable members. Nothing
        /// here stamps them automatically on creation or change.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ekleyen kullanıcı ID'si. Fişi ekleyen kullanıcının numarası.")]
        public System.Nullable<System.Int32> insertuserid
        {
            get
            {
                return this._insertuserid;
            }
            set
            {
                this._insertuserid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Eklenme tarihi. Fişin sisteme eklendiği tarih.")]
        public System.String insertdate
        {
            get
            {
                return this._insertdate;
            }
            set
            {
                this._insertdate = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Düzenleyen kullanıcı ID'si. Fişi düzenleyen kullanıcının numarası.")]
        public System.Nullable<System.Int32> edituserid
        {
            get
            {
                return this._edituserid;
            }
            set
            {
                this._edituserid = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Düzenlenme tarihi. Fişin düzenlendiği tarih.")]
        public System.String editdate
        {
            get
            {
                return this._editdate;
            }
            set
            {
                this._editdate = value;
            }
        }
        
        /// <summary>
        /// Non-nullable Boolean: always written on output, and false when missing from input.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Net satış mı. Fişin net satış olup olmadığını belirtir.")]
        public System.Boolean isnetsale
        {
            get
            {
                return this._isnetsale;
            }
            set
            {
                this._isnetsale = value;
            }
        }
        
        /// <summary>
        /// Non-nullable Int32 with no range check, so 0 stands for both "absent" and an explicit 0.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ödeme aracı kodu. Fişin ödeme aracı kodu.")]
        public System.Int32 paymentmeanscode
        {
            get
            {
                return this._paymentmeanscode;
            }
            set
            {
                this._paymentmeanscode = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Talimat notu. Fişe ait ödeme talimatı notu.")]
        public System.String instructionnote
        {
            get
            {
                return this._instructionnote;
            }
            set
            {
                this._instructionnote = value;
            }
        }
        
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ödeme vade tarihi. Fişin ödeme vade tarihi.")]
        public System.String paymentduedate
        {
            get
            {
                return this._paymentduedate;
            }
            set
            {
                this._paymentduedate = value;
            }
        }
        
        /// <summary>
        /// A free string. The name is used as declared by any code that binds to it.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Ödeme kanal kodu. Fişin ödeme kanal kodu.")]
        public System.String paymentcannelcode
        {
            get
            {
                return this._paymentcannelcode;
            }
            set
            {
                this._paymentcannelcode = value;
            }
        }
        
        /// <summary>
        /// IsRequired makes deserialization throw when the element is absent. EmitDefaultValue =
        /// false makes serialization throw when the list is null. An empty list is not the default
        /// value, so zero items serialize and deserialize without error.
        /// </summary>
        [DataMemberAttribute
        (EmitDefaultValue = false
        , IsRequired = true
        )]
        [System.ComponentModel.DescriptionAttribute("Sipariş kalemleri listesi. Fişe ait tüm kalemlerin detayları.")]
        public List<OrdersAllItem> OrdersItemList
        {
            // Returns the stored list itself, not a copy, so callers that add or remove items
            // change this object's lines directly.
            get
            {
                return this._ordersItemList;
            }
            // Stores the caller's list reference without copying. Later changes to that list
            // through any other reference show up here, and assigning null is accepted until
            // serialization.
            set
            {
                this._ordersItemList = value;
            }
        }
        
        /// <summary>
        /// Not required. A null Address is written as a nil element, and the setter stores the
        /// reference without copying.
        /// </summary>
        [DataMemberAttribute]
        [System.ComponentModel.DescriptionAttribute("Adres bilgisi. Fişin ait olduğu adres detayları.")]
        public CyraRia.WinSvc.Model.Address Address
        {
            get
            {
                return this._address;
            }
            set
            {
                this._address = value;
            }
        }

        // Read by AddOrdersNew (EntegrasyonLib.AddOrdersNew.cs), which writes them to the order header.
        [DataMemberAttribute] public System.Nullable<System.Int32> eirspartiid { get; set; }
        /// <summary>
        /// An auto-property whose compiler-generated backing field is null by default.
        /// InitializeDefaults does not touch it.
        /// </summary>
        [DataMemberAttribute] public System.Nullable<System.Int32> pointofusageid { get; set; }
        /// <summary>
        /// An unchecked free string. Its data member name EmployeeSpecCode keeps its
        /// capitalisation, which affects its place in alphabetical member order.
        /// </summary>
        [DataMemberAttribute] public System.String EmployeeSpecCode { get; set; }
        /// <summary>
        /// Nullable&lt;Int16&gt;, the same -32768 to 32767 limit as transtype. Null when the
        /// element is absent.
        /// </summary>
        [DataMemberAttribute] public System.Nullable<System.Int16> CollectionType { get; set; }
    }
}
