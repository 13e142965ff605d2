/*
 * Holds one invoice line item as a flat set of auto-implemented properties that a serializer or a
 * caller can fill and read. No member validates, derives or links to another, and every value is
 * stored exactly as assigned. Totals, discounts, tax and quantity fields therefore agree only if
 * the code that fills them keeps them in step. Each member carries a DataMember mark, and the
 * members above the constructor also carry a Description attribute that tooling can read through
 * TypeDescriptor. Value-type members start at zero or false, while strings, nullable members and
 * the series list start at null.
 */
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Implements IEvrakItem and adds only storage: it has no methods, and every property has a
    /// public getter and setter. Nothing here checks ranges, null strings or agreement between
    /// related fields such as price, quantity and total, so any such rule belongs to the code that
    /// assigns them.
    /// </summary>
    public class InvoiceAllItem : IEvrakItem{

        /// <summary>
        /// Plain int, so an unset company reads as 0 rather than null, and through this property
        /// alone a caller cannot tell "not given" from a real 0. cperiodid below behaves the same
        /// way.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int companyid
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]
        public int cperiodid
        {
            get;
            set;
        }

        /// <summary>
        /// Held as a string rather than a number, so leading zeros and mixed characters survive
        /// unchanged; null is the unset value, and an empty string is a distinct, storable value.
        /// </summary>
        [System.ComponentModel.Description("Fiş numarası. Faturadaki kalemin sistemdeki benzersiz numarası.")]
        [DataMember]
        public string receiptid
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable short, so null means no sequence number was set and the largest storable value
        /// is 32767. An explicit cast from a wider int wraps in an unchecked context, for example
        /// 40000 becomes -25536.
        /// </summary>
        [System.ComponentModel.Description("Kalem sıra numarası. Faturadaki kalemin sıra numarası.")]
        [DataMember]
        public short? itemno
        {
            get;
            set;
        }

        /// <summary>
        /// LotId and the LotTrans flag below are independent, and nothing ties one to the other, so
        /// a LotId of 0 with LotTrans true can be stored.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Lot ID. Faturadaki kalemin lot kimliği.")]
        public int LotId
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Lot işlemi. Faturadaki kalemin lot işlemi olup olmadığını belirtir.")]
        public bool LotTrans
        {
            get;
            set;
        }

        /// <summary>
        /// actioncode and transcode further down are separate strings; setting one never changes
        /// the other.
        /// </summary>
        [System.ComponentModel.Description("İşlem kodu. Faturadaki kalemin işlem türü.")]
        [DataMember]
        public string actioncode
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Kalem tipi. Faturadaki kalemin türü (ürün, hizmet vb.).")]
        public short? itemtype
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Stok ID. Faturadaki kalemin stok kimliği.")]
        [DataMember]
        public int stockid
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable links such as this one, fixtureid and gradeid use null for "no reference",
        /// unlike stockid and depotid, which fall back to 0 when unset.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Önceki işlem ID. Faturadaki kalemin önceki işlem kimliği.")]
        public int? exprevid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Demirbaş ID. Faturadaki kalemin demirbaş kimliği.")]
        public int? fixtureid
        {
            get;
            set;
        }

        /// <summary>
        /// barcode and barcodesend near the end of the class are separate properties; nothing here
        /// copies one into the other.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Barkod. Faturadaki kalemin barkod numarası.")]
        public string barcode
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Açıklama. Faturadaki kaleme ait açıklama metni.")]
        public string description
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Tam içerik. Faturadaki kalemin tam içerik bilgisi.")]
        public string fullcont
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Grup kodu. Faturadaki kalemin grup veya kategori kodu.")]
        public string groupcode
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Özel kod 1. Faturadaki kaleme özel tanımlanabilir bir alan.")]
        [DataMember]
        public string speccode1
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Özel kod 2. Faturadaki kaleme özel tanımlanabilir ikinci alan.")]
        public string speccode2
        {
            get;
            set;
        }

        [System.ComponentModel.Description("İşlem kodu. Faturadaki kalemin işlem türü.")]
        [DataMember]
        public string transcode
        {
            get;
            set;
        }

        [System.ComponentModel.Description("İşlem miktarı. Faturadaki kalemin işlem miktarı.")]
        [DataMember]
        public double qtrans
        {
            get;
            set;
        }

        /// <summary>
        /// price and currprice are double, while currpricetrans and total are decimal, so mixing
        /// them needs an explicit cast. Converting a double to decimal throws OverflowException for
        /// NaN, infinity, or a magnitude beyond decimal's range.
        /// </summary>
        [System.ComponentModel.Description("Birim fiyat. Faturadaki kalemin birim fiyatı.")]
        [DataMember]
        public double price
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Döviz birim fiyatı. Faturadaki kalemin döviz cinsinden birim fiyatı.")]
        public double currprice
        {
            get;
            set;
        }

        [System.ComponentModel.Description("İşlem döviz birim fiyatı. Faturadaki kalemin işlem için döviz birim fiyatı.")]
        [DataMember]
        public decimal currpricetrans
        {
            get;
            set;
        }

        /// <summary>
        /// Not computed from price and quantity. With price 12.5 and qtrans 4, total stays at
        /// whatever was assigned, or 0 if it was never set, rather than 50.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Toplam tutar. Faturadaki kalemin toplam tutarı.")]
        public decimal total
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Para birimi kodu. Faturadaki kalemin para birimi.")]
        public string currcode
        {
            get;
            set;
        }

        /// <summary>
        /// Dates here are plain strings with no parsing or format check, so they keep whatever text
        /// the sender writes. duedate, insertdate, editdate and expirationdate work the same way.
        /// </summary>
        [System.ComponentModel.Description("Kur tarihi. Faturadaki kalemin döviz kurunun tarihi.")]
        [DataMember]
        public string currdate
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Döviz kuru. Faturadaki kalemin döviz kuru değeri.")]
        public double currexc
        {
            get;
            set;
        }

        /// <summary>
        /// Not derived from total and currexc. For example, a total of 100 with a currexc of 25
        /// does not yield a currtotal of 4 unless the filler assigns it.
        /// </summary>
        [System.ComponentModel.Description("Döviz toplamı. Faturadaki kalemin döviz cinsinden toplamı.")]
        [DataMember]
        public double currtotal
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Kalite ID. Faturadaki kalemin kalite kimliği.")]
        [DataMember]
        public int? gradeid
        {
            get;
            set;
        }

        /// <summary>
        /// The three quantity slots and the three fquantity slots are independent doubles, and
        /// nothing keeps them in any ratio to each other or to qtrans and quantitytrans.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Miktar. Faturadaki kalemin miktarı.")]
        public double quantity
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Miktar 2. Faturadaki kalemin ikinci miktarı.")]
        public double quantity2
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Miktar 3. Faturadaki kalemin üçüncü miktarı.")]
        public double quantity3
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Fiziki miktar. Faturadaki kalemin fiziki miktarı.")]
        [DataMember]
        public double fquantity
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Fiziki miktar 2. Faturadaki kalemin ikinci fiziki miktarı.")]
        [DataMember]
        public double fquantity2
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Fiziki miktar 3. Faturadaki kalemin üçüncü fiziki miktarı.")]
        [DataMember]
        public double fquantity3
        {
            get;
            set;
        }

        [System.ComponentModel.Description("İşlem miktarı. Faturadaki kalemin işlem miktarı.")]
        [DataMember]
        public double quantitytrans
        {
            get;
            set;
        }

        /// <summary>
        /// A nullable short, while unitid further down is a nullable int, so copying unitid into
        /// this property needs a narrowing cast that can wrap values above 32767.
        /// </summary>
        [System.ComponentModel.Description("İşlem birim ID. Faturadaki kalemin işlem birimi kimliği.")]
        [DataMember]
        public short? unitidtrans
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Maliyet fiyatı. Faturadaki kalemin maliyet fiyatı.")]
        public double costprice
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Depo ID. Faturadaki kalemin ait olduğu depo kimliği.")]
        [DataMember]
        public int depotid
        {
            get;
            set;
        }

        /// <summary>
        /// The six discount slots are stored apart from discounttotal, and summing them is left to
        /// callers. Setting discount1 to 5 and discount2 to 2.5 still leaves discounttotal at 0
        /// until it is assigned.
        /// </summary>
        [System.ComponentModel.Description("İndirim 1. Faturadaki kalemin birinci indirim tutarı.")]
        [DataMember]
        public decimal discount1
        {
            get;
            set;
        }

        [System.ComponentModel.Description("İndirim 2. Faturadaki kalemin ikinci indirim tutarı.")]
        [DataMember]
        public decimal discount2
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("İndirim 3. Faturadaki kalemin üçüncü indirim tutarı.")]
        public decimal discount3
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("İndirim 4. Faturadaki kalemin dördüncü indirim tutarı.")]
        public decimal discount4
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("İndirim 5. Faturadaki kalemin beşinci indirim tutarı.")]
        public decimal discount5
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("İndirim 6. Faturadaki kalemin altıncı indirim tutarı.")]
        public decimal discount6
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Vade tarihi. Faturadaki kalemin vade tarihi.")]
        [DataMember]
        public string duedate
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Net fiyat. Faturadaki kalemin net fiyatı.")]
        [DataMember]
        public double netprice
        {
            get;
            set;
        }

        /// <summary>
        /// A decimal that nothing here reads to produce vattotal. The vatrate member near the end
        /// of the class is a separate double, so the two can disagree.
        /// </summary>
        [System.ComponentModel.Description("KDV oranı. Faturadaki kalemin KDV oranı.")]
        [DataMember]
        public decimal vat
        {
            get;
            set;
        }

        /// <summary>
        /// A bool, so only two states exist: an unset value reads as false, which is the same as an
        /// explicit false.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("KDV dahil/haric. Faturadaki kalemin KDV dahil olup olmadığını belirtir.")]
        public bool vatinout
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Özel vergi. Faturadaki kalemin özel vergi tutarı.")]
        [DataMember]
        public decimal taxprivate
        {
            get;
            set;
        }

        /// <summary>
        /// taxprivatetotal, vattotal, discounttotal and discounttotaloutvat are all stored values
        /// with no link to their per-unit counterparts; each keeps its last assignment.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Özel vergi toplamı. Faturadaki kalemin özel vergi toplamı.")]
        public decimal taxprivatetotal
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("KDV toplamı. Faturadaki kalemin toplam KDV tutarı.")]
        public decimal vattotal
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("İndirim toplamı. Faturadaki kalemin toplam indirim tutarı.")]
        public decimal discounttotal
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("KDV hariç indirim toplamı. Faturadaki kalemin KDV hariç indirim toplamı.")]
        public decimal discounttotaloutvat
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Çalışan ID. Faturadaki kalemi işleyen personelin kimliği.")]
        public int? employeeid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Birim ID. Faturadaki kalemin birim kimliği.")]
        public int? unitid
        {
            get;
            set;
        }

        /// <summary>
        /// nettotal is not computed from total, discounttotal or vattotal; it holds only what was
        /// assigned, 0 by default.
        /// </summary>
        [System.ComponentModel.Description("Net toplam. Faturadaki kalemin net toplam tutarı.")]
        [DataMember]
        public decimal nettotal
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Miktar seçimi. Faturadaki kalemin miktar seçimi ile ilgili bilgi.")]
        public string qtyselect
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to false when unset, so a sender that omits it gets the same value as one that
        /// sends false explicitly.
        /// </summary>
        [System.ComponentModel.Description("Birim dönüşümü. Faturadaki kalemin birim dönüşümü olup olmadığını belirtir.")]
        [DataMember]
        public bool notconvertunit
        {
            get;
            set;
        }

        [System.ComponentModel.Description("POS kasa kodu. Faturadaki kalemin POS kasa kodu.")]
        [DataMember]
        public string poskasa
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("POS kasiyer kodu. Faturadaki kalemin POS kasiyer kodu.")]
        public string poskasiyer
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable int, whereas poskasa and poskasiyer above are strings; null here and null there
        /// both stand for an unset value.
        /// </summary>
        [System.ComponentModel.Description("POS departman ID. Faturadaki kalemin POS departman kimliği.")]
        [DataMember]
        public int? posdepartman
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Parti numarası. Faturadaki kalemin parti numarası.")]
        public string partyno
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Faiz oranı. Faturadaki kalemin faiz oranı.")]
        public double interestrate
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Dönüşüm miktarı. Faturadaki kalemin dönüşüm miktarı.")]
        [DataMember]
        public double dquantity
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Proje ID. Faturadaki kalemin ait olduğu proje kimliği.")]
        [DataMember]
        public int? projectid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Muhasebe maliyet merkezi ID. Faturadaki kalemin ait olduğu maliyet merkezi.")]
        public int? acccostcenterid
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable short, so null and 0 are distinct states, and the range is limited to -32768
        /// through 32767.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Durum. Faturadaki kalemin mevcut durumu.")]
        public short? status
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Stok fiyat tipi ID. Faturadaki kalemin stok fiyat tipinin kimliği.")]
        public int? stockpricetypeid
        {
            get;
            set;
        }

        /// <summary>
        /// Like the other bool members, priceact has no null state and reads as false when the
        /// sender leaves it out.
        /// </summary>
        [System.ComponentModel.Description("Fiyat işlemi. Faturadaki kalemin fiyat işlemi olup olmadığını belirtir.")]
        [DataMember]
        public bool priceact
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Değişken birim değeri. Faturadaki kalemin değişken birim değeri.")]
        [DataMember]
        public double varunitvalue
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Bütçe ID. Faturadaki kalemin ait olduğu bütçe kimliği.")]
        [DataMember]
        public int? budgetid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Döviz indirim toplamı. Faturadaki kalemin döviz cinsinden indirim toplamı.")]
        public decimal discountcurrtotal
        {
            get;
            set;
        }

        /// <summary>
        /// Both of these decimals default to 0, so a caller that divides by takeupdivitem without
        /// setting it gets a DivideByZeroException, because decimal division by zero throws.
        /// </summary>
        [System.ComponentModel.Description("Vergi çarpan değeri. Faturadaki kalemin vergi için çarpan değeri.")]
        [DataMember]
        public decimal takeupmultitem
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Vergi bölen değeri. Faturadaki kalemin vergi için bölen değeri.")]
        [DataMember]
        public decimal takeupdivitem
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Alınan vergi toplamı. Faturadaki kalemin alınan vergi tutarı.")]
        [DataMember]
        public decimal takeuptaxsumitem
        {
            get;
            set;
        }

        /// <summary>
        /// The six rezerve strings are independent and unconstrained in length, and each starts as
        /// null.
        /// </summary>
        [System.ComponentModel.Description("Rezerve alan 1. Faturadaki kalem için ayrılmış özel alan.")]
        [DataMember]
        public string rezerve1
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Rezerve alan 2. Faturadaki kalem için ayrılmış ikinci özel alan.")]
        [DataMember]
        public string rezerve2
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Rezerve alan 3. Faturadaki kalem için ayrılmış üçüncü özel alan.")]
        [DataMember]
        public string rezerve3
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Rezerve alan 4. Faturadaki kalem için ayrılmış dördüncü özel alan.")]
        public string rezerve4
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Rezerve alan 5. Faturadaki kalem için ayrılmış beşinci özel alan.")]
        [DataMember]
        public string rezerve5
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Rezerve alan 6. Faturadaki kalem için ayrılmış altıncı özel alan.")]
        public string rezerve6
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Gramaj. Faturadaki kalemin gramaj bilgisi.")]
        [DataMember]
        public double grams
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Genişlik. Faturadaki kalemin genişlik bilgisi.")]
        public double width
        {
            get;
            set;
        }

        /// <summary>
        /// diffpriceper, diffpriceunit and diffpricetotal are separate doubles; none is derived
        /// from the others or from price.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Fiyat farkı oranı. Faturadaki kalemin fiyat farkı oranı.")]
        public double diffpriceper
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Fiyat farkı birimi. Faturadaki kalemin fiyat farkı birimi.")]
        [DataMember]
        public double diffpriceunit
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Fiyat farkı toplamı. Faturadaki kalemin fiyat farkı toplamı.")]
        [DataMember]
        public double diffpricetotal
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Negatif maliyet. Faturadaki kalemin negatif maliyet tutarı.")]
        [DataMember]
        public double minuscost
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Ambar ID. Faturadaki kalemin ait olduğu ambar kimliği.")]
        [DataMember]
        public int? storehouseid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Araç ID. Faturadaki kalemin ait olduğu araç kimliği.")]
        public int? vehicleid
        {
            get;
            set;
        }

        /// <summary>
        /// vehiclecountstart and vehiclecountend are not checked against each other, so an end
        /// value below the start value is storable.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("Araç başlangıç sayısı. Faturadaki kalemin araç başlangıç sayısı.")]
        public double vehiclecountstart
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Araç bitiş sayısı. Faturadaki kalemin araç bitiş sayısı.")]
        public double vehiclecountend
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Protree ID. Faturadaki kalemin protree kimliği.")]
        public int? pprotreeid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("BABS kontrolü. Faturadaki kalemin BABS kontrolünden geçip geçmediği.")]
        public bool babscheck
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as bool, so it holds only true or false rather than a numeric rate, and it is
        /// false when unset.
        /// </summary>
        [DataMember]
        [System.ComponentModel.Description("OTV oranı. Faturadaki kalemin Özel Tüketim Vergisi oranı.")]
        public bool otvrate
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Paket tipi kodu. Faturadaki kalemin paket tipi kodu.")]
        [DataMember]
        public string packingtypecode
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Paket ID. Faturadaki kalemin paket kimliği.")]
        public string packingid
        {
            get;
            set;
        }

        /// <summary>
        /// pquantity is a nullable int, unlike the double quantity members above, so fractional
        /// amounts cannot be stored here.
        /// </summary>
        [System.ComponentModel.Description("Paket miktarı. Faturadaki kalemin paket miktarı.")]
        [DataMember]
        public int? pquantity
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Açıklama 2. Faturadaki kaleme ait ikinci açıklama metni.")]
        [DataMember]
        public string description2
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("FOB toplamı. Faturadaki kalemin FOB toplamı.")]
        public double fobtotal
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable short; null means no multiplier was set, and nothing here applies it to any
        /// quantity or price.
        /// </summary>
        [System.ComponentModel.Description("Çarpan. Faturadaki kalemin çarpan değeri.")]
        [DataMember]
        public short? multiplier
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Ülke. Faturadaki kalemin ülke bilgisi.")]
        [DataMember]
        public string country
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Ekleyen kullanıcı ID. Faturadaki kalemi ekleyen kullanıcının kimliği.")]
        public int? insertuserid
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Eklenme tarihi. Faturadaki kalemin sisteme eklendiği tarih.")]
        public string insertdate
        {
            get;
            set;
        }

        [DataMember]
        [System.ComponentModel.Description("Düzenleyen kullanıcı ID. Faturadaki kalemi düzenleyen kullanıcının kimliği.")]
        public int? edituserid
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Düzenlenme tarihi. Faturadaki kalemin son düzenlendiği tarih.")]
        [DataMember]
        public string editdate
        {
            get;
            set;
        }

        [System.ComponentModel.Description("Global uyarı ID. Faturadaki kalemin global uyarı kimliği.")]
        [DataMember]
        public int? glbalertid
        {
            get;
            set;
        }

        /// <summary>
        /// The constructor leaves this list null, so readers must check for null before iterating.
        /// In the serialized form, an empty list and a null list are distinct states.
        /// </summary>
        [System.ComponentModel.Description("Seri numara listesi. Faturadaki kalemin seri numaraları.")]
        [DataMember]
        public List<SeriesList> seriList
        {
            get;
            set;
        }

        /// <summary>
        /// Sets nothing, so every property starts at its type's default: 0 for numbers, false for
        /// bools, and null for strings, nullable values and seriList.
        /// </summary>
        public InvoiceAllItem()
        {
        }

        // Read by EntegrasyonLib.AddInvoiceNew.
        [DataMember] public string barcodesend { get; set; }
        /// <summary>
        /// stockcode is an int, so a code containing letters or leading zeros cannot be held here,
        /// unlike the string codes above.
        /// </summary>
        [DataMember] public int stockcode { get; set; }
        /// <summary>
        /// localprice, listprice and clientprice are doubles kept apart from price and currprice;
        /// none is copied from the others.
        /// </summary>
        [DataMember] public double localprice { get; set; }
        [DataMember] public double listprice { get; set; }
        /// <summary>
        /// vatrate is a double separate from the decimal vat above, and no code here keeps the two
        /// equal.
        /// </summary>
        [DataMember] public double vatrate { get; set; }
        /// <summary>
        /// The six explanation strings are independent of description and description2; each starts
        /// as null.
        /// </summary>
        [DataMember] public string explanation1 { get; set; }
        [DataMember] public string explanation2 { get; set; }
        [DataMember] public string explanation3 { get; set; }
        [DataMember] public string explanation4 { get; set; }
        [DataMember] public string explanation5 { get; set; }
        [DataMember] public string explanation6 { get; set; }
        [DataMember] public string stockname { get; set; }
        [DataMember] public string unitname { get; set; }
        [DataMember] public string expirationdate { get; set; }
        /// <summary>
        /// lotno is a string, separate from the int LotId above, so both can be set to values that
        /// do not match.
        /// </summary>
        [DataMember] public string lotno { get; set; }
        [DataMember] public string specialcode { get; set; }
        [DataMember] public double clientprice { get; set; }
        /// <summary>
        /// taxamount is a double and is unrelated to the decimal vattotal or taxprivatetotal, so
        /// reading one never reflects the other.
        /// </summary>
        [DataMember] public double taxamount { get; set; }

        // IEvrakItem members read by EntegrasyonLib.AddSevk.
        [DataMember] public string UnitCode1 { get; set; }
        /// <summary>
        /// UnitCode1 and UnitCode2 are plain strings with no link to the numeric unitid or
        /// unitidtrans members.
        /// </summary>
        [DataMember] public string UnitCode2 { get; set; }
        /// <summary>
        /// Non-nullable int, so an unset color reads as 0 rather than null.
        /// </summary>
        [DataMember] public int ColorCodeId { get; set; }
        [DataMember] public double IndRate { get; set; }
        /// <summary>
        /// DiscTotal and ActTotal are doubles and, since C# names are case-sensitive, are distinct
        /// from the decimal discounttotal and total above.
        /// </summary>
        [DataMember] public double DiscTotal { get; set; }
        [DataMember] public double ActTotal { get; set; }
        [DataMember] public double AD_MIKTAR { get; set; }
        [DataMember] public double ADV_END_WEIGHT { get; set; }
        /// <summary>
        /// Typed as string although the other quantity members are doubles, so no parsing happens
        /// here and any numeric reading is up to the caller.
        /// </summary>
        [DataMember] public string StockSeriesAdvancedQty { get; set; }
    }
}
