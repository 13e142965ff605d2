/*
 * Defines one invoice as a WCF data contract, so that an invoice and its related data can be sent
 * to or received from the service as a single message. The invoice holds flat header fields such
 * as identifiers, dates, currency amounts, tax, cash, bank, delivery, e-document and cash-register
 * values. It also holds three nested parts: the item lines, serial numbers and an address. Every
 * carried member is an auto-property marked DataMember, and only ApiKey and InvoiceItemList are
 * required. The class computes nothing itself, so any consistency between related totals, rates
 * and currency values must be kept by whoever fills it. The only state it sets itself is an empty
 * tax office in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CyraRia.WinSvc.Model;

namespace CyraRia.WinSvc
{
    /// <summary>Muhasebe ile Entegrasyonda kullanılan Fatura Nesnesi </summary>
    [DataContract]
    public class InvoiceAll:IEvrak
    {
        /// <summary>
        /// The constructor only runs when code creates the object with new. DataContractSerializer
        /// builds deserialized instances without calling any constructor, so an incoming message
        /// that lacks taxoffice leaves it null. It does not become empty.
        /// </summary>
        public InvoiceAll()
        {
            // Every other string member starts as null, which the serializer writes as a nil
            // element. Starting taxoffice as an empty string means a locally built invoice sends
            // an empty tax office instead of nil, unless the caller sets one.
            taxoffice = "";
        }

        /// <summary>
        /// IsRequired makes deserialization throw a SerializationException when the incoming
        /// message has no ApiKey element. Because EmitDefaultValue is also false, serializing an
        /// instance whose ApiKey is still null fails as well. StringLength is not checked by the
        /// serializer. An 11-character key passes through untouched unless something explicitly
        /// runs DataAnnotations validation on the object.
        /// </summary>
        [System.ComponentModel.Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [System.ComponentModel.DataAnnotations.StringLength(10,ErrorMessage="Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }
        /// <summary>
        /// Plain DataMember attributes make members optional and use the property name as the wire
        /// element name. Renaming any property here therefore changes the message contract. A
        /// missing element leaves a string null and a value type at its default.
        /// </summary>
        [System.ComponentModel.Description("Terminal numarası. Fişin işlendiği terminalin kodu.")]
        [DataMember]public string TerminalNo { get; set; }
        /// <summary>
        /// A bool member that is left out of the message reads as false. Senders that omit this
        /// flag are treated the same as senders that explicitly set it to false.
        /// </summary>
        [System.ComponentModel.Description("e-Belge numarasının otomatik oluşturulup oluşturulmayacağını belirtir.")]
        [DataMember]public bool eDocNoGenarete { get; set; }
        /// <summary>
        /// companyid and cperiodid are non-nullable ints. An omitted value arrives as 0 and cannot
        /// be told apart from a sender that really sent 0.
        /// </summary>
        [System.ComponentModel.Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]public int companyid { get; set; }
        [System.ComponentModel.Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]public int cperiodid { get; set; }
        /// <summary>
        /// receiptid is carried as text even though most other ids in this class are ints. Nothing
        /// here checks that it holds a number.
        /// </summary>
        [System.ComponentModel.Description("Fiş numarası. Faturanın sistemdeki benzersiz numarası.")]
        [DataMember]public string receiptid { get; set; }
        /// <summary>
        /// Nullable short members stay null when omitted, which lets readers tell "not sent" apart
        /// from 0. A value outside -32768 to 32767 makes deserialization fail.
        /// </summary>
        [System.ComponentModel.Description("İşlem tipi. Faturanın türünü belirtir (satış, iade vb.).")]
        [DataMember]public Nullable<short> transtype { get; set; }
        [System.ComponentModel.Description("Fiş numarası. Faturanın dış sistemdeki numarası.")]
        [DataMember]public string receiptno { get; set; }
        /// <summary>
        /// Every date and time in this class, including transdate, canceldate, currdate and
        /// duedate, is a plain string. No parsing or format check happens here, so any text is
        /// accepted as it stands.
        /// </summary>
        [System.ComponentModel.Description("İşlem tarihi. Faturanın düzenlendiği tarih.")]
        [DataMember]public string transdate { get; set; }
        [System.ComponentModel.Description("Grup kodu. Faturanın ait olduğu grup veya kategori kodu.")]
        [DataMember]public string groupcode { get; set; }
        [System.ComponentModel.Description("Özel kod 1. Faturaya özel tanımlanabilir bir alan.")]
        [DataMember]public string speccode1 { get; set; }
        [System.ComponentModel.Description("Özel kod 2. Faturaya özel tanımlanabilir ikinci alan.")]
        [DataMember]public string speccode2 { get; set; }
        [System.ComponentModel.Description("İşlem kodu. Faturanın işlem türünü belirtir.")]
        [DataMember]public string transcode { get; set; }
        /// <summary>
        /// employeeid and the other Nullable int ids stay null when they are absent from the
        /// message.
        /// </summary>
        [System.ComponentModel.Description("Çalışan ID. Faturayı işleyen personelin kimliği.")]
        [DataMember]public Nullable<int> employeeid { get; set; }
        [System.ComponentModel.Description("Durum. Faturanın mevcut durumu (aktif, iptal vb.).")]
        [DataMember]public Nullable<short> status { get; set; }
        [System.ComponentModel.Description("Not ID. Faturaya eklenmiş notun kimliği.")]
        [DataMember]public Nullable<int> noteid { get; set; }
        [System.ComponentModel.Description("İptal tarihi. Faturanın iptal edildiği tarih.")]
        [DataMember]public string canceldate { get; set; }
        [System.ComponentModel.Description("Açıklama. Faturaya ait genel açıklama metni.")]
        [DataMember]public string description { get; set; }
        [System.ComponentModel.Description("Belge numarası. Faturanın resmi belge numarası.")]
        [DataMember]public string documentno { get; set; }
        /// <summary>
        /// total is a decimal while currtotal is a double. Combining them needs an explicit
        /// conversion, and the double side cannot hold values like 0.1 exactly. Monetary fields in
        /// this class mix both types.
        /// </summary>
        [System.ComponentModel.Description("Toplam tutar. Faturanın genel toplamı.")]
        [DataMember]public decimal total { get; set; }
        [System.ComponentModel.Description("Para birimi kodu. Faturanın düzenlendiği para birimi.")]
        [DataMember]public string currcode { get; set; }
        [System.ComponentModel.Description("Kur tarihi. Faturada kullanılan döviz kurunun tarihi.")]
        [DataMember]public string currdate { get; set; }
        /// <summary>
        /// The exchange rate is stored next to the totals, but this class never multiplies it out.
        /// For example, total 100 with currexc 2 does not force currtotal to 50 or 200; both values
        /// are kept exactly as sent.
        /// </summary>
        [System.ComponentModel.Description("Döviz kuru. Faturada kullanılan döviz kuru değeri.")]
        [DataMember]public double currexc { get; set; }
        [System.ComponentModel.Description("Döviz toplamı. Faturanın döviz cinsinden toplamı.")]
        [DataMember]public double currtotal { get; set; }
        [System.ComponentModel.Description("İşlem para birimi kodu. Faturadaki işlem için kullanılan para birimi.")]
        [DataMember]public string currcodetrans { get; set; }
        [System.ComponentModel.Description("İşlem kur tarihi. Faturadaki işlem için kullanılan döviz kurunun tarihi.")]
        [DataMember]public string currdatetrans { get; set; }
        [System.ComponentModel.Description("İşlem döviz kuru. Faturadaki işlem için kullanılan döviz kuru.")]
        [DataMember]public double currexctrans { get; set; }
        /// <summary>
        /// currtotaltrans is a decimal while its sibling currtotal is a double, so code that
        /// compares the two must convert one of them explicitly.
        /// </summary>
        [System.ComponentModel.Description("İşlem döviz toplamı. Faturadaki işlem için döviz cinsinden toplam.")]
        [DataMember]public decimal currtotaltrans { get; set; }
        /// <summary>
        /// taxoffice is the only member that the constructor gives a non-null starting value.
        /// </summary>
        [System.ComponentModel.Description("Vergi dairesi. Faturanın ait olduğu vergi dairesi adı.")]
        [DataMember]public string taxoffice { get; set; }
        [System.ComponentModel.Description("Vergi numarası. Faturanın ait olduğu vergi kimlik numarası.")]
        [DataMember]public string taxno { get; set; }
        [System.ComponentModel.Description("Vergi ili. Faturanın ait olduğu vergi ili.")]
        [DataMember]public string taxcity { get; set; }
        [System.ComponentModel.Description("Vade tarihi. Faturanın ödemesinin yapılacağı son tarih.")]
        [DataMember]public string duedate { get; set; }
        [System.ComponentModel.Description("Vade günü. Faturanın vade süresi (gün cinsinden).")]
        [DataMember]public Nullable<short> dueday { get; set; }
        [System.ComponentModel.Description("Vade işlem tarihi. Vade ile ilgili işlem tarihi.")]
        [DataMember]public string dueopsdate { get; set; }
        [System.ComponentModel.Description("Kategori ID. Faturanın ait olduğu kategori kimliği.")]
        [DataMember]public Nullable<short> categoryid { get; set; }
        [System.ComponentModel.Description("Ödeme tipi. Faturanın ödeme şekli (nakit, kredi vb.).")]
        [DataMember]public Nullable<short> paymenttype { get; set; }
        /// <summary>
        /// exportentry, isfreeinvoice and the other bool flags default to false when omitted. There
        /// is no way for a sender to mark them as unset.
        /// </summary>
        [System.ComponentModel.Description("İhracat girişi. Faturanın ihracat işlemi olup olmadığını belirtir.")]
        [DataMember]public bool exportentry { get; set; }
        [System.ComponentModel.Description("Serbest fatura. Faturanın serbest olup olmadığını belirtir.")]
        [DataMember]public bool isfreeinvoice { get; set; }
        /// <summary>
        /// discounttotal1 is a double while discount1 is a decimal. The class does not derive
        /// either one from the other or check that they agree.
        /// </summary>
        [System.ComponentModel.Description("İndirim toplamı 1. Faturadaki birinci indirim toplamı.")]
        [DataMember]public double discounttotal1 { get; set; }
        [System.ComponentModel.Description("İndirim 1. Faturadaki birinci indirim tutarı.")]
        [DataMember]public decimal discount1 { get; set; }
        [System.ComponentModel.Description("İndirim toplamı 2. Faturadaki ikinci indirim toplamı.")]
        [DataMember]public double discounttotal2 { get; set; }
        [System.ComponentModel.Description("İndirim 2. Faturadaki ikinci indirim tutarı.")]
        [DataMember]public decimal discount2 { get; set; }
        /// <summary>
        /// The product, discount, VAT-exclusive and VAT sums are independent decimals. The class
        /// keeps no invariant such as productsum minus discountsum equalling any other field.
        /// </summary>
        [System.ComponentModel.Description("Ürün toplamı. Faturadaki ürünlerin toplam tutarı.")]
        [DataMember]public decimal productsum { get; set; }
        [System.ComponentModel.Description("İndirim toplamı. Faturadaki toplam indirim tutarı.")]
        [DataMember]public decimal discountsum { get; set; }
        [System.ComponentModel.Description("KDV hariç ürün toplamı. Faturadaki ürünlerin KDV hariç toplamı.")]
        [DataMember]public decimal productsumoutvat { get; set; }
        [System.ComponentModel.Description("KDV hariç indirim toplamı. Faturadaki indirimlerin KDV hariç toplamı.")]
        [DataMember]public decimal discountsumoutvat { get; set; }
        [System.ComponentModel.Description("KDV hariç ara toplamı. Faturadaki ara KDV hariç toplamı.")]
        [DataMember]public decimal breaktotaloutvat { get; set; }
        [System.ComponentModel.Description("KDV toplamı. Faturadaki toplam KDV tutarı.")]
        [DataMember]public decimal vatsum { get; set; }
        /// <summary>
        /// Unlike the other decimal totals in this class, taxprivatesum is nullable, so an omitted
        /// value is null rather than 0.
        /// </summary>
        [System.ComponentModel.Description("Özel vergi toplamı. Faturadaki özel vergilerin toplamı.")]
        [DataMember]public Nullable<decimal> taxprivatesum { get; set; }
        [System.ComponentModel.Description("Alınan vergi toplamı. Faturada alınan vergi tutarı.")]
        [DataMember]public decimal takeuptaxsum { get; set; }
        [System.ComponentModel.Description("Muhasebe kontrolü. Faturanın muhasebe kontrolünden geçip geçmediği.")]
        [DataMember]public bool acccheck { get; set; }
        [System.ComponentModel.Description("Maliyet fiyatı. Faturadaki ürünlerin toplam maliyet fiyatı.")]
        [DataMember]public double costprice { get; set; }
        [System.ComponentModel.Description("KDV vade tarihi. KDV için vade tarihi.")]
        [DataMember]public string duedatevat { get; set; }
        [System.ComponentModel.Description("Dönüşüm toplamı. Faturadaki dönüşüm işlemlerinin toplamı.")]
        [DataMember]public decimal rotatetotal { get; set; }
        /// <summary>
        /// takeupmult and takeupdiv are carried as plain decimals, and no division happens in this
        /// class. A takeupdiv of 0 is passed on unchanged, and any code that divides by it must
        /// guard against that.
        /// </summary>
        [System.ComponentModel.Description("Vergi çarpan değeri. Faturadaki vergi için çarpan değeri.")]
        [DataMember]public decimal takeupmult { get; set; }
        [System.ComponentModel.Description("Vergi bölen değeri. Faturadaki vergi için bölen değeri.")]
        [DataMember]public decimal takeupdiv { get; set; }
        /// <summary>
        /// stopajrate and stopaj are stored separately. For example, a rate of 20 with a base of
        /// 100 does not fill stopaj with 20 here; whatever value the sender supplies is kept.
        /// </summary>
        [System.ComponentModel.Description("Stopaj oranı. Faturadaki stopaj oranı.")]
        [DataMember]public decimal stopajrate { get; set; }
        [System.ComponentModel.Description("Stopaj tutarı. Faturadaki stopaj tutarı.")]
        [DataMember]public decimal stopaj { get; set; }
        [System.ComponentModel.Description("Kasa ID. Faturanın ait olduğu kasa kimliği.")]
        [DataMember]public Nullable<int> cashid { get; set; }
        /// <summary>
        /// depotid is a non-nullable int, unlike the nullable cashid, actid and bankid around it.
        /// An omitted depot arrives as 0, not null.
        /// </summary>
        [System.ComponentModel.Description("Depo ID. Faturanın ait olduğu depo kimliği.")]
        [DataMember]public int depotid { get; set; }
        [System.ComponentModel.Description("Cari ID. Faturanın ait olduğu cari kimliği.")]
        [DataMember]public Nullable<int> actid { get; set; }
        [System.ComponentModel.Description("Banka ID. Faturanın ait olduğu banka kimliği.")]
        [DataMember]public Nullable<int> bankid { get; set; }
        [System.ComponentModel.Description("Banka toplamı. Faturadaki banka işlemlerinin toplamı.")]
        [DataMember]public decimal banktotal { get; set; }
        /// <summary>
        /// partcount and glbpaymentid use Nullable short, so any count or id above 32767 cannot be
        /// carried and fails deserialization.
        /// </summary>
        [System.ComponentModel.Description("Parça sayısı. Faturadaki parça adedi.")]
        [DataMember]public Nullable<short> partcount { get; set; }
        [System.ComponentModel.Description("Global ödeme ID. Faturanın global ödeme kimliği.")]
        [DataMember]public Nullable<short> glbpaymentid { get; set; }
        [System.ComponentModel.Description("Ad 1. Faturada geçen birinci isim bilgisi.")]
        [DataMember]public string name1 { get; set; }
        [System.ComponentModel.Description("Ad 2. Faturada geçen ikinci isim bilgisi.")]
        [DataMember]public string name2 { get; set; }
        [System.ComponentModel.Description("Adres ID. Faturanın ait olduğu adres kimliği.")]
        [DataMember]public Nullable<int> addressid { get; set; }
        [System.ComponentModel.Description("Teslimat tarihi. Faturadaki ürünlerin teslimat tarihi.")]
        [DataMember]public string deliverydate { get; set; }
        [System.ComponentModel.Description("Teslimat cari ID. Teslimatı yapan cari kimliği.")]
        [DataMember]public Nullable<int> deliveryactid { get; set; }
        [System.ComponentModel.Description("Teslimat adı. Teslimatı yapan kişinin adı.")]
        [DataMember]public string deliveryname { get; set; }
        [System.ComponentModel.Description("Teslimat adı 2. Teslimatı yapan kişinin ikinci adı.")]
        [DataMember]public string deliveryname2 { get; set; }
        [System.ComponentModel.Description("Teslimat adres ID. Teslimatın yapıldığı adresin kimliği.")]
        [DataMember]public Nullable<int> deliveryaddressid { get; set; }
        [System.ComponentModel.Description("Açıklama 1. Faturaya ait birinci açıklama metni.")]
        [DataMember]public string description1 { get; set; }
        [System.ComponentModel.Description("Açıklama 2. Faturaya ait ikinci açıklama metni.")]
        [DataMember]public string description2 { get; set; }
        [System.ComponentModel.Description("Proje ID. Faturanın ait olduğu proje kimliği.")]
        [DataMember]public Nullable<int> projectid { get; set; }
        [System.ComponentModel.Description("Muhasebe maliyet merkezi ID. Faturanın ait olduğu maliyet merkezi.")]
        [DataMember]public Nullable<int> acccostcenterid { get; set; }
        /// <summary>
        /// currtranstype is a bool despite its name, so only two states can be expressed on the
        /// wire.
        /// </summary>
        [System.ComponentModel.Description("Kur işlem tipi. Faturadaki kur işleminin tipi.")]
        [DataMember]public bool currtranstype { get; set; }
        /// <summary>
        /// receipttype is a non-nullable int and becomes 0 when the element is missing.
        /// </summary>
        [System.ComponentModel.Description("Fiş tipi. Faturanın fiş türü.")]
        [DataMember]public int receipttype { get; set; }
        [System.ComponentModel.Description("Sıra ID. Faturadaki sıra kimliği.")]
        [DataMember]public Nullable<int> sid { get; set; }
        [System.ComponentModel.Description("Stok paket ID. Faturadaki stok paketinin kimliği.")]
        [DataMember]public Nullable<int> stockpackageid { get; set; }
        [System.ComponentModel.Description("Satış fişi. Faturanın satış fişi olup olmadığını belirtir.")]
        [DataMember]public bool salesreceipt { get; set; }
        [System.ComponentModel.Description("Satış tipi. Faturadaki satışın türü.")]
        [DataMember]public Nullable<short> salestype { get; set; }
        [System.ComponentModel.Description("Kasa kasa ID. Faturadaki kasa işleminin kimliği.")]
        [DataMember]public Nullable<int> cashcashid { get; set; }
        /// <summary>
        /// The cash-side exchange rate and currency totals are doubles, while cashtotal and
        /// cashreturntotal are decimals. Mixed arithmetic between them needs explicit conversion.
        /// </summary>
        [System.ComponentModel.Description("Kasa döviz kuru. Faturadaki kasa işleminin döviz kuru.")]
        [DataMember]public double cashcurrexc { get; set; }
        [System.ComponentModel.Description("Kasa kur tarihi. Faturadaki kasa işleminin döviz kur tarihi.")]
        [DataMember]public string cashcurrdate { get; set; }
        [System.ComponentModel.Description("Kasa para birimi kodu. Faturadaki kasa işleminin para birimi.")]
        [DataMember]public string cashcurrcode { get; set; }
        [System.ComponentModel.Description("Kasa döviz toplamı. Faturadaki kasa işleminin döviz toplamı.")]
        [DataMember]public double cashcurrtotal { get; set; }
        [System.ComponentModel.Description("Kasa toplamı. Faturadaki kasa işleminin toplamı.")]
        [DataMember]public decimal cashtotal { get; set; }
        [System.ComponentModel.Description("Kasa iade toplamı. Faturadaki kasa işleminin iade toplamı.")]
        [DataMember]public decimal cashreturntotal { get; set; }
        [System.ComponentModel.Description("İade döviz toplamı. Faturadaki iade işleminin döviz toplamı.")]
        [DataMember]public bool returntotalcurr { get; set; }
        [System.ComponentModel.Description("Kasa iade döviz toplamı. Faturadaki kasa iade işleminin döviz toplamı.")]
        [DataMember]public double cashreturncurrtotal { get; set; }
        /// <summary>
        /// shipping and currshipping are doubles, each next to its own currency code field. This
        /// class does not convert between them.
        /// </summary>
        [System.ComponentModel.Description("Nakliye tutarı. Faturadaki nakliye bedeli.")]
        [DataMember]public double shipping { get; set; }
        [System.ComponentModel.Description("Nakliye para birimi kodu. Faturadaki nakliye işleminin para birimi.")]
        [DataMember]public string currcodeshipping { get; set; }
        [System.ComponentModel.Description("Nakliye döviz tutarı. Faturadaki nakliye işleminin döviz tutarı.")]
        [DataMember]public double currshipping { get; set; }
        [System.ComponentModel.Description("Faiz tutarı. Faturadaki faiz bedeli.")]
        [DataMember]public decimal interest { get; set; }
        [System.ComponentModel.Description("Muhasebe fiş ID. Faturanın ait olduğu muhasebe fişi kimliği.")]
        [DataMember]public Nullable<int> accreceiptid { get; set; }
        [System.ComponentModel.Description("Manuel KDV. Faturada KDV'nin manuel girilip girilmediği.")]
        [DataMember]public bool manuelvat { get; set; }
        [System.ComponentModel.Description("Stok fiyat tipi ID. Faturadaki stok fiyat tipinin kimliği.")]
        [DataMember]public Nullable<int> stockpricetypeid { get; set; }
        [System.ComponentModel.Description("Bütçe ID. Faturanın ait olduğu bütçe kimliği.")]
        [DataMember]public Nullable<int> budgetid { get; set; }
        [System.ComponentModel.Description("Çalışan cari ID. Faturadaki çalışan cari kimliği.")]
        [DataMember]public Nullable<int> empactid { get; set; }
        /// <summary>
        /// breaktotal is a double while breaktotaloutvat is a decimal. Both are kept as received,
        /// with no relation enforced between them.
        /// </summary>
        [System.ComponentModel.Description("Ara toplam. Faturadaki ürünlerin Ara toplamı.")]
        [DataMember]public double breaktotal { get; set; }
        [System.ComponentModel.Description("Bonus tutarı. Faturadaki bonus bedeli.")]
        [DataMember]public double bonus { get; set; }
        [System.ComponentModel.Description("Kasa işlem toplamı. Faturadaki kasa işlemlerinin toplamı.")]
        [DataMember]public double cashtranstotal { get; set; }
        [System.ComponentModel.Description("Satış tarihi. Faturadaki satışın gerçekleştiği tarih.")]
        [DataMember]public string salesdate { get; set; }
        [System.ComponentModel.Description("Parti ödeme. Faturada parti ödeme olup olmadığını belirtir.")]
        [DataMember]public bool partypay { get; set; }
        [System.ComponentModel.Description("Belge gönderimi. Faturanın belge olarak gönderilip gönderilmediği.")]
        [DataMember]public bool senddoc { get; set; }
        [System.ComponentModel.Description("Döviz indirim toplamı 1. Faturadaki birinci döviz indirim toplamı.")]
        [DataMember]public decimal currdiscounttotal1 { get; set; }
        [System.ComponentModel.Description("Ödeme banka ID. Faturadaki ödeme işleminin banka kimliği.")]
        [DataMember]public Nullable<int> paymentbankid { get; set; }
        [System.ComponentModel.Description("İlişkili fiş ID. Faturanın ilişkili olduğu fişin kimliği.")]
        [DataMember]public Nullable<int> receiptidrelation { get; set; }
        /// <summary>
        /// The e-document identifiers are plain strings. No GUID format is checked, so an empty or
        /// malformed value passes through serialization.
        /// </summary>
        [System.ComponentModel.Description("e-Fatura GUID. Faturanın e-Fatura sistemindeki benzersiz kimliği.")]
        [DataMember]public string einvguid { get; set; }
        [System.ComponentModel.Description("e-Arşiv GUID. Faturanın e-Arşiv sistemindeki benzersiz kimliği.")]
        [DataMember]public string eenvguid { get; set; }
        [System.ComponentModel.Description("e-Arşiv arama GUID. Faturanın e-Arşiv arama işlemi için kimliği.")]
        [DataMember]public string earchguid { get; set; }
        [System.ComponentModel.Description("e-Fatura durumu. Faturanın e-Fatura sistemindeki durumu.")]
        [DataMember]public string einvstatus { get; set; }
        /// <summary>
        /// einvtype and providerid stay null when absent, unlike the non-nullable int codes
        /// elsewhere.
        /// </summary>
        [System.ComponentModel.Description("e-Fatura tipi. Faturanın e-Fatura türü.")]
        [DataMember]public Nullable<int> einvtype { get; set; }
        [System.ComponentModel.Description("e-Fatura durum açıklaması. Faturanın e-Fatura sistemindeki durumun açıklaması.")]
        [DataMember]public string einvstatusdesc { get; set; }
        [System.ComponentModel.Description("Servis sağlayıcı ID. Faturanın ait olduğu servis sağlayıcı kimliği.")]
        [DataMember]public Nullable<int> providerid { get; set; }
        [System.ComponentModel.Description("Cari grup kodu. Faturanın ait olduğu cari grup kodu.")]
        [DataMember]public string actgroupcode { get; set; }
        [System.ComponentModel.Description("Ortalama vade. Faturadaki ortalama vade süresi.")]
        [DataMember]public string dueavg { get; set; }
        [System.ComponentModel.Description("Hariç tutma nedeni. Faturanın hariç tutulma sebebi.")]
        [DataMember]public string excludereason { get; set; }
        [System.ComponentModel.Description("BABS toplamı. Faturadaki BABS işlemlerinin toplamı.")]
        [DataMember]public decimal babstotal { get; set; }
        [System.ComponentModel.Description("İhracat nedeni. Faturanın ihracat işlemi nedeni.")]
        [DataMember]public string ihracatreason { get; set; }
        /// <summary>
        /// Cash-register device, Z, registration and slip numbers are strings, so leading zeros
        /// such as "0012" survive a round trip. Numeric types would drop them.
        /// </summary>
        [System.ComponentModel.Description("YK cihaz numarası. Faturadaki Yazar Kasa cihaz numarası.")]
        [DataMember]public string ykdeviceno { get; set; }
        [System.ComponentModel.Description("YK Z numarası. Faturadaki Yazar Kasa Z numarası.")]
        [DataMember]public string ykzno { get; set; }
        [System.ComponentModel.Description("YK sicil numarası. Faturadaki Yazar Kasa sicil numarası.")]
        [DataMember]public string yksicno { get; set; }
        [System.ComponentModel.Description("YK fiş numarası. Faturadaki Yazar Kasa fiş numarası.")]
        [DataMember]public string ykfisno { get; set; }
        [System.ComponentModel.Description("Incoterms. Faturadaki teslim şekli kodu.")]
        [DataMember]public string incoterms { get; set; }
        /// <summary>
        /// transportmode is a nullable int, so an omitted transport mode can be told apart from
        /// mode 0.
        /// </summary>
        [System.ComponentModel.Description("Taşıma modu. Faturadaki taşıma şekli.")]
        [DataMember]public Nullable<int> transportmode { get; set; }
        [System.ComponentModel.Description("Yolcu ile ihracat. Faturanın yolcu ile ihracat olup olmadığını belirtir.")]
        [DataMember]public bool exwithpassenger { get; set; }
        [System.ComponentModel.Description("Taşıma tutarı. Faturadaki taşıma bedeli.")]
        [DataMember]public double transportamount { get; set; }
        [System.ComponentModel.Description("Sigorta tutarı. Faturadaki sigorta bedeli.")]
        [DataMember]public double insuranceamount { get; set; }
        /// <summary>
        /// Passport number and date are plain strings with no format or validity check here.
        /// </summary>
        [System.ComponentModel.Description("Pasaport numarası. Faturadaki pasaport bilgisi.")]
        [DataMember]public string passportno { get; set; }
        [System.ComponentModel.Description("Pasaport tarihi. Faturadaki pasaport geçerlilik tarihi.")]
        [DataMember]public string passportdate { get; set; }
        [System.ComponentModel.Description("Aracı cari ID. Faturadaki aracı cari kimliği.")]
        [DataMember]public Nullable<int> actidbroker { get; set; }
        /// <summary>
        /// nationalit is sent and read under exactly this element name; a sender using any other
        /// spelling leaves it null.
        /// </summary>
        [System.ComponentModel.Description("Uyruk bilgisi. Faturadaki kişinin uyruk bilgisi.")]
        [DataMember]public string nationalit { get; set; }
        /// <summary>
        /// The insert and edit user ids and dates are ordinary members filled by the sender.
        /// Nothing in this class stamps them automatically.
        /// </summary>
        [System.ComponentModel.Description("Ekleyen kullanıcı ID. Faturayı ekleyen kullanıcının kimliği.")]
        [DataMember]public Nullable<int> insertuserid { get; set; }
        [System.ComponentModel.Description("Eklenme tarihi. Faturanın sisteme eklendiği tarih.")]
        [DataMember]public string insertdate { get; set; }
        [System.ComponentModel.Description("Düzenleyen kullanıcı ID. Faturayı düzenleyen kullanıcının kimliği.")]
        [DataMember]public Nullable<int> edituserid { get; set; }
        [System.ComponentModel.Description("Düzenlenme tarihi. Faturanın son düzenlendiği tarih.")]
        [DataMember]public string editdate { get; set; }
        [System.ComponentModel.Description("Net satış. Faturanın net satış olup olmadığını belirtir.")]
        [DataMember]public bool isnetsale { get; set; }
        /// <summary>
        /// paymentmeanscode is a non-nullable int, so an omitted code is read as 0.
        /// </summary>
        [System.ComponentModel.Description("Ödeme aracı kodu. Faturadaki ödeme aracının kodu.")]
        [DataMember]public int paymentmeanscode { get; set; }
        [System.ComponentModel.Description("Talimat notu. Faturadaki ödeme talimatı ile ilgili açıklama.")]
        [DataMember]public string instructionnote { get; set; }
        [System.ComponentModel.Description("Ödeme vade tarihi. Faturadaki ödemenin vade tarihi.")]
        [DataMember]public string paymentduedate { get; set; }
        /// <summary>
        /// The wire element name is exactly paymentcannelcode. Senders must use this spelling or
        /// the value arrives as null.
        /// </summary>
        [System.ComponentModel.Description("Ödeme kanal kodu. Faturadaki ödeme kanalının kodu.")]
        [DataMember]public string paymentcannelcode { get; set; }
        /// <summary>
        /// A message without an InvoiceItemList element fails deserialization. Serializing an
        /// instance whose list is null fails too, because the member is required with
        /// EmitDefaultValue false. An empty list is not a default value, so an invoice with zero
        /// items serializes and deserializes without error.
        /// </summary>
        [System.ComponentModel.Description("Faturadaki kalemlerin listesi. Her bir ürün veya hizmet için detaylar.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
       public List<InvoiceAllItem> InvoiceItemList { get; set; }

        /// <summary>
        /// seriList is optional and is null, not an empty list, when the message omits it. Code
        /// that enumerates it must handle null.
        /// </summary>
        [System.ComponentModel.Description("Seri numara listesi. Faturadaki ürünlerin seri numaraları.")]
        [DataMember]
        public List<SeriesList> seriList { get; set; }

        /// <summary>
        /// The property shares its name with its Address type. It holds a nested data contract and
        /// is null when no address is sent.
        /// </summary>
        [System.ComponentModel.Description("Adres bilgisi. Faturanın ait olduğu adres detayları.")]
        [DataMember]
        public Address Address { get; set; }
        /// <summary>
        /// edesguid and edesstatus are plain optional members like most of those above, and stay
        /// null when the sender omits them.
        /// </summary>
        [System.ComponentModel.Description("e-Despatch GUID. Faturanın e-İrsaliye sistemindeki benzersiz kimliği.")]
        [DataMember]public string edesguid { get; set; }
        [System.ComponentModel.Description("e-Despatch durumu. Faturanın e-İrsaliye sistemindeki durumu.")]
        [DataMember]public string edesstatus { get; set; }

        // Read by EntegrasyonLib.AddInvoiceNew.
        [DataMember] public bool iseinvoice { get; set; }
        /// <summary>
        /// No member sets an explicit Order, so the serializer writes members in alphabetical order
        /// by name rather than in source order. Placement of new members in the source does not
        /// affect the message layout.
        /// </summary>
        [DataMember] public string einvoiceprefix { get; set; }
        [DataMember] public string einvoiceno { get; set; }
        [DataMember] public string invoiceserie { get; set; }
        /// <summary>
        /// ettn and scenario are free strings; no GUID or allowed-value check is made on them here.
        /// </summary>
        [DataMember] public string ettn { get; set; }
        [DataMember] public string scenario { get; set; }
        [DataMember] public string accountname { get; set; }
        [DataMember] public string accountcode { get; set; }
        /// <summary>
        /// billaddress, city, district, country and postalcode are flat strings kept alongside the
        /// nested Address object. The class does not copy values between the two.
        /// </summary>
        [DataMember] public string billaddress { get; set; }
        [DataMember] public string city { get; set; }
        [DataMember] public string district { get; set; }
        [DataMember] public string country { get; set; }
        [DataMember] public string postalcode { get; set; }
        [DataMember] public string phone { get; set; }
        [DataMember] public string email { get; set; }
        [DataMember] public string tckn { get; set; }
        /// <summary>
        /// subtotal and overallsum are doubles stored independently of the decimal total and
        /// productsum. Nothing keeps these values equal.
        /// </summary>
        [DataMember] public double subtotal { get; set; }
        [DataMember] public double overallsum { get; set; }
        [DataMember] public string saleslocationcode { get; set; }
        [DataMember] public string deliveryaddress { get; set; }
        [DataMember] public string deliverycity { get; set; }
        [DataMember] public string cargono { get; set; }
        [DataMember] public string specialcode { get; set; }
        /// <summary>
        /// recordtype is a non-nullable int and defaults to 0 when omitted.
        /// </summary>
        [DataMember] public int recordtype { get; set; }


        // IEvrak members read by EntegrasyonLib.AddSevk.
        [DataMember] public int DocSeriesId { get; set; }
        /// <summary>
        /// TransTime is a string like the other date and time members, and it is not parsed here.
        /// DocSeriesId beside it is a non-nullable int that defaults to 0.
        /// </summary>
        [DataMember] public string TransTime { get; set; }
    }
}
