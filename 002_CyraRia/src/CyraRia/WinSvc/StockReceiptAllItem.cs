/*
 * Holds one line item of a stock receipt as a flat set of auto-properties: identifiers, quantities
 * in up to three units, prices and currency values, six discounts, tax and discount totals, POS,
 * vehicle and packing fields, audit fields and a list of series entries. It has no methods and no
 * logic, so each value is whatever a caller or serializer assigns, and nothing here computes
 * totals, checks ranges or keeps related fields consistent. Properties are marked DataMember for
 * data-contract serialization, and most also carry a Turkish Description that tools can read
 * through reflection or TypeDescriptor. Dates are kept as plain strings, so their format is not
 * checked here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Mutable class with only the implicit parameterless constructor, so it is created empty and
    /// then filled property by property; unset value-type properties read as zero or false, and
    /// unset string, list and nullable properties read as null.
    /// </summary>
    public class StockReceiptAllItem
    {
        /// <summary>
        /// Non-nullable int, so an instance whose company was never set reports 0 and cannot be
        /// told apart from a real id of 0.
        /// </summary>
        [DataMember]
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public int companyid { get; set; }
        [DataMember]
        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public int cperiodid { get; set; }
        /// <summary>
        /// The receipt key is a string while most other ids are ints, so it is compared as text:
        /// "00012" and "12" are different values here.
        /// </summary>
        [DataMember]
        [Description("Fiş kimlik numarası. Kalemin bağlı olduğu fişin benzersiz kimlik numarasıdır.")]
        public string receiptid { get; set; }
        /// <summary>
        /// Short range is -32768 to 32767; assigning a larger int needs an explicit cast.
        /// </summary>
        [DataMember]
        [Description("Kalem numarası. Fiş içindeki kalemin sırasını belirtir.")]
        public short itemno { get; set; }
        [DataMember]
        [Description("Aksiyon kodu. Kalemin işlem türünü veya aksiyonunu belirtir.")]
        public string actioncode { get; set; }
        /// <summary>
        /// Nullable, so null means no type was given, which is distinct from 0.
        /// </summary>
        [DataMember]
        [Description("Kalem tipi. Kalemin türünü belirtir (ör. ürün, hizmet).")]
        public short? itemtype { get; set; }
        [DataMember]
        [Description("Stok kimlik numarası. Kalemin bağlı olduğu stok ürününün kimlik numarasıdır.")]
        public int stockid { get; set; }
        /// <summary>
        /// Unlike its neighbours this name is Pascal-cased; a DataMember with no Name uses the
        /// property name as the serialized member name, so the casing is visible to anything
        /// reading the serialized form.
        /// </summary>
        [DataMember]
        [Description("Lot kimlik numarası. Kalemin bağlı olduğu lot veya parti numarasıdır.")]
        public int LotId { get; set; }
        [DataMember]
        [Description("İhracat/ithalat kimlik numarası. Kalemin ihracat veya ithalat işlemine bağlı kimlik numarasıdır.")]
        public int? exprevid { get; set; }
        [DataMember]
        [Description("Demirbaş kimlik numarası. Kalemin bağlı olduğu demirbaşın kimlik numarasıdır.")]
        public int? fixtureid { get; set; }
        [DataMember]
        [Description("Barkod. Kalemin barkod bilgisidir.")]
        public string barcode { get; set; }
        [DataMember]
        [Description("Açıklama. Kalemle ilgili ek bilgi veya not alanıdır.")]
        public string description { get; set; }
        [DataMember]
        [Description("Tam içerik. Kalemin tam içeriğini veya detaylarını belirtir.")]
        public string fullcont { get; set; }
        [DataMember]
        [Description("Grup kodu. Kalemi belirli bir kategoriye veya gruba bağlar.")]
        public string groupcode { get; set; }
        [DataMember]
        [Description("Özel kod 1. Kaleme özel ek sınıflandırma veya etiketleme için kullanılır.")]
        public string speccode1 { get; set; }
        [DataMember]
        [Description("Özel kod 2. Kaleme özel ek sınıflandırma veya etiketleme için kullanılır.")]
        public string speccode2 { get; set; }
        [DataMember]
        [Description("İşlem kodu. Kalemin işlem türü hakkında ek bilgi sağlar.")]
        public string transcode { get; set; }
        /// <summary>
        /// Quantity and price fields here are double, while totals such as total and currpricetrans
        /// are decimal; C# has no implicit conversion between the two, so mixed arithmetic needs an
        /// explicit cast, for example (decimal)price * (decimal)qtrans.
        /// </summary>
        [DataMember]
        [Description("İşlem miktarı. Kalemin işlemdeki miktarını belirtir.")]
        public double? qtrans { get; set; }
        [DataMember]
        [Description("Fiyat. Kalemin birim fiyatıdır.")]
        public double? price { get; set; }
        [DataMember]
        [Description("Döviz fiyatı. Kalemin döviz cinsinden birim fiyatıdır.")]
        public double? currprice { get; set; }
        /// <summary>
        /// Decimal, unlike price and currprice just above, which are double.
        /// </summary>
        [DataMember]
        [Description("Döviz işlem fiyatı. Kalemin işlemdeki döviz cinsinden fiyatıdır.")]
        public decimal? currpricetrans { get; set; }
        [DataMember]
        [Description("Toplam tutar. Kalemin toplam tutarıdır (miktar x fiyat).")]
        public decimal? total { get; set; }
        [DataMember]
        [Description("Para birimi kodu. Kalemin fiyatının hangi para biriminde olduğunu belirtir.")]
        public string currcode { get; set; }
        /// <summary>
        /// Stored as a string rather than a DateTime, so "31.12.2023" and "2023-12-31" are both
        /// accepted; any parsing or format check happens outside this class.
        /// </summary>
        [DataMember]
        [Description("Kur tarihi. Kalemin döviz kuru tarihi, DD.MM.YYYY formatında.")]
        public string currdate { get; set; }
        /// <summary>
        /// Nullable double; null means no exchange rate was supplied, which is distinct from a rate
        /// of 0.
        /// </summary>
        [DataMember]
        [Description("Döviz kuru. Kalemin döviz cinsinden fiyatı için kullanılan kur değeridir.")]
        public double? currexc { get; set; }
        [DataMember]
        [Description("Döviz toplamı. Kalemin döviz cinsinden toplam tutarıdır.")]
        public double? currtotal { get; set; }
        [DataMember]
        [Description("Derece kimlik numarası. Kalemin kalite veya derecesini belirten kimlik numarasıdır.")]
        public int? gradeid { get; set; }
        /// <summary>
        /// Non-nullable, unlike quantity2 and quantity3, so it always has a value and defaults to
        /// 0.0 when not set.
        /// </summary>
        [DataMember]
        [Description("Miktar. Kalemin işlemdeki miktarını belirtir.")]
        public double quantity { get; set; }
        [DataMember]
        [Description("İkinci miktar. Kalemin ikinci bir birimle ifade edilen miktarıdır.")]
        public double? quantity2 { get; set; }
        [DataMember]
        [Description("Üçüncü miktar. Kalemin üçüncü bir birimle ifade edilen miktarıdır.")]
        public double? quantity3 { get; set; }
        /// <summary>
        /// The f-quantities mirror quantity, quantity2 and quantity3, but all three are nullable.
        /// </summary>
        [DataMember]
        [Description("Fatura miktarı. Kalemin faturadaki miktarını belirtir.")]
        public double? fquantity { get; set; }
        [DataMember]
        [Description("İkinci fatura miktarı. Kalemin ikinci birimle faturadaki miktarını belirtir.")]
        public double? fquantity2 { get; set; }
        [DataMember]
        [Description("Üçüncü fatura miktarı. Kalemin üçüncü birimle faturadaki miktarını belirtir.")]
        public double? fquantity3 { get; set; }
        [DataMember]
        [Description("İşlem miktarı. Kalemin işlemdeki toplam miktarını belirtir.")]
        public double? quantitytrans { get; set; }
        /// <summary>
        /// Typed short?, while unitid below is int?; copying unitid into this property needs a
        /// cast, and values above 32767 do not fit.
        /// </summary>
        [DataMember]
        [Description("Birim kimlik numarası. Kalemin işlemde kullanılan birimin kimlik numarasıdır.")]
        public short? unitidtrans { get; set; }
        [DataMember]
        [Description("Maliyet fiyatı. Kalemin maliyet fiyatıdır.")]
        public double? costprice { get; set; }
        /// <summary>
        /// Non-nullable int, while storehouseid further down is int?, so the two differ in whether
        /// "not set" can be expressed.
        /// </summary>
        [DataMember]
        [Description("Depo kimlik numarası. Kalemin bulunduğu deponun kimlik numarasıdır.")]
        public int depotid { get; set; }
        /// <summary>
        /// Each of the six discounts is a separate nullable decimal; any of them can be null
        /// independently of the others.
        /// </summary>
        [DataMember]
        [Description("İndirim 1. Kaleme uygulanan birinci indirim oranıdır.")]
        public decimal? discount1 { get; set; }
        [DataMember]
        [Description("İndirim 2. Kaleme uygulanan ikinci indirim oranıdır.")]
        public decimal? discount2 { get; set; }
        [DataMember]
        [Description("İndirim 3. Kaleme uygulanan üçüncü indirim oranıdır.")]
        public decimal? discount3 { get; set; }
        [DataMember]
        [Description("İndirim 4. Kaleme uygulanan dördüncü indirim oranıdır.")]
        public decimal? discount4 { get; set; }
        [DataMember]
        [Description("İndirim 5. Kaleme uygulanan beşinci indirim oranıdır.")]
        public decimal? discount5 { get; set; }
        [DataMember]
        [Description("İndirim 6. Kaleme uygulanan altıncı indirim oranıdır.")]
        public decimal? discount6 { get; set; }
        /// <summary>
        /// Another date kept as text; see currdate.
        /// </summary>
        [DataMember]
        [Description("Vade tarihi. Kalemin ödeme vade tarihi, DD.MM.YYYY formatında.")]
        public string duedate { get; set; }
        [DataMember]
        [Description("Net fiyat. Kalemin indirimler sonrası net fiyatıdır.")]
        public double? netprice { get; set; }
        [DataMember]
        [Description("KDV oranı. Kaleme uygulanan KDV oranıdır.")]
        public decimal? vat { get; set; }
        /// <summary>
        /// A nullable bool holds three states: true, false or null for not specified.
        /// </summary>
        [DataMember]
        [Description("KDV dahil mi? Kalemin fiyatının KDV dahil olup olmadığını belirtir.")]
        public bool? vatinout { get; set; }
        [DataMember]
        [Description("Özel vergi. Kaleme uygulanan özel vergi tutarıdır.")]
        public decimal? taxprivate { get; set; }
        [DataMember]
        [Description("Özel vergi toplamı. Kalemin özel vergi toplam tutarıdır.")]
        public decimal? taxprivatetotal { get; set; }
        [DataMember]
        [Description("KDV toplamı. Kalemin KDV toplam tutarıdır.")]
        public decimal? vattotal { get; set; }
        [DataMember]
        [Description("İndirim toplamı. Kaleme uygulanan tüm indirimlerin toplam tutarıdır.")]
        public decimal? discounttotal { get; set; }
        [DataMember]
        [Description("KDV hariç indirim toplamı. Kaleme uygulanan indirimlerin KDV hariç toplam tutarıdır.")]
        public decimal? discounttotaloutvat { get; set; }
        [DataMember]
        [Description("Çalışan kimlik numarası. Kalemi işleme ekleyen çalışanın kimlik numarasıdır.")]
        public int? employeeid { get; set; }
        /// <summary>
        /// Nullable int; see unitidtrans for the width difference.
        /// </summary>
        [DataMember]
        [Description("Birim kimlik numarası. Kalemin ölçüm birimi kimlik numarasıdır.")]
        public int? unitid { get; set; }
        [DataMember]
        [Description("Net toplam. Kalemin indirimler ve vergiler sonrası net toplam tutarıdır.")]
        public decimal? nettotal { get; set; }
        /// <summary>
        /// Free-form string with no allowed values enforced here.
        /// </summary>
        [DataMember]
        [Description("Miktar seçimi. Kalemin miktar seçimine ilişkin özel bir koddur.")]
        public string qtyselect { get; set; }
        [DataMember]
        [Description("Birim dönüştürmeme. Kalemin biriminin dönüştürülüp dönüştürülmeyeceğini belirtir.")]
        public bool? notconvertunit { get; set; }
        /// <summary>
        /// The POS register and cashier are strings, while the department on posdepartman is a
        /// nullable int.
        /// </summary>
        [DataMember]
        [Description("POS kasa. Kalemin işlendiği POS kasasının kodu veya adıdır.")]
        public string poskasa { get; set; }
        [DataMember]
        [Description("POS kasiyer. Kalemi işleyen kasiyerin adı veya kodudur.")]
        public string poskasiyer { get; set; }
        [DataMember]
        [Description("POS departmanı. Kalemin işlendiği POS departmanının kimlik numarasıdır.")]
        public int? posdepartman { get; set; }
        [DataMember]
        [Description("Parti numarası. Kalemin parti veya lot numarasıdır.")]
        public string partyno { get; set; }
        [DataMember]
        [Description("Faiz oranı. Kaleme uygulanan faiz oranıdır.")]
        public double? interestrate { get; set; }
        /// <summary>
        /// Nullable double, separate from the discount1 to discount6 decimals.
        /// </summary>
        [DataMember]
        [Description("İndirim miktarı. Kaleme uygulanan indirim miktarıdır.")]
        public double? dquantity { get; set; }
        [DataMember]
        [Description("Proje kimlik numarası. Kalemin bağlı olduğu projenin kimlik numarasıdır.")]
        public int? projectid { get; set; }
        [DataMember]
        [Description("Muhasebe maliyet merkezi kimlik numarası. Kalemin bağlı olduğu maliyet merkezinin kimlik numarasıdır.")]
        public int? acccostcenterid { get; set; }
        /// <summary>
        /// Nullable short; the class defines no named status values.
        /// </summary>
        [DataMember]
        [Description("Durum. Kalemin işlem durumunu belirtir (ör. açık, kapalı).")]
        public short? status { get; set; }
        [DataMember]
        [Description("Stok fiyat tipi kimlik numarası. Kalemin fiyat tipinin kimlik numarasıdır.")]
        public int? stockpricetypeid { get; set; }
        [DataMember]
        [Description("Fiyat hareketi mi? Kalemin fiyatının hareketli olup olmadığını belirtir.")]
        public bool? priceact { get; set; }
        [DataMember]
        [Description("Değişken birim değeri. Kalemin değişken birim değeridir.")]
        public double? varunitvalue { get; set; }
        [DataMember]
        [Description("Bütçe kimlik numarası. Kalemin bağlı olduğu bütçenin kimlik numarasıdır.")]
        public int? budgetid { get; set; }
        [DataMember]
        [Description("Döviz indirim toplamı. Kaleme uygulanan indirimlerin döviz cinsinden toplam tutarıdır.")]
        public decimal? discountcurrtotal { get; set; }
        /// <summary>
        /// The three takeup values are nullable decimals with no relation between them enforced
        /// here.
        /// </summary>
        [DataMember]
        [Description("Alınan vergi çarpanı. Kalemin vergi hesaplamasında kullanılan çarpandır.")]
        public decimal? takeupmultitem { get; set; }
        [DataMember]
        [Description("Alınan vergi bölü. Kalemin vergi hesaplamasında kullanılan bölen değeridir.")]
        public decimal? takeupdivitem { get; set; }
        [DataMember]
        [Description("Alınan vergi toplamı. Kalemin alınan vergi toplam tutarıdır.")]
        public decimal? takeuptaxsumitem { get; set; }
        /// <summary>
        /// Six free-text reserve strings, rezerve1 to rezerve6, all null unless assigned.
        /// </summary>
        [DataMember]
        [Description("Yedek alan 1. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve1 { get; set; }
        [DataMember]
        [Description("Yedek alan 2. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve2 { get; set; }
        [DataMember]
        [Description("Yedek alan 3. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve3 { get; set; }
        [DataMember]
        [Description("Yedek alan 4. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve4 { get; set; }
        [DataMember]
        [Description("Yedek alan 5. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve5 { get; set; }
        [DataMember]
        [Description("Yedek alan 6. Kalemle ilgili ek bilgi için kullanılan yedek alandır.")]
        public string rezerve6 { get; set; }
        /// <summary>
        /// Measurement fields below are nullable doubles, so 0 and "not given" stay distinct.
        /// </summary>
        [DataMember]
        [Description("Gram. Kalemin gram cinsinden ağırlığıdır.")]
        public double? grams { get; set; }
        [DataMember]
        [Description("Genişlik. Kalemin genişlik ölçüsüdür.")]
        public double? width { get; set; }
        [DataMember]
        [Description("Fark fiyat oranı. Kalemin fiyat farkı oranıdır.")]
        public double? diffpriceper { get; set; }
        [DataMember]
        [Description("Fark fiyat birimi. Kalemin birim başına fiyat farkıdır.")]
        public double? diffpriceunit { get; set; }
        [DataMember]
        [Description("Fark fiyat toplamı. Kalemin toplam fiyat farkıdır.")]
        public double? diffpricetotal { get; set; }
        [DataMember]
        [Description("Eksi maliyet. Kalemin maliyetten düşülen tutarıdır.")]
        public double? minuscost { get; set; }
        /// <summary>
        /// Nullable int alongside the non-nullable depotid above.
        /// </summary>
        [DataMember]
        [Description("Depo kimlik numarası. Kalemin bulunduğu deponun kimlik numarasıdır.")]
        public int? storehouseid { get; set; }
        [DataMember]
        [Description("Araç kimlik numarası. Kalemin taşındığı aracın kimlik numarasıdır.")]
        public int? vehicleid { get; set; }
        /// <summary>
        /// Start and end counts are separate nullable doubles; nothing here requires end to be at
        /// least start.
        /// </summary>
        [DataMember]
        [Description("Araç başlangıç sayısı. Kalemin taşındığı araçtaki başlangıç sayısıdır.")]
        public double? vehiclecountstart { get; set; }
        [DataMember]
        [Description("Araç bitiş sayısı. Kalemin taşındığı araçtaki bitiş sayısıdır.")]
        public double? vehiclecountend { get; set; }
        [DataMember]
        [Description("Ürün ağacı kimlik numarası. Kalemin bağlı olduğu ürün ağacının kimlik numarasıdır.")]
        public int? pprotreeid { get; set; }
        /// <summary>
        /// Nullable bool with three states, like vatinout.
        /// </summary>
        [DataMember]
        [Description("BABS kontrolü. Kalemin BABS kontrolünden geçip geçmediğini belirtir.")]
        public bool? babscheck { get; set; }
        [DataMember]
        [Description("ÖTV oranı. Kaleme uygulanan ÖTV (Özel Tüketim Vergisi) oranıdır.")]
        public bool? otvrate { get; set; }
        [DataMember]
        [Description("Paketleme tipi kodu. Kalemin paketleme tipini belirtir.")]
        public string packingtypecode { get; set; }
        /// <summary>
        /// The packing id is a string, while the packing quantity below is an int.
        /// </summary>
        [DataMember]
        [Description("Paketleme kimlik numarası. Kalemin paketleme kimlik numarasıdır.")]
        public string packingid { get; set; }
        /// <summary>
        /// Nullable int, so only whole numbers of packages can be stored.
        /// </summary>
        [DataMember]
        [Description("Paket miktarı. Kalemin paketleme miktarını belirtir.")]
        public int? pquantity { get; set; }
        [DataMember]
        [Description("Açıklama 2. Kalemle ilgili ek bir açıklama veya not alanıdır.")]
        public string description2 { get; set; }
        [DataMember]
        [Description("FOB toplamı. Kalemin FOB (Free on Board) cinsinden toplam tutarıdır.")]
        public double? fobtotal { get; set; }
        /// <summary>
        /// Nullable short, range -32768 to 32767.
        /// </summary>
        [DataMember]
        [Description("Çarpan. Kalemin hesaplamasında kullanılan çarpandır.")]
        public short? multiplier { get; set; }
        [DataMember]
        [Description("Ülke. Kalemin bağlı olduğu ülkenin adı veya kodudur.")]
        public string country { get; set; }
        [DataMember]
        [Description("Ekleme yapan kullanıcı kimlik numarası. Kalemi ekleyen kullanıcının kimlik numarasıdır.")]
        public int? insertuserid { get; set; }
        /// <summary>
        /// Insert and edit timestamps are strings like the other dates, and the user ids beside
        /// them are nullable ints.
        /// </summary>
        [DataMember]
        [Description("Ekleme tarihi. Kalemin sisteme eklendiği tarih, DD.MM.YYYY formatında.")]
        public string insertdate { get; set; }
        [DataMember]
        [Description("Düzenleme yapan kullanıcı kimlik numarası. Kalemi düzenleyen kullanıcının kimlik numarasıdır.")]
        public int? edituserid { get; set; }
        [DataMember]
        [Description("Düzenleme tarihi. Kalemin son düzenleme tarihi, DD.MM.YYYY formatında.")]
        public string editdate { get; set; }
        [DataMember]
        [Description("Genel muhasebe alternatif kimlik numarası. Kalemin alternatif muhasebe kaydının kimlik numarasıdır.")]
        public int? glbalertid { get; set; }
        /// <summary>
        /// Has no initializer, so it is null until assigned; code that iterates it must handle
        /// null. The setter stores the reference it is given.
        /// </summary>
        [DataMember]
        [Description("Seri listesi. Kalemin bağlı olduğu seri veya lot numaralarının listesidir.")]
        public List<SeriesList> seriList { get; set; }

        // Read by EntegrasyonLib.AddStockReceiptNew.
        [DataMember] public string unit { get; set; }
        /// <summary>
        /// Unlike the properties above, this one and its neighbours have no Description, so tools
        /// reading descriptions find none for them.
        /// </summary>
        [DataMember] public string activitycode { get; set; }
        /// <summary>
        /// Kept as text like the other dates in this class.
        /// </summary>
        [DataMember] public string paydocdate { get; set; }
    }
}
