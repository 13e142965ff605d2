/*
 * Holds one delivery document as a data contract that DataContractSerializer can write and read:
 * header values, currency, tax and payment figures, delivery and export details, plus an item
 * list, a serial-number list and an address. Each value sits either in a private field behind a
 * plain get/set pass-through or in an auto-property near the end. No setter validates, converts or
 * derives anything, so totals, rates and dates reach readers exactly as the caller set them. The
 * constructor and the deserialization callback both run the empty Initialize, but only the
 * constructor gives taxoffice its empty-string default.
 */
namespace CyraRia.WinSvc
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// With DataContract on the class, only members marked DataMember go on the wire, and the
    /// backing fields are skipped. No Name or Namespace is given, so the contract name is the class
    /// name and its namespace is derived from CyraRia.WinSvc. Renaming the class or moving it to
    /// another namespace therefore changes the contract a client must match.
    /// </summary>
    [DataContract]
    public class DeliveryAll : IEvrak
    {
        /// <summary>
        /// The _taxoffice field has no initializer, so the null check passes on every construction.
        /// taxoffice therefore starts as an empty string while every other string member starts as
        /// null. DataContractSerializer does not run constructors when it builds instances. A
        /// deserialized object whose payload omits taxoffice therefore keeps taxoffice as null, not
        /// empty.
        /// </summary>
        public DeliveryAll()
        {
            if (_taxoffice == null)
            {
                _taxoffice = "";
            }

            // Initialize runs after the taxoffice default and is also called from OnDeserializing.
            // Any default added there applies on both paths. A default added only in this
            // constructor is skipped for deserialized instances, which is exactly what happens to
            // taxoffice.
            Initialize();

        }




        /// <summary>
        /// Description only attaches metadata and is not enforced. IsRequired true together with
        /// EmitDefaultValue false means that serializing with ApiKey still null makes the
        /// serializer throw, and reading a payload with no ApiKey element throws as well.
        /// StringLength(10) is not checked by the setter: an 11-character key is stored and
        /// serialized unchanged unless a caller runs DataAnnotations validation, which then reports
        /// the error message.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey
        {
            get { return this._apiKey; }
            set { this._apiKey = value; }
        }


        /// <summary>
        /// companyid is a non-nullable int. If the payload omits it, the value stays 0, and 0
        /// cannot be told apart from "not sent". The Nullable members further down can make that
        /// distinction.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int companyid
        {
            get { return this._companyid; }
            set { this._companyid = value; }
        }


        /// <summary>
        /// No Name is set on DataMember, so the element name is the property name exactly. Because
        /// XML is case-sensitive, TerminalNo must arrive with this casing; an element written as
        /// terminalno is not bound and the value stays null.
        /// </summary>
        [Description("Terminal numarası. İşlemin yapıldığı terminalin kodu.")]
        [DataMember]
        public string TerminalNo
        {
            get { return this._terminalNo; }
            set { this._terminalNo = value; }
        }


        /// <summary>
        /// eDocNoGenarete goes on the wire under exactly this name, so any rename breaks existing
        /// senders. It defaults to false when the element is absent.
        /// </summary>
        [Description("e-Belge numarasının otomatik oluşturulup oluşturulmayacağını belirtir.")]
        [DataMember]
        public bool eDocNoGenarete
        {
            get { return this._eDocNoGenarete; }
            set { this._eDocNoGenarete = value; }
        }


        /// <summary>
        /// cperiodid is a plain int, like companyid, so an omitted value reads as 0.
        /// </summary>
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]
        public int cperiodid
        {
            get { return this._cperiodid; }
            set { this._cperiodid = value; }
        }


        /// <summary>
        /// receiptid is a string, while receiptidrelation further down is Nullable&lt;int&gt;.
        /// Nothing in this class converts between the two.
        /// </summary>
        [Description("Fiş/Belge ID'si. İşleme ait benzersiz fiş numarası.")]
        [DataMember]
        public string receiptid
        {
            get { return this._receiptid; }
            set { this._receiptid = value; }
        }


        /// <summary>
        /// transtype is a Nullable&lt;short&gt;. With the default EmitDefaultValue of true, a null
        /// value is written as a nil element and stays distinguishable from 0 on the way back. The
        /// short type limits values to -32768..32767.
        /// </summary>
        [Description("İşlem tipi. Fatura, irsaliye vb. tip kodu.")]
        [DataMember]
        public Nullable<short> transtype
        {
            get { return this._transtype; }
            set { this._transtype = value; }
        }


        [Description("Fiş numarası. İşlem yapılan fişin benzersiz numarası.")]
        [DataMember]
        public string receiptno
        {
            get { return this._receiptno; }
            set { this._receiptno = value; }
        }


        /// <summary>
        /// transdate is stored as raw text, and nothing here parses it or checks its format. The
        /// same holds for every other date held as a string in this class, such as canceldate,
        /// currdate, duedate, deliverydate, insertdate and editdate.
        /// </summary>
        [Description("İşlem tarihi. Belgenin oluşturulma tarihi (yyyy-MM-dd).")]
        [DataMember]
        public string transdate
        {
            get { return this._transdate; }
            set { this._transdate = value; }
        }


        [Description("Grup kodu. Belgeye ait grup veya kategori kodu.")]
        [DataMember]
        public string groupcode
        {
            get { return this._groupcode; }
            set { this._groupcode = value; }
        }


        [Description("Özel kod 1. Belgeye ait kullanıcı tanımlı kod.")]
        [DataMember]
        public string speccode1
        {
            get { return this._speccode1; }
            set { this._speccode1 = value; }
        }


        [Description("Özel kod 2. Belgeye ait ikinci kullanıcı tanımlı kod.")]
        [DataMember]
        public string speccode2
        {
            get { return this._speccode2; }
            set { this._speccode2 = value; }
        }


        [Description("İşlem kodu. Belgeye ait işlem türü kodu.")]
        [DataMember]
        public string transcode
        {
            get { return this._transcode; }
            set { this._transcode = value; }
        }


        [Description("Çalışan ID'si. İşlemi yapan personelin numarası.")]
        [DataMember]
        public Nullable<int> employeeid
        {
            get { return this._employeeid; }
            set { this._employeeid = value; }
        }


        [Description("Belge durumu. Onaylı, iptal vb. durum kodu.")]
        [DataMember]
        public Nullable<short> status
        {
            get { return this._status; }
            set { this._status = value; }
        }


        [Description("Not ID'si. Belgeye eklenen notun numarası.")]
        [DataMember]
        public Nullable<int> noteid
        {
            get { return this._noteid; }
            set { this._noteid = value; }
        }


        [Description("İptal tarihi. Belgenin iptal edildiği tarih.")]
        [DataMember]
        public string canceldate
        {
            get { return this._canceldate; }
            set { this._canceldate = value; }
        }


        [Description("Açıklama. Belgeye ait genel açıklama metni.")]
        [DataMember]
        public string description
        {
            get { return this._description; }
            set { this._description = value; }
        }


        [Description("Belge numarası. Resmi belge numarası.")]
        [DataMember]
        public string documentno
        {
            get { return this._documentno; }
            set { this._documentno = value; }
        }


        /// <summary>
        /// total is a decimal, while currtotal below is a double. C# has no implicit conversion
        /// between double and decimal, so combining them needs an explicit cast. A double cannot
        /// hold some decimal fractions exactly; for example, 0.1 becomes the nearest binary value.
        /// </summary>
        [Description("Toplam tutar. Belgeye ait toplam tutar.")]
        [DataMember]
        public decimal total
        {
            get { return this._total; }
            set { this._total = value; }
        }


        [Description("Para birimi kodu. (Örn: TRY, USD)")]
        [DataMember]
        public string currcode
        {
            get { return this._currcode; }
            set { this._currcode = value; }
        }


        [Description("Kur tarihi. Döviz kuru geçerlilik tarihi.")]
        [DataMember]
        public string currdate
        {
            get { return this._currdate; }
            set { this._currdate = value; }
        }


        /// <summary>
        /// currexc and currtotal are doubles, but currtotaltrans in the parallel trans group is a
        /// decimal. The two groups are not linked: changing currexc does not recompute currtotal or
        /// anything else.
        /// </summary>
        [Description("Döviz kuru. Belgeye ait döviz kuru.")]
        [DataMember]
        public double currexc
        {
            get { return this._currexc; }
            set { this._currexc = value; }
        }


        [Description("Dövizli toplam tutar. Belgeye ait döviz cinsinden toplam.")]
        [DataMember]
        public double currtotal
        {
            get { return this._currtotal; }
            set { this._currtotal = value; }
        }


        [Description("İşlem para birimi kodu.")]
        [DataMember]
        public string currcodetrans
        {
            get { return this._currcodetrans; }
            set { this._currcodetrans = value; }
        }


        [Description("İşlem kur tarihi.")]
        [DataMember]
        public string currdatetrans
        {
            get { return this._currdatetrans; }
            set { this._currdatetrans = value; }
        }


        [Description("İşlem döviz kuru.")]
        [DataMember]
        public double currexctrans
        {
            get { return this._currexctrans; }
            set { this._currexctrans = value; }
        }


        /// <summary>
        /// currtotaltrans is the only decimal in its group; currexctrans beside it is a double.
        /// Multiplying the two requires a cast on one side.
        /// </summary>
        [Description("İşlem dövizli toplam tutar.")]
        [DataMember]
        public decimal currtotaltrans
        {
            get { return this._currtotaltrans; }
            set { this._currtotaltrans = value; }
        }


        /// <summary>
        /// taxoffice is the only member given a non-null value at construction, an empty string set
        /// by the constructor. Deserialized instances get that default only if the payload carries
        /// it.
        /// </summary>
        [Description("Vergi dairesi. Belgeye ait vergi dairesi adı.")]
        [DataMember]
        public string taxoffice
        {
            get { return this._taxoffice; }
            set { this._taxoffice = value; }
        }


        [Description("Vergi numarası. Belgeye ait vergi kimlik numarası.")]
        [DataMember]
        public string taxno
        {
            get { return this._taxno; }
            set { this._taxno = value; }
        }


        [Description("Vergi ili. Vergi dairesinin bulunduğu şehir.")]
        [DataMember]
        public string taxcity
        {
            get { return this._taxcity; }
            set { this._taxcity = value; }
        }


        [Description("Vade tarihi. Ödeme vadesi.")]
        [DataMember]
        public string duedate
        {
            get { return this._duedate; }
            set { this._duedate = value; }
        }


        /// <summary>
        /// dueday is a Nullable&lt;short&gt;, so a day count above 32767 cannot be stored. It is
        /// not derived from duedate or dueopsdate, and the three values are kept independently.
        /// </summary>
        [Description("Vade günü. Vade süresi (gün cinsinden).")]
        [DataMember]
        public Nullable<short> dueday
        {
            get { return this._dueday; }
            set { this._dueday = value; }
        }


        [Description("Vade operasyon tarihi.")]
        [DataMember]
        public string dueopsdate
        {
            get { return this._dueopsdate; }
            set { this._dueopsdate = value; }
        }


        [Description("Kategori ID'si. Belgeye ait kategori numarası.")]
        [DataMember]
        public Nullable<short> categoryid
        {
            get { return this._categoryid; }
            set { this._categoryid = value; }
        }


        [Description("Ödeme tipi. Nakit, kredi kartı vb. kodu.")]
        [DataMember]
        public Nullable<short> paymenttype
        {
            get { return this._paymenttype; }
            set { this._paymenttype = value; }
        }


        [Description("İhracat girişi. Belgenin ihracat işlemi olup olmadığını belirtir.")]
        [DataMember]
        public bool exportentry
        {
            get { return this._exportentry; }
            set { this._exportentry = value; }
        }


        [Description("Serbest fatura. Belgenin serbest fatura olup olmadığını belirtir.")]
        [DataMember]
        public bool isfreeinvoice
        {
            get { return this._isfreeinvoice; }
            set { this._isfreeinvoice = value; }
        }


        /// <summary>
        /// The discount members come in double/decimal pairs: discounttotal1 is a double and
        /// discount1 is a decimal, and the same applies to the 2 variants. Setting one does not
        /// update the other, nor discountsum.
        /// </summary>
        [Description("1. indirim toplamı. Belgeye ait birinci indirim tutarı.")]
        [DataMember]
        public double discounttotal1
        {
            get { return this._discounttotal1; }
            set { this._discounttotal1 = value; }
        }


        [Description("1. indirim oranı/tutarı.")]
        [DataMember]
        public decimal discount1
        {
            get { return this._discount1; }
            set { this._discount1 = value; }
        }


        [Description("2. indirim toplamı. Belgeye ait ikinci indirim tutarı.")]
        [DataMember]
        public double discounttotal2
        {
            get { return this._discounttotal2; }
            set { this._discounttotal2 = value; }
        }


        [Description("2. indirim oranı/tutarı.")]
        [DataMember]
        public decimal discount2
        {
            get { return this._discount2; }
            set { this._discount2 = value; }
        }


        /// <summary>
        /// None of the sums below are computed from DeliveryItemList. If two items of 50 each are
        /// added, productsum keeps whatever value was last assigned until a caller sets it to 100
        /// itself. The same holds for discountsum, the outvat figures and vatsum.
        /// </summary>
        [Description("Ürün toplamı. Belgedeki ürünlerin toplam tutarı.")]
        [DataMember]
        public decimal productsum
        {
            get { return this._productsum; }
            set { this._productsum = value; }
        }


        [Description("Toplam indirim tutarı.")]
        [DataMember]
        public decimal discountsum
        {
            get { return this._discountsum; }
            set { this._discountsum = value; }
        }


        [Description("KDV hariç ürün toplamı.")]
        [DataMember]
        public decimal productsumoutvat
        {
            get { return this._productsumoutvat; }
            set { this._productsumoutvat = value; }
        }


        [Description("KDV hariç indirim toplamı.")]
        [DataMember]
        public decimal discountsumoutvat
        {
            get { return this._discountsumoutvat; }
            set { this._discountsumoutvat = value; }
        }


        [Description("KDV hariç ara toplam.")]
        [DataMember]
        public decimal breaktotaloutvat
        {
            get { return this._breaktotaloutvat; }
            set { this._breaktotaloutvat = value; }
        }


        [Description("Toplam KDV tutarı.")]
        [DataMember]
        public decimal vatsum
        {
            get { return this._vatsum; }
            set { this._vatsum = value; }
        }


        /// <summary>
        /// taxprivatesum is a Nullable&lt;decimal&gt;, kept apart from the auto-property
        /// taxprivatetotal, which is a double. Setting one leaves the other unchanged.
        /// </summary>
        [Description("Özel vergi toplamı.")]
        [DataMember]
        public Nullable<decimal> taxprivatesum
        {
            get { return this._taxprivatesum; }
            set { this._taxprivatesum = value; }
        }


        [Description("Alınan vergi toplamı.")]
        [DataMember]
        public decimal takeuptaxsum
        {
            get { return this._takeuptaxsum; }
            set { this._takeuptaxsum = value; }
        }


        /// <summary>
        /// acccheck is a plain bool, so an omitted element reads as false.
        /// </summary>
        [Description("Muhasebe kontrolü. Belgenin muhasebe Yevmiye kaydının yapılıp yapılmadığı.")]
        [DataMember]
        public bool acccheck
        {
            get { return this._acccheck; }
            set { this._acccheck = value; }
        }


        [Description("Maliyet fiyatı. Belgeye ait toplam maliyet.")]
        [DataMember]
        public double costprice
        {
            get { return this._costprice; }
            set { this._costprice = value; }
        }


        [Description("KDV vade tarihi.")]
        [DataMember]
        public string duedatevat
        {
            get { return this._duedatevat; }
            set { this._duedatevat = value; }
        }


        [Description("Dönüşüm toplamı. Döviz veya birim dönüşüm tutarı.")]
        [DataMember]
        public decimal rotatetotal
        {
            get { return this._rotatetotal; }
            set { this._rotatetotal = value; }
        }


        /// <summary>
        /// takeupmult and takeupdiv are stored without any arithmetic here, so a takeupdiv of 0 is
        /// accepted. Any code that divides a decimal by it throws DivideByZeroException.
        /// </summary>
        [Description("Vergi çarpanı.")]
        [DataMember]
        public decimal takeupmult
        {
            get { return this._takeupmult; }
            set { this._takeupmult = value; }
        }


        [Description("Vergi böleni.")]
        [DataMember]
        public decimal takeupdiv
        {
            get { return this._takeupdiv; }
            set { this._takeupdiv = value; }
        }


        /// <summary>
        /// stopajrate and stopaj are independent. A rate of 20 with stopaj left at 0 stays that
        /// way, because nothing multiplies one into the other.
        /// </summary>
        [Description("Stopaj oranı.")]
        [DataMember]
        public decimal stopajrate
        {
            get { return this._stopajrate; }
            set { this._stopajrate = value; }
        }


        [Description("Stopaj tutarı.")]
        [DataMember]
        public decimal stopaj
        {
            get { return this._stopaj; }
            set { this._stopaj = value; }
        }


        /// <summary>
        /// The three DefDrv members are plain strings with no length or format checks.
        /// </summary>
        [Description("Varsayılan şoför adı. Teslimat için varsayılan şoför ismi.")]
        [DataMember]
        public string DefDrvName
        {
            get { return this._defDrvName; }
            set { this._defDrvName = value; }
        }


        [Description("Varsayılan şoför soyadı.")]
        [DataMember]
        public string DefDrvSurName
        {
            get { return this._defDrvSurName; }
            set { this._defDrvSurName = value; }
        }


        /// <summary>
        /// DefDrvTCNO is a string, so leading zeros survive a round trip that an integer type would
        /// drop.
        /// </summary>
        [Description("Varsayılan şoför TC kimlik numarası.")]
        [DataMember]
        public string DefDrvTCNO
        {
            get { return this._defDrvTCNO; }
            set { this._defDrvTCNO = value; }
        }


        [Description("Kasa ID'si. Belgeye ait kasa numarası.")]
        [DataMember]
        public Nullable<int> cashid
        {
            get { return this._cashid; }
            set { this._cashid = value; }
        }


        /// <summary>
        /// depotid is a non-nullable int, unlike cashid, actid and bankid around it. An omitted
        /// depot reads as 0 instead of null.
        /// </summary>
        [Description("Depo ID'si. Belgeye ait depo numarası.")]
        [DataMember]
        public int depotid
        {
            get { return this._depotid; }
            set { this._depotid = value; }
        }


        [Description("Cari ID. Belgeye ait cari hesap numarası.")]
        [DataMember]
        public Nullable<int> actid
        {
            get { return this._actid; }
            set { this._actid = value; }
        }


        [Description("Banka ID'si. Belgeye ait banka numarası.")]
        [DataMember]
        public Nullable<int> bankid
        {
            get { return this._bankid; }
            set { this._bankid = value; }
        }


        /// <summary>
        /// banktotal is a decimal. It is not summed from anything here; it is stored exactly as
        /// set.
        /// </summary>
        [Description("Banka toplamı. Belgeye ait banka işlemleri toplamı.")]
        [DataMember]
        public decimal banktotal
        {
            get { return this._banktotal; }
            set { this._banktotal = value; }
        }


        /// <summary>
        /// partcount and glbpaymentid are Nullable&lt;short&gt;, so each is limited to the short
        /// range and may be null.
        /// </summary>
        [Description("Parça sayısı. Belgeye ait toplam parça adedi.")]
        [DataMember]
        public Nullable<short> partcount
        {
            get { return this._partcount; }
            set { this._partcount = value; }
        }


        [Description("Global ödeme ID'si.")]
        [DataMember]
        public Nullable<short> glbpaymentid
        {
            get { return this._glbpaymentid; }
            set { this._glbpaymentid = value; }
        }


        [Description("Ad 1. Belgeye ait birinci isim alanı.")]
        [DataMember]
        public string name1
        {
            get { return this._name1; }
            set { this._name1 = value; }
        }


        [Description("Ad 2. Belgeye ait ikinci isim alanı.")]
        [DataMember]
        public string name2
        {
            get { return this._name2; }
            set { this._name2 = value; }
        }


        [Description("Adres ID'si. Belgeye ait adres numarası.")]
        [DataMember]
        public Nullable<int> addressid
        {
            get { return this._addressid; }
            set { this._addressid = value; }
        }


        /// <summary>
        /// deliverydate and the other delivery members are independent of name1, name2 and
        /// addressid. No fallback copies one group into the other.
        /// </summary>
        [Description("Teslimat tarihi. Belgenin teslimat tarihi.")]
        [DataMember]
        public string deliverydate
        {
            get { return this._deliverydate; }
            set { this._deliverydate = value; }
        }


        [Description("Teslimat cari ID'si. Teslimatı yapan cari hesap numarası.")]
        [DataMember]
        public Nullable<int> deliveryactid
        {
            get { return this._deliveryactid; }
            set { this._deliveryactid = value; }
        }


        [Description("Teslimat adı. Teslimatı yapan kişinin adı.")]
        [DataMember]
        public string deliveryname
        {
            get { return this._deliveryname; }
            set { this._deliveryname = value; }
        }


        [Description("Teslimat adı 2. Teslimatı yapan kişinin ikinci adı.")]
        [DataMember]
        public string deliveryname2
        {
            get { return this._deliveryname2; }
            set { this._deliveryname2 = value; }
        }


        [Description("Teslimat adres ID'si. Teslimat adresinin numarası.")]
        [DataMember]
        public Nullable<int> deliveryaddressid
        {
            get { return this._deliveryaddressid; }
            set { this._deliveryaddressid = value; }
        }


        [Description("Açıklama 1. Belgeye ait ek açıklama alanı.")]
        [DataMember]
        public string description1
        {
            get { return this._description1; }
            set { this._description1 = value; }
        }


        [Description("Açıklama 2. Belgeye ait ikinci ek açıklama alanı.")]
        [DataMember]
        public string description2
        {
            get { return this._description2; }
            set { this._description2 = value; }
        }


        [Description("Proje ID'si. Belgeye ait proje numarası.")]
        [DataMember]
        public Nullable<int> projectid
        {
            get { return this._projectid; }
            set { this._projectid = value; }
        }


        [Description("Muhasebe masraf merkezi ID'si.")]
        [DataMember]
        public Nullable<int> acccostcenterid
        {
            get { return this._acccostcenterid; }
            set { this._acccostcenterid = value; }
        }


        /// <summary>
        /// currtranstype is a bool despite its name, so it can only be true or false and defaults
        /// to false.
        /// </summary>
        [Description("Döviz işlem tipi. Dövizli işlem olup olmadığını belirtir.")]
        [DataMember]
        public bool currtranstype
        {
            get { return this._currtranstype; }
            set { this._currtranstype = value; }
        }


        /// <summary>
        /// receipttype is a non-nullable int, so an omitted value reads as 0.
        /// </summary>
        [Description("Fiş tipi. Belgeye ait fiş türü kodu.")]
        [DataMember]
        public int receipttype
        {
            get { return this._receipttype; }
            set { this._receipttype = value; }
        }


        [Description("Sıra ID'si. Belgeye ait sıra numarası.")]
        [DataMember]
        public Nullable<int> sid
        {
            get { return this._sid; }
            set { this._sid = value; }
        }


        [Description("Stok paket ID'si. Belgeye ait stok paket numarası.")]
        [DataMember]
        public Nullable<int> stockpackageid
        {
            get { return this._stockpackageid; }
            set { this._stockpackageid = value; }
        }


        [Description("Satış fişi. Belgenin satış fişi olup olmadığını belirtir.")]
        [DataMember]
        public bool salesreceipt
        {
            get { return this._salesreceipt; }
            set { this._salesreceipt = value; }
        }


        [Description("Kasa-kasa ID'si. Belgeye ait kasa işlemi numarası.")]
        [DataMember]
        public Nullable<int> cashcashid
        {
            get { return this._cashcashid; }
            set { this._cashcashid = value; }
        }


        /// <summary>
        /// The cash currency group mixes types: cashcurrexc and cashcurrtotal are doubles, while
        /// cashtotal and cashreturntotal are decimals. Moving values between them needs casts.
        /// </summary>
        [Description("Kasa döviz kuru.")]
        [DataMember]
        public double cashcurrexc
        {
            get { return this._cashcurrexc; }
            set { this._cashcurrexc = value; }
        }


        [Description("Kasa döviz tarihi.")]
        [DataMember]
        public string cashcurrdate
        {
            get { return this._cashcurrdate; }
            set { this._cashcurrdate = value; }
        }


        [Description("Kasa döviz kodu.")]
        [DataMember]
        public string cashcurrcode
        {
            get { return this._cashcurrcode; }
            set { this._cashcurrcode = value; }
        }


        [Description("Kasa dövizli toplam tutar.")]
        [DataMember]
        public double cashcurrtotal
        {
            get { return this._cashcurrtotal; }
            set { this._cashcurrtotal = value; }
        }


        [Description("Kasa toplamı. Belgeye ait kasa işlemleri toplamı.")]
        [DataMember]
        public decimal cashtotal
        {
            get { return this._cashtotal; }
            set { this._cashtotal = value; }
        }


        [Description("Kasa iade toplamı. Belgeye ait kasa iade tutarı.")]
        [DataMember]
        public decimal cashreturntotal
        {
            get { return this._cashreturntotal; }
            set { this._cashreturntotal = value; }
        }


        /// <summary>
        /// returntotalcurr is only a stored flag. It does not switch which of cashreturntotal or
        /// cashreturncurrtotal is serialized, since both are always written.
        /// </summary>
        [Description("İade toplamı dövizli mi.")]
        [DataMember]
        public bool returntotalcurr
        {
            get { return this._returntotalcurr; }
            set { this._returntotalcurr = value; }
        }


        [Description("Kasa iade dövizli toplam tutar.")]
        [DataMember]
        public double cashreturncurrtotal
        {
            get { return this._cashreturncurrtotal; }
            set { this._cashreturncurrtotal = value; }
        }


        /// <summary>
        /// shipping and currshipping are doubles and are not tied to currcodeshipping or to any
        /// exchange rate here.
        /// </summary>
        [Description("Nakliye tutarı. Belgeye ait nakliye bedeli.")]
        [DataMember]
        public double shipping
        {
            get { return this._shipping; }
            set { this._shipping = value; }
        }


        [Description("Nakliye para birimi kodu.")]
        [DataMember]
        public string currcodeshipping
        {
            get { return this._currcodeshipping; }
            set { this._currcodeshipping = value; }
        }


        [Description("Nakliye dövizli tutar.")]
        [DataMember]
        public double currshipping
        {
            get { return this._currshipping; }
            set { this._currshipping = value; }
        }


        /// <summary>
        /// interest is a decimal, while breaktotal, bonus and cashtranstotal below it are doubles.
        /// </summary>
        [Description("Faiz tutarı. Belgeye ait faiz bedeli.")]
        [DataMember]
        public decimal interest
        {
            get { return this._interest; }
            set { this._interest = value; }
        }


        [Description("Muhasebe fiş ID'si. Belgeye ait muhasebe fiş numarası.")]
        [DataMember]
        public Nullable<int> accreceiptid
        {
            get { return this._accreceiptid; }
            set { this._accreceiptid = value; }
        }


        [Description("Manuel KDV. KDV'nin manuel girilip girilmediği.")]
        [DataMember]
        public bool manuelvat
        {
            get { return this._manuelvat; }
            set { this._manuelvat = value; }
        }


        [Description("Stok fiyat tipi ID'si.")]
        [DataMember]
        public Nullable<int> stockpricetypeid
        {
            get { return this._stockpricetypeid; }
            set { this._stockpricetypeid = value; }
        }


        [Description("Bütçe ID'si. Belgeye ait bütçe numarası.")]
        [DataMember]
        public Nullable<int> budgetid
        {
            get { return this._budgetid; }
            set { this._budgetid = value; }
        }


        [Description("Çalışan cari ID'si.")]
        [DataMember]
        public Nullable<int> empactid
        {
            get { return this._empactid; }
            set { this._empactid = value; }
        }


        /// <summary>
        /// breaktotal is a double, while breaktotaloutvat above is a decimal. Neither is computed
        /// from the other.
        /// </summary>
        [Description("Ara toplam. Belgeye ait ara toplam tutarı.")]
        [DataMember]
        public double breaktotal
        {
            get { return this._breaktotal; }
            set { this._breaktotal = value; }
        }


        [Description("Bonus tutarı. Belgeye ait bonus bedeli.")]
        [DataMember]
        public double bonus
        {
            get { return this._bonus; }
            set { this._bonus = value; }
        }


        [Description("Kasa işlem toplamı. Belgeye ait kasa işlemleri toplamı.")]
        [DataMember]
        public double cashtranstotal
        {
            get { return this._cashtranstotal; }
            set { this._cashtranstotal = value; }
        }


        [Description("Satış tarihi. Belgeye ait satış tarihi.")]
        [DataMember]
        public string salesdate
        {
            get { return this._salesdate; }
            set { this._salesdate = value; }
        }


        [Description("Parti ödeme. Belgenin parti ödeme olup olmadığını belirtir.")]
        [DataMember]
        public bool partypay
        {
            get { return this._partypay; }
            set { this._partypay = value; }
        }


        [Description("Belge gönderimi. Belgenin gönderilip gönderilmediği.")]
        [DataMember]
        public bool senddoc
        {
            get { return this._senddoc; }
            set { this._senddoc = value; }
        }


        [Description("Dövizli 1. indirim toplamı.")]
        [DataMember]
        public decimal currdiscounttotal1
        {
            get { return this._currdiscounttotal1; }
            set { this._currdiscounttotal1 = value; }
        }


        [Description("Ödeme banka ID'si.")]
        [DataMember]
        public Nullable<int> paymentbankid
        {
            get { return this._paymentbankid; }
            set { this._paymentbankid = value; }
        }


        /// <summary>
        /// receiptidrelation is a Nullable&lt;int&gt;, while receiptid is a string. Relating the
        /// two needs a conversion outside this class.
        /// </summary>
        [Description("İlişkili fiş ID'si. Belgeye ait ilişkili fiş numarası.")]
        [DataMember]
        public Nullable<int> receiptidrelation
        {
            get { return this._receiptidrelation; }
            set { this._receiptidrelation = value; }
        }


        [Description("Tedarikçi ID'si. Belgeye ait tedarikçi numarası.")]
        [DataMember]
        public Nullable<int> providerid
        {
            get { return this._providerid; }
            set { this._providerid = value; }
        }


        [Description("Cari grup kodu. Belgeye ait cari grup kodu.")]
        [DataMember]
        public string actgroupcode
        {
            get { return this._actgroupcode; }
            set { this._actgroupcode = value; }
        }


        [Description("Ortalama vade. Belgeye ait ortalama vade bilgisi.")]
        [DataMember]
        public string dueavg
        {
            get { return this._dueavg; }
            set { this._dueavg = value; }
        }


        [Description("Hariç tutma nedeni. Belgenin hariç tutulma sebebi.")]
        [DataMember]
        public string excludereason
        {
            get { return this._excludereason; }
            set { this._excludereason = value; }
        }


        /// <summary>
        /// babstotal is a decimal stored as given, with no relation to total or productsum
        /// enforced.
        /// </summary>
        [Description("BABS toplamı. Belgeye ait BABS tutarı.")]
        [DataMember]
        public decimal babstotal
        {
            get { return this._babstotal; }
            set { this._babstotal = value; }
        }


        [Description("İhracat nedeni. Belgenin ihracat sebebi.")]
        [DataMember]
        public string ihracatreason
        {
            get { return this._ihracatreason; }
            set { this._ihracatreason = value; }
        }


        /// <summary>
        /// The four yk members are plain strings with no length or format limits in this class.
        /// </summary>
        [Description("YK cihaz numarası. Yazar kasa cihaz numarası.")]
        [DataMember]
        public string ykdeviceno
        {
            get { return this._ykdeviceno; }
            set { this._ykdeviceno = value; }
        }


        [Description("YK Z numarası. Yazar kasa Z rapor numarası.")]
        [DataMember]
        public string ykzno
        {
            get { return this._ykzno; }
            set { this._ykzno = value; }
        }


        [Description("YK sicil numarası. Yazar kasa sicil numarası.")]
        [DataMember]
        public string yksicno
        {
            get { return this._yksicno; }
            set { this._yksicno = value; }
        }


        [Description("YK fiş numarası. Yazar kasa fiş numarası.")]
        [DataMember]
        public string ykfisno
        {
            get { return this._ykfisno; }
            set { this._ykfisno = value; }
        }


        /// <summary>
        /// incoterms is free text, while transportmode is a Nullable&lt;int&gt;. Neither is checked
        /// against any list of values here.
        /// </summary>
        [Description("Incoterms. Teslim şekli kodu.")]
        [DataMember]
        public string incoterms
        {
            get { return this._incoterms; }
            set { this._incoterms = value; }
        }


        [Description("Taşıma modu. Belgeye ait taşıma şekli kodu.")]
        [DataMember]
        public Nullable<int> transportmode
        {
            get { return this._transportmode; }
            set { this._transportmode = value; }
        }


        [Description("Yolcu ile ihracat. Belgenin yolcu ile ihracat olup olmadığını belirtir.")]
        [DataMember]
        public bool exwithpassenger
        {
            get { return this._exwithpassenger; }
            set { this._exwithpassenger = value; }
        }


        /// <summary>
        /// transportamount and insuranceamount are doubles and are not added into total or any
        /// other sum.
        /// </summary>
        [Description("Taşıma tutarı. Belgeye ait taşıma bedeli.")]
        [DataMember]
        public double transportamount
        {
            get { return this._transportamount; }
            set { this._transportamount = value; }
        }


        [Description("Sigorta tutarı. Belgeye ait sigorta bedeli.")]
        [DataMember]
        public double insuranceamount
        {
            get { return this._insuranceamount; }
            set { this._insuranceamount = value; }
        }


        [Description("Pasaport numarası. Teslimat için yolcu pasaport numarası.")]
        [DataMember]
        public string passportno
        {
            get { return this._passportno; }
            set { this._passportno = value; }
        }


        [Description("Pasaport tarihi.")]
        [DataMember]
        public string passportdate
        {
            get { return this._passportdate; }
            set { this._passportdate = value; }
        }


        [Description("Broker cari ID'si. Belgeye ait broker numarası.")]
        [DataMember]
        public Nullable<int> actidbroker
        {
            get { return this._actidbroker; }
            set { this._actidbroker = value; }
        }


        [Description("Uyruk bilgisi. Teslimat yapan kişinin uyruk bilgisi.")]
        [DataMember]
        public string nationalit
        {
            get { return this._nationalit; }
            set { this._nationalit = value; }
        }


        /// <summary>
        /// The insert and edit members are stored exactly as sent. Nothing here stamps a user id or
        /// the current time on construction or on change.
        /// </summary>
        [Description("Ekleyen kullanıcı ID'si. Belgeyi ekleyen kullanıcının numarası.")]
        [DataMember]
        public Nullable<int> insertuserid
        {
            get { return this._insertuserid; }
            set { this._insertuserid = value; }
        }


        [Description("Eklenme tarihi. Belgenin sisteme eklenme tarihi.")]
        [DataMember]
        public string insertdate
        {
            get { return this._insertdate; }
            set { this._insertdate = value; }
        }


        [Description("Düzenleyen kullanıcı ID'si. Belgeyi düzenleyen kullanıcının numarası.")]
        [DataMember]
        public Nullable<int> edituserid
        {
            get { return this._edituserid; }
            set { this._edituserid = value; }
        }


        [Description("Düzenlenme tarihi. Belgenin son düzenlenme tarihi.")]
        [DataMember]
        public string editdate
        {
            get { return this._editdate; }
            set { this._editdate = value; }
        }


        [Description("Net satış. Belgenin net satış olup olmadığını belirtir.")]
        [DataMember]
        public bool isnetsale
        {
            get { return this._isnetsale; }
            set { this._isnetsale = value; }
        }


        /// <summary>
        /// paymentmeanscode is a non-nullable int, so an omitted value reads as 0.
        /// </summary>
        [Description("Ödeme aracı kodu. Belgeye ait ödeme aracı kodu.")]
        [DataMember]
        public int paymentmeanscode
        {
            get { return this._paymentmeanscode; }
            set { this._paymentmeanscode = value; }
        }


        [Description("Talimat notu. Belgeye ait ödeme talimatı notu.")]
        [DataMember]
        public string instructionnote
        {
            get { return this._instructionnote; }
            set { this._instructionnote = value; }
        }


        [Description("Ödeme vade tarihi.")]
        [DataMember]
        public string paymentduedate
        {
            get { return this._paymentduedate; }
            set { this._paymentduedate = value; }
        }


        /// <summary>
        /// The element name is paymentcannelcode exactly, so a sender must use this spelling for
        /// the value to bind.
        /// </summary>
        [Description("Ödeme kanal kodu.")]
        [DataMember]
        public string paymentcannelcode
        {
            get { return this._paymentcannelcode; }
            set { this._paymentcannelcode = value; }
        }


        /// <summary>
        /// DeliveryItemList has the same required/no-default pairing as ApiKey. A null list makes
        /// serialization throw, and a payload without the element fails to deserialize. An empty
        /// list is not the default value, so it passes. The constructor does not create a list, so
        /// a new instance must be given one before it is serialized. The getter returns the stored
        /// list itself, so items a caller adds appear in this object.
        /// </summary>
        [Description("Teslimat kalemleri listesi. Belgeye ait tüm teslimat kalemleri.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<DeliveryAllItem> DeliveryItemList
        {
            get { return this._deliveryItemList; }
            set { this._deliveryItemList = value; }
        }


        /// <summary>
        /// seriList is optional: a null list is written as a nil element, and no list is created by
        /// default.
        /// </summary>
        [Description("Seri numara listesi. Belgeye ait ürünlerin seri numaraları.")]
        [DataMember]
        public List<SeriesList> seriList
        {
            get { return this._seriList; }
            set { this._seriList = value; }
        }


        /// <summary>
        /// Address is optional and may be null. The property shares its name with its type, which
        /// is why the type is written fully qualified.
        /// </summary>
        [Description("Adres bilgisi. Belgeye ait adres detayları.")]
        [DataMember]
        public CyraRia.WinSvc.Model.Address Address
        {
            get { return this._address; }
            set { this._address = value; }
        }


        /// <summary>
        /// edesguid is a plain string, and nothing checks that it holds a well-formed GUID.
        /// </summary>
        [Description("e-Des entegrasyon GUID değeri. Belgeye ait e-Des sistemindeki benzersiz kimlik.")]
        [DataMember]
        public string edesguid
        {
            get { return this._edesguid; }
            set { this._edesguid = value; }
        }


        [Description("e-Des entegrasyon durumu. Belgenin e-Des sistemindeki işlem durumu.")]
        [DataMember]
        public string edesstatus
        {
            get { return this._edesstatus; }
            set { this._edesstatus = value; }
        }

        /// <summary>
        /// The serializer calls this method on an instance whose constructor never ran, before any
        /// member is read. The private void signature with a StreamingContext parameter is required
        /// for the method to be picked up as a callback. It calls Initialize but does not repeat
        /// the taxoffice default.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        /// <summary>
        /// Initialize is empty. Any default placed here is set before payload values are read on
        /// deserialization, so a value in the payload still overrides it.
        /// </summary>
        private void Initialize()
        {
        }


        /// <summary>
        /// The backing fields have no DataMember attribute, so the serializer works through the
        /// properties. Field names are not part of the wire contract and can change without
        /// affecting senders.
        /// </summary>
        string _edesstatus;


        string _edesguid;


        CyraRia.WinSvc.Model.Address _address;


        List<SeriesList> _seriList;


        /// <summary>
        /// _deliveryItemList has no initializer and stays null until a list is assigned, which
        /// DeliveryItemList requires before serialization.
        /// </summary>
        List<DeliveryAllItem> _deliveryItemList;


        string _paymentcannelcode;


        string _paymentduedate;


        string _instructionnote;


        int _paymentmeanscode;


        bool _isnetsale;


        string _editdate;


        Nullable<int> _edituserid;


        string _insertdate;


        Nullable<int> _insertuserid;


        string _nationalit;


        Nullable<int> _actidbroker;


        string _passportdate;


        string _passportno;


        double _insuranceamount;


        double _transportamount;


        bool _exwithpassenger;


        Nullable<int> _transportmode;


        string _incoterms;


        string _ykfisno;


        string _yksicno;


        string _ykzno;


        string _ykdeviceno;


        string _ihracatreason;


        decimal _babstotal;


        string _excludereason;


        string _dueavg;


        string _actgroupcode;


        Nullable<int> _providerid;


        Nullable<int> _receiptidrelation;


        Nullable<int> _paymentbankid;


        decimal _currdiscounttotal1;


        bool _senddoc;


        bool _partypay;


        string _salesdate;


        double _cashtranstotal;


        double _bonus;


        double _breaktotal;


        Nullable<int> _empactid;


        Nullable<int> _budgetid;


        Nullable<int> _stockpricetypeid;


        bool _manuelvat;


        Nullable<int> _accreceiptid;


        decimal _interest;


        string _currcodeshipping;


        double _currshipping;


        double _shipping;


        bool _returntotalcurr;


        double _cashreturncurrtotal;


        decimal _cashreturntotal;


        decimal _cashtotal;


        string _cashcurrcode;


        double _cashcurrtotal;


        string _cashcurrdate;


        double _cashcurrexc;


        Nullable<int> _cashcashid;


        bool _salesreceipt;


        Nullable<int> _stockpackageid;


        Nullable<int> _sid;


        int _receipttype;


        bool _currtranstype;


        Nullable<int> _acccostcenterid;


        Nullable<int> _projectid;


        string _description2;


        string _description1;


        Nullable<int> _deliveryaddressid;


        string _deliveryname2;


        string _deliveryname;


        Nullable<int> _deliveryactid;


        string _deliverydate;


        Nullable<int> _addressid;


        string _name2;


        string _name1;


        Nullable<short> _glbpaymentid;


        Nullable<short> _partcount;


        decimal _banktotal;


        Nullable<int> _bankid;


        Nullable<int> _actid;


        int _depotid;


        Nullable<int> _cashid;


        string _defDrvTCNO;


        string _defDrvSurName;


        string _defDrvName;


        decimal _stopaj;


        decimal _stopajrate;


        decimal _takeupdiv;


        decimal _takeupmult;


        decimal _rotatetotal;


        string _duedatevat;


        double _costprice;


        bool _acccheck;


        decimal _takeuptaxsum;


        Nullable<decimal> _taxprivatesum;


        decimal _vatsum;


        decimal _breaktotaloutvat;


        decimal _discountsumoutvat;


        decimal _productsumoutvat;


        decimal _discountsum;


        decimal _productsum;


        decimal _discount2;


        double _discounttotal2;


        decimal _discount1;


        double _discounttotal1;


        bool _isfreeinvoice;


        bool _exportentry;


        Nullable<short> _paymenttype;


        Nullable<short> _categoryid;


        string _dueopsdate;


        Nullable<short> _dueday;


        string _duedate;


        string _taxcity;


        string _taxno;


        /// <summary>
        /// _taxoffice is the only backing field the constructor writes.
        /// </summary>
        string _taxoffice;


        decimal _currtotaltrans;


        double _currexctrans;


        string _currdatetrans;


        string _currcodetrans;


        double _currtotal;


        double _currexc;


        string _currdate;


        string _currcode;


        decimal _total;


        string _documentno;


        string _description;


        string _canceldate;


        Nullable<int> _noteid;


        Nullable<short> _status;


        Nullable<int> _employeeid;


        string _transcode;


        string _speccode2;


        string _speccode1;


        string _groupcode;


        string _transdate;


        string _receiptno;


        Nullable<short> _transtype;


        string _receiptid;


        int _cperiodid;


        bool _eDocNoGenarete;


        string _terminalNo;


        int _companyid;


        /// <summary>
        /// _apiKey starts null, and ApiKey must be set before the object can be serialized.
        /// </summary>
        string _apiKey;

        // Read by EntegrasyonLib.AddDeliveryNew.
        [DataMember] public bool autonumber { get; set; }
        /// <summary>
        /// The serializer orders members alphabetically by name, not by declaration. These
        /// auto-properties therefore do not appear last on the wire just because they are declared
        /// last. Their defaults follow the types: null for strings and 0 for the numbers.
        /// </summary>
        [DataMember] public string receiptserie { get; set; }
        [DataMember] public string branchdescription { get; set; }
        [DataMember] public string reftransnote { get; set; }
        [DataMember] public string reftransancillarycostnote { get; set; }
        [DataMember] public string planningnote { get; set; }
        [DataMember] public string sdispatchtype { get; set; }
        [DataMember] public string partyzoneid { get; set; }
        [DataMember] public string spaymenttype { get; set; }
        /// <summary>
        /// taxprivatetotal is a double held separately from taxprivatesum, and no code keeps the
        /// two in step.
        /// </summary>
        [DataMember] public double taxprivatetotal { get; set; }
        [DataMember] public int sscreditedactid { get; set; }
        [DataMember] public int packagetypeid { get; set; }
        /// <summary>
        /// The three totalprice members are independent doubles. Setting the included total to 118
        /// and the excluded total to 100 does not make totalpricevat 18; each must be assigned on
        /// its own.
        /// </summary>
        [DataMember] public double totalpricevat { get; set; }
        [DataMember] public double totalpricevatincluded { get; set; }
        [DataMember] public double totalpricevatexcluded { get; set; }
        /// <summary>
        /// crate, basecrate and drate are plain doubles, unrelated to currexc, currexctrans or
        /// cashcurrexc in this class.
        /// </summary>
        [DataMember] public double crate { get; set; }
        [DataMember] public double basecrate { get; set; }
        [DataMember] public double drate { get; set; }
        /// <summary>
        /// paymentplanid is a non-nullable int, so "no plan" can only be expressed as 0.
        /// </summary>
        [DataMember] public int paymentplanid { get; set; }
        [DataMember] public string projectcode { get; set; }
        [DataMember] public string paymenttypename { get; set; }
        /// <summary>
        /// branchid is an int and branchdescription is a string. Neither is filled from the other.
        /// </summary>
        [DataMember] public int branchid { get; set; }
        /// <summary>
        /// waybilldate and shipmentdate are unparsed strings, like the other dates in this class.
        /// </summary>
        [DataMember] public string waybilldate { get; set; }
        [DataMember] public string shipmentdate { get; set; }
        [DataMember] public string specialcode { get; set; }
        [DataMember] public string note1 { get; set; }
        [DataMember] public string note2 { get; set; }
        /// <summary>
        /// sourceid defaults to 0 when the payload omits it.
        /// </summary>
        [DataMember] public int sourceid { get; set; }

        // IEvrak members read by EntegrasyonLib.AddSevk.
        [DataMember] public int DocSeriesId { get; set; }
        /// <summary>
        /// TransTime is kept as text, separate from transdate, and nothing here combines the two
        /// into one timestamp.
        /// </summary>
        [DataMember] public string TransTime { get; set; }

        // Read by EntegrasyonLib.AddSevk for a delivery.
        [DataMember] public string DespatchingEmployeeId { get; set; }
        /// <summary>
        /// PayTermId is a string, as is DespatchingEmployeeId above it, while employeeid is a
        /// Nullable&lt;int&gt;. Nothing here converts between these forms or checks the text.
        /// </summary>
        [DataMember] public string PayTermId { get; set; }
        [DataMember] public string ShippingAgentCode { get; set; }
    }
}
