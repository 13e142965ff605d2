using System.ComponentModel;
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using System.Runtime;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Sevk kalemi modeli. İrsaliye/fiş satırlarına ait ürün, miktar, fiyat ve depo bilgilerini içerir.
    /// </summary>
    public class DeliveryAllItem : IEvrakItem
    {
        /// <summary>
        /// Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        /// </summary>
        [DataMember, Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        public Int32 companyid { get; set; }

        /// <summary>
        /// Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
        /// </summary>
        [DataMember, Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        public Int32 cperiodid { get; set; }

        /// <summary>
        /// Fiş/Belge ID'si. İşleme ait benzersiz fiş numarası.
        /// </summary>
        [DataMember, Description("Fiş/Belge ID'si. İşleme ait benzersiz fiş numarası.")]
        public System.String receiptid { get; set; }

        /// <summary>
        /// Kalem sıra numarası. Belgedeki kalemin sıra numarası.
        /// </summary>
        [DataMember, Description("Kalem sıra numarası. Belgedeki kalemin sıra numarası.")]
        public System.Int16? itemno { get; set; }

        /// <summary>
        /// İşlem kodu. Kaleme ait işlem türü kodu.
        /// </summary>
        [DataMember, Description("İşlem kodu. Kaleme ait işlem türü kodu.")]
        public System.String actioncode { get; set; }

        /// <summary>
        /// Kalem tipi. Ürün, hizmet vb. tip kodu.
        /// </summary>
        [DataMember, Description("Kalem tipi. Ürün, hizmet vb. tip kodu.")]
        public System.Int16? itemtype { get; set; }

        /// <summary>
        /// Stok ID'si. Kaleme ait stok numarası.
        /// </summary>
        [DataMember, Description("Stok ID'si. Kaleme ait stok numarası.")]
        public Int32 stockid { get; set; }

        /// <summary>
        /// Lot ID'si. Kaleme ait lot numarası.
        /// </summary>
        [DataMember, Description("Lot ID'si. Kaleme ait lot numarası.")]
        public Int32 LotId { get; set; }

        /// <summary>
        /// Lot işlemi. Kalemin lot işlemi olup olmadığını belirtir.
        /// </summary>
        [DataMember, Description("Lot işlemi. Kalemin lot işlemi olup olmadığını belirtir.")]
        public Boolean LotTrans { get; set; }

        /// <summary>
        /// Önceki belge ID'si. Kalemin önceki belge numarası.
        /// </summary>
        [DataMember, Description("Önceki belge ID'si. Kalemin önceki belge numarası.")]
        public Int32? exprevid { get; set; }

        /// <summary>
        /// Demirbaş ID'si. Kaleme ait demirbaş numarası.
        /// </summary>
        [DataMember, Description("Demirbaş ID'si. Kaleme ait demirbaş numarası.")]
        public System.Int32? fixtureid { get; set; }

        /// <summary>
        /// Barkod. Kaleme ait barkod numarası.
        /// </summary>
        [DataMember, Description("Barkod. Kaleme ait barkod numarası.")]
        public System.String barcode { get; set; }

        /// <summary>
        /// Açıklama. Kaleme ait açıklama metni.
        /// </summary>
        [DataMember, Description("Açıklama. Kaleme ait açıklama metni.")]
        public System.String description { get; set; }

        /// <summary>
        /// Tam içerik. Kaleme ait tam içerik bilgisi.
        /// </summary>
        [DataMember, Description("Tam içerik. Kaleme ait tam içerik bilgisi.")]
        public System.String fullcont { get; set; }

        /// <summary>
        /// Grup kodu. Kaleme ait grup veya kategori kodu.
        /// </summary>
        [DataMember, Description("Grup kodu. Kaleme ait grup veya kategori kodu.")]
        public System.String groupcode { get; set; }

        /// <summary>
        /// Özel kod 1. Kaleme ait kullanıcı tanımlı kod.
        /// </summary>
        [DataMember, Description("Özel kod 1. Kaleme ait kullanıcı tanımlı kod.")]
        public System.String speccode1 { get; set; }

        /// <summary>
        /// Özel kod 2. Kaleme ait ikinci kullanıcı tanımlı kod.
        /// </summary>
        [DataMember, Description("Özel kod 2. Kaleme ait ikinci kullanıcı tanımlı kod.")]
        public System.String speccode2 { get; set; }

        /// <summary>
        /// İşlem kodu. Kaleme ait işlem türü kodu.
        /// </summary>
        [DataMember, Description("İşlem kodu. Kaleme ait işlem türü kodu.")]
        public System.String transcode { get; set; }

        /// <summary>
        /// İşlem miktarı. Kaleme ait işlem miktarı.
        /// </summary>
        [DataMember, Description("İşlem miktarı. Kaleme ait işlem miktarı.")]
        public Double qtrans { get; set; }

        /// <summary>
        /// Birim fiyat. Kaleme ait birim fiyat.
        /// </summary>
        [DataMember, Description("Birim fiyat. Kaleme ait birim fiyat.")]
        public Double price { get; set; }

        /// <summary>
        /// Dövizli birim fiyat. Kaleme ait döviz cinsinden birim fiyat.
        /// </summary>
        [DataMember, Description("Dövizli birim fiyat. Kaleme ait döviz cinsinden birim fiyat.")]
        public Double currprice { get; set; }

        /// <summary>
        /// Dövizli işlem fiyatı.
        /// </summary>
        [DataMember, Description("Dövizli işlem fiyatı.")]
        public Decimal currpricetrans { get; set; }

        /// <summary>
        /// Toplam tutar. Kaleme ait toplam tutar.
        /// </summary>
        [DataMember, Description("Toplam tutar. Kaleme ait toplam tutar.")]
        public Decimal total { get; set; }

        /// <summary>
        /// Para birimi kodu. (Örn: TRY, USD)
        /// </summary>
        [DataMember, Description("Para birimi kodu. (Örn: TRY, USD)")]
        public System.String currcode { get; set; }

        /// <summary>
        /// Kur tarihi. Döviz kuru geçerlilik tarihi.
        /// </summary>
        [DataMember, Description("Kur tarihi. Döviz kuru geçerlilik tarihi.")]
        public System.String currdate { get; set; }

        /// <summary>
        /// Döviz kuru. Kaleme ait döviz kuru.
        /// </summary>
        [DataMember, Description("Döviz kuru. Kaleme ait döviz kuru.")]
        public double currexc { get; set; }

        /// <summary>
        /// Dövizli toplam tutar. Kaleme ait döviz cinsinden toplam.
        /// </summary>
        [DataMember, Description("Dövizli toplam tutar. Kaleme ait döviz cinsinden toplam.")]
        public Double currtotal { get; set; }

        /// <summary>
        /// Kalite ID'si. Kaleme ait kalite numarası.
        /// </summary>
        [DataMember, Description("Kalite ID'si. Kaleme ait kalite numarası.")]
        public Int32? gradeid { get; set; }

        /// <summary>
        /// Miktar. Kaleme ait miktar.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("Miktar. Kaleme ait miktar.")]
        public double quantity { get; set; }

        /// <summary>
        /// İkinci miktar. Alternatif birim miktarı.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("İkinci miktar. Alternatif birim miktarı.")]
        public double quantity2 { get; set; }

        /// <summary>
        /// Üçüncü miktar. Alternatif birim miktarı.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("Üçüncü miktar. Alternatif birim miktarı.")]
        public double quantity3 { get; set; }

        /// <summary>
        /// Fiziki miktar. Kalemin fiziki miktarı.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("Fiziki miktar. Kalemin fiziki miktarı.")]
        public double fquantity { get; set; }

        /// <summary>
        /// Fiziki ikinci miktar.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("Fiziki ikinci miktar.")]
        public double fquantity2 { get; set; }

        /// <summary>
        /// Fiziki üçüncü miktar.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("Fiziki üçüncü miktar.")]
        public double fquantity3 { get; set; }

        /// <summary>
        /// İşlem miktarı. Alternatif birim işlem miktarı.
        /// </summary>
        [DataMember(EmitDefaultValue = false), Description("İşlem miktarı. Alternatif birim işlem miktarı.")]
        public double quantitytrans { get; set; }

        /// <summary>
        /// İşlem birim ID'si.
        /// </summary>
        [DataMember, Description("İşlem birim ID'si.")]
        public Int16? unitidtrans { get; set; }

        /// <summary>
        /// Maliyet fiyatı. Kaleme ait maliyet tutarı.
        /// </summary>
        [DataMember, Description("Maliyet fiyatı. Kaleme ait maliyet tutarı.")]
        public Double costprice { get; set; }

        /// <summary>
        /// Depo ID'si. Kaleme ait depo numarası.
        /// </summary>
        [DataMember, Description("Depo ID'si. Kaleme ait depo numarası.")]
        public Int32 depotid { get; set; }

        /// <summary>
        /// 1. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("1. indirim oranı/tutarı.")]
        public decimal discount1 { get; set; }

        /// <summary>
        /// 2. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("2. indirim oranı/tutarı.")]
        public decimal discount2 { get; set; }

        /// <summary>
        /// 3. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("3. indirim oranı/tutarı.")]
        public decimal discount3 { get; set; }

        /// <summary>
        /// 4. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("4. indirim oranı/tutarı.")]
        public decimal discount4 { get; set; }

        /// <summary>
        /// 5. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("5. indirim oranı/tutarı.")]
        public decimal discount5 { get; set; }

        /// <summary>
        /// 6. indirim oranı/tutarı.
        /// </summary>
        [DataMember, Description("6. indirim oranı/tutarı.")]
        public decimal discount6 { get; set; }

        /// <summary>
        /// Vade tarihi. Kaleme ait ödeme vadesi.
        /// </summary>
        [DataMember, Description("Vade tarihi. Kaleme ait ödeme vadesi.")]
        public System.String duedate { get; set; }

        /// <summary>
        /// Net fiyat. Kaleme ait net birim fiyat.
        /// </summary>
        [DataMember, Description("Net fiyat. Kaleme ait net birim fiyat.")]
        public Double netprice { get; set; }

        /// <summary>
        /// KDV oranı. Kaleme ait KDV oranı.
        /// </summary>
        [DataMember, Description("KDV oranı. Kaleme ait KDV oranı.")]
        public Decimal vat { get; set; }

        /// <summary>
        /// KDV dahil/haric. Kalemin KDV dahil olup olmadığını belirtir.
        /// </summary>
        [DataMember, Description("KDV dahil/haric. Kalemin KDV dahil olup olmadığını belirtir.")]
        public Boolean vatinout { get; set; }

        /// <summary>
        /// Özel vergi tutarı. Kaleme ait özel vergi bedeli.
        /// </summary>
        [DataMember, Description("Özel vergi tutarı. Kaleme ait özel vergi bedeli.")]
        public Decimal taxprivate { get; set; }

        /// <summary>
        /// Özel vergi toplamı. Kaleme ait özel vergi toplamı.
        /// </summary>
        [DataMember, Description("Özel vergi toplamı. Kaleme ait özel vergi toplamı.")]
        public Decimal taxprivatetotal { get; set; }

        /// <summary>
        /// KDV toplamı. Kaleme ait KDV toplamı.
        /// </summary>
        [DataMember, Description("KDV toplamı. Kaleme ait KDV toplamı.")]
        public Decimal vattotal { get; set; }

        /// <summary>
        /// Toplam indirim tutarı. Kaleme ait toplam indirim bedeli.
        /// </summary>
        [DataMember, Description("Toplam indirim tutarı. Kaleme ait toplam indirim bedeli.")]
        public Decimal discounttotal { get; set; }

        /// <summary>
        /// KDV hariç indirim toplamı.
        /// </summary>
        [DataMember, Description("KDV hariç indirim toplamı.")]
        public Decimal discounttotaloutvat { get; set; }

        /// <summary>
        /// Çalışan ID'si. Kalemi işleyen personel numarası.
        /// </summary>
        [DataMember, Description("Çalışan ID'si. Kalemi işleyen personel numarası.")]
        public Int32? employeeid { get; set; }

        /// <summary>
        /// Birim ID'si. Kaleme ait birim numarası.
        /// </summary>
        [DataMember, Description("Birim ID'si. Kaleme ait birim numarası.")]
        public Int32? unitid { get; set; }

        /// <summary>
        /// Net toplam. Kaleme ait net toplam tutar.
        /// </summary>
        [DataMember, Description("Net toplam. Kaleme ait net toplam tutar.")]
        public Decimal nettotal { get; set; }

        /// <summary>
        /// Miktar seçimi. Kaleme ait miktar seçimi açıklaması.
        /// </summary>
        [DataMember, Description("Miktar seçimi. Kaleme ait miktar seçimi açıklaması.")]
        public System.String qtyselect { get; set; }

        /// <summary>
        /// Birim dönüşümü yapılmasın. Kalemin birim dönüşümü yapılmayacağını belirtir.
        /// </summary>
        [DataMember, Description("Birim dönüşümü yapılmasın. Kalemin birim dönüşümü yapılmayacağını belirtir.")]
        public Boolean notconvertunit { get; set; }

        /// <summary>
        /// POS kasa kodu. Kaleme ait POS kasa kodu.
        /// </summary>
        [DataMember, Description("POS kasa kodu. Kaleme ait POS kasa kodu.")]
        public System.String poskasa { get; set; }

        /// <summary>
        /// POS kasiyer kodu. Kaleme ait POS kasiyer kodu.
        /// </summary>
        [DataMember, Description("POS kasiyer kodu. Kaleme ait POS kasiyer kodu.")]
        public System.String poskasiyer { get; set; }

        /// <summary>
        /// POS departman kodu. Kaleme ait POS departman kodu.
        /// </summary>
        [DataMember, Description("POS departman kodu. Kaleme ait POS departman kodu.")]
        public System.Int32? posdepartman { get; set; }

        /// <summary>
        /// Parti numarası. Kaleme ait parti numarası.
        /// </summary>
        [DataMember, Description("Parti numarası. Kaleme ait parti numarası.")]
        public System.String partyno { get; set; }

        /// <summary>
        /// Faiz oranı. Kaleme ait faiz oranı.
        /// </summary>
        [DataMember, Description("Faiz oranı. Kaleme ait faiz oranı.")]
        public Double interestrate { get; set; }

        /// <summary>
        /// Dağıtım miktarı. Kaleme ait dağıtım miktarı.
        /// </summary>
        [DataMember, Description("Dağıtım miktarı. Kaleme ait dağıtım miktarı.")]
        public Double dquantity { get; set; }

        /// <summary>
        /// Proje ID'si. Kaleme ait proje numarası.
        /// </summary>
        [DataMember, Description("Proje ID'si. Kaleme ait proje numarası.")]
        public System.Int32? projectid { get; set; }

        /// <summary>
        /// Muhasebe masraf merkezi ID'si.
        /// </summary>
        [DataMember, Description("Muhasebe masraf merkezi ID'si.")]
        public Int32? acccostcenterid { get; set; }

        /// <summary>
        /// Kalem durumu. Onaylı, iptal vb. durum kodu.
        /// </summary>
        [DataMember, Description("Kalem durumu. Onaylı, iptal vb. durum kodu.")]
        public Int16? status { get; set; }

        /// <summary>
        /// Stok fiyat tipi ID'si.
        /// </summary>
        [DataMember, Description("Stok fiyat tipi ID'si.")]
        public Int32? stockpricetypeid { get; set; }

        /// <summary>
        /// Fiyat aktarıldı mı. Kalemin fiyatının aktarıldığını belirtir.
        /// </summary>
        [DataMember, Description("Fiyat aktarıldı mı. Kalemin fiyatının aktarıldığını belirtir.")]
        public Boolean priceact { get; set; }

        /// <summary>
        /// Değişken birim değeri. Kaleme ait değişken birim değeri.
        /// </summary>
        [DataMember, Description("Değişken birim değeri. Kaleme ait değişken birim değeri.")]
        public Double varunitvalue { get; set; }

        /// <summary>
        /// Bütçe ID'si. Kaleme ait bütçe numarası.
        /// </summary>
        [DataMember, Description("Bütçe ID'si. Kaleme ait bütçe numarası.")]
        public Int32? budgetid { get; set; }

        /// <summary>
        /// Dövizli indirim toplamı. Kaleme ait döviz cinsinden indirim toplamı.
        /// </summary>
        [DataMember, Description("Dövizli indirim toplamı. Kaleme ait döviz cinsinden indirim toplamı.")]
        public Decimal discountcurrtotal { get; set; }

        /// <summary>
        /// Vergi çarpanı. Kaleme ait vergi çarpanı.
        /// </summary>
        [DataMember, Description("Vergi çarpanı. Kaleme ait vergi çarpanı.")]
        public Decimal takeupmultitem { get; set; }

        /// <summary>
        /// Vergi böleni. Kaleme ait vergi böleni.
        /// </summary>
        [DataMember, Description("Vergi böleni. Kaleme ait vergi böleni.")]
        public Decimal takeupdivitem { get; set; }

        /// <summary>
        /// Alınan vergi toplamı. Kaleme ait alınan vergi toplamı.
        /// </summary>
        [DataMember, Description("Alınan vergi toplamı. Kaleme ait alınan vergi toplamı.")]
        public Decimal takeuptaxsumitem { get; set; }

        /// <summary>
        /// Rezerve alanı 1. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 1. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve1 { get; set; }

        /// <summary>
        /// Rezerve alanı 2. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 2. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve2 { get; set; }

        /// <summary>
        /// Rezerve alanı 3. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 3. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve3 { get; set; }

        /// <summary>
        /// Rezerve alanı 4. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 4. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve4 { get; set; }

        /// <summary>
        /// Rezerve alanı 5. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 5. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve5 { get; set; }

        /// <summary>
        /// Rezerve alanı 6. Kaleme ait ek bilgi alanı.
        /// </summary>
        [DataMember, Description("Rezerve alanı 6. Kaleme ait ek bilgi alanı.")]
        public System.String rezerve6 { get; set; }

        /// <summary>
        /// Gramaj. Kaleme ait gramaj bilgisi.
        /// </summary>
        [DataMember, Description("Gramaj. Kaleme ait gramaj bilgisi.")]
        public double grams { get; set; }

        /// <summary>
        /// Genişlik. Kaleme ait genişlik bilgisi.
        /// </summary>
        [DataMember, Description("Genişlik. Kaleme ait genişlik bilgisi.")]
        public double width { get; set; }

        /// <summary>
        /// Fiyat farkı oranı. Kaleme ait fiyat farkı oranı.
        /// </summary>
        [DataMember, Description("Fiyat farkı oranı. Kaleme ait fiyat farkı oranı.")]
        public double diffpriceper { get; set; }

        /// <summary>
        /// Fiyat farkı birim tutarı. Kaleme ait fiyat farkı birim tutarı.
        /// </summary>
        [DataMember, Description("Fiyat farkı birim tutarı. Kaleme ait fiyat farkı birim tutarı.")]
        public double diffpriceunit { get; set; }

        /// <summary>
        /// Fiyat farkı toplamı. Kaleme ait fiyat farkı toplamı.
        /// </summary>
        [DataMember, Description("Fiyat farkı toplamı. Kaleme ait fiyat farkı toplamı.")]
        public double diffpricetotal { get; set; }

        /// <summary>
        /// Negatif maliyet. Kaleme ait negatif maliyet tutarı.
        /// </summary>
        [DataMember, Description("Negatif maliyet. Kaleme ait negatif maliyet tutarı.")]
        public double minuscost { get; set; }

        /// <summary>
        /// Ambar ID'si. Kaleme ait ambar numarası.
        /// </summary>
        [DataMember, Description("Ambar ID'si. Kaleme ait ambar numarası.")]
        public Int32? storehouseid { get; set; }

        /// <summary>
        /// Araç ID'si. Kaleme ait araç numarası.
        /// </summary>
        [DataMember, Description("Araç ID'si. Kaleme ait araç numarası.")]
        public Int32? vehicleid { get; set; }

        /// <summary>
        /// Araç başlangıç sayısı. Kaleme ait araç başlangıç miktarı.
        /// </summary>
        [DataMember, Description("Araç başlangıç sayısı. Kaleme ait araç başlangıç miktarı.")]
        public double vehiclecountstart { get; set; }

        /// <summary>
        /// Araç bitiş sayısı. Kaleme ait araç bitiş miktarı.
        /// </summary>
        [DataMember, Description("Araç bitiş sayısı. Kaleme ait araç bitiş miktarı.")]
        public double vehiclecountend { get; set; }

        /// <summary>
        /// Protree ID'si. Kaleme ait proses ağacı numarası.
        /// </summary>
        [DataMember, Description("Protree ID'si. Kaleme ait proses ağacı numarası.")]
        public Int32? pprotreeid { get; set; }

        /// <summary>
        /// BABS kontrolü. Kalemin BABS kontrolünden geçip geçmediği.
        /// </summary>
        [DataMember, Description("BABS kontrolü. Kalemin BABS kontrolünden geçip geçmediği.")]
        public Boolean babscheck { get; set; }

        /// <summary>
        /// OTV oranı. Kalemin ÖTV oranı.
        /// </summary>
        [DataMember, Description("OTV oranı. Kalemin ÖTV oranı.")]
        public Boolean otvrate { get; set; }

        /// <summary>
        /// Paket tipi kodu. Kaleme ait paket tipi kodu.
        /// </summary>
        [DataMember, Description("Paket tipi kodu. Kaleme ait paket tipi kodu.")]
        public System.String packingtypecode { get; set; }

        /// <summary>
        /// Paket ID'si. Kaleme ait paket numarası.
        /// </summary>
        [DataMember, Description("Paket ID'si. Kaleme ait paket numarası.")]
        public System.String packingid { get; set; }

        /// <summary>
        /// Paket miktarı. Kaleme ait paket miktarı.
        /// </summary>
        [DataMember, Description("Paket miktarı. Kaleme ait paket miktarı.")]
        public System.Int32? pquantity { get; set; }

        /// <summary>
        /// Açıklama 2. Kaleme ait ek açıklama alanı.
        /// </summary>
        [DataMember, Description("Açıklama 2. Kaleme ait ek açıklama alanı.")]
        public System.String description2 { get; set; }

        /// <summary>
        /// FOB toplamı. Kaleme ait FOB tutarı.
        /// </summary>
        [DataMember, Description("FOB toplamı. Kaleme ait FOB tutarı.")]
        public double fobtotal { get; set; }

        /// <summary>
        /// Çarpan. Kaleme ait çarpan değeri.
        /// </summary>
        [DataMember, Description("Çarpan. Kaleme ait çarpan değeri.")]
        public Int16? multiplier { get; set; }

        /// <summary>
        /// Ülke bilgisi. Kaleme ait ülke bilgisi.
        /// </summary>
        [DataMember, Description("Ülke bilgisi. Kaleme ait ülke bilgisi.")]
        public System.String country { get; set; }

        /// <summary>
        /// Ekleyen kullanıcı ID'si. Kalemi ekleyen kullanıcının numarası.
        /// </summary>
        [DataMember, Description("Ekleyen kullanıcı ID'si. Kalemi ekleyen kullanıcının numarası.")]
        public System.Int32? insertuserid { get; set; }

        /// <summary>
        /// Eklenme tarihi. Kalemin sisteme eklenme tarihi.
        /// </summary>
        [DataMember, Description("Eklenme tarihi. Kalemin sisteme eklenme tarihi.")]
        public System.String insertdate { get; set; }

        /// <summary>
        /// Düzenleyen kullanıcı ID'si. Kalemi düzenleyen kullanıcının numarası.
        /// </summary>
        [DataMember, Description("Düzenleyen kullanıcı ID'si. Kalemi düzenleyen kullanıcının numarası.")]
        public Int32? edituserid { get; set; }

        /// <summary>
        /// Düzenlenme tarihi. Kalemin son düzenlenme tarihi.
        /// </summary>
        [DataMember, Description("Düzenlenme tarihi. Kalemin son düzenlenme tarihi.")]
        public System.String editdate { get; set; }

        /// <summary>
        /// Global uyarı ID'si. Kaleme ait global uyarı numarası.
        /// </summary>
        [DataMember, Description("Global uyarı ID'si. Kaleme ait global uyarı numarası.")]
        public Int32? glbalertid { get; set; }

        /// <summary>
        /// Seri numara listesi. Kaleme ait ürünlerin seri numaraları.
        /// </summary>
        [DataMember, Description("Seri numara listesi. Kaleme ait ürünlerin seri numaraları.")]
        public List<SeriesList> seriList { get; set; }

        // Read by EntegrasyonLib.AddDeliveryNew.
        [DataMember] public string stocktypelines { get; set; }
        [DataMember] public double baseunitamount { get; set; }
        [DataMember] public double localprice { get; set; }
        [DataMember] public double packageprice { get; set; }
        [DataMember] public double discountrate { get; set; }
        [DataMember] public double usdamount { get; set; }
        [DataMember] public double packunitsamount { get; set; }
        [DataMember] public double mainunitsamount { get; set; }
        [DataMember] public double discountedunitprice { get; set; }
        [DataMember] public double discountedprice { get; set; }
        [DataMember] public string unitcode { get; set; }
        [DataMember] public double conversionratelines { get; set; }
        [DataMember] public string specialcode { get; set; }

        // IEvrakItem members read by EntegrasyonLib.AddSevk.
        [DataMember] public string UnitCode1 { get; set; }
        [DataMember] public string UnitCode2 { get; set; }
        [DataMember] public int ColorCodeId { get; set; }
        [DataMember] public double IndRate { get; set; }
        [DataMember] public double DiscTotal { get; set; }
        [DataMember] public double ActTotal { get; set; }
        [DataMember] public double AD_MIKTAR { get; set; }
        [DataMember] public double ADV_END_WEIGHT { get; set; }
        [DataMember] public string StockSeriesAdvancedQty { get; set; }
    }
}
