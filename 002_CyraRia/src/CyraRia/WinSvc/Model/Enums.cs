/*
 * Declares the fixed code sets used by the service's data contracts: item kinds, tree and document
 * statuses, account and address kinds, currencies, delivery and invoice kinds, action codes and
 * control process kinds. Each member has an explicit number, and most enums also carry a
 * Description text that can be read at run time from the attribute. Under DataContractSerializer,
 * enums marked DataContract are sent by member name, and only members tagged EnumMember can be
 * serialized, so any new member there needs that attribute.
 */
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// ItemType has no member for zero, so a default-initialized value is 0 and matches neither
    /// Product nor Operation.
    /// </summary>
    [DataContract]
    public enum ItemType
    {
        [EnumMember]
        [Description("Ürün tipini belirtir.")]
        Product = 1,

        [EnumMember]
        [Description("Operasyon tipini belirtir.")]
        Operation = 2
    }

    /// <summary>
    /// Status starts Open at 1, while the offer, order, stock transfer, invoice and delivery
    /// statuses start Open at 2, so these numbers can't be cast from one enum to another.
    /// </summary>
    [DataContract]
    public enum Status
    {
        [EnumMember]
        [Description("Ürün ağacının açık olduğunu belirtir.")]
        Open = 1,

        [EnumMember]
        [Description("Ürün ağacının kapalı olduğunu belirtir.")]
        Closed = 2
    }

    [Description("Cari tipini belirten enum. Müşteri, tedarikçi veya her ikisi olabilir.")]
    [DataContract]
    public enum ActType
    {
        [EnumMember]
        [Description("Müşteri. Alıcı cari tipidir.")]
        Purchaser = 500,

        [EnumMember]
        [Description("Tedarikçi. Satıcı cari tipidir.")]
        Vendor = 501,

        [EnumMember]
        [Description("Hem müşteri hem tedarikçi.")]
        PurchaserVendor = 502
    }

    [Description("Adres tipini belirten enum. İş, ev, fatura, teslimat veya diğer adres tipleri.")]
    [DataContract]
    public enum AddressType
    {
        /// <summary>
        /// Values jump from 3002 to 3004, so 3003 names no address kind, and code that casts stored
        /// numbers must handle an unmatched value itself.
        /// </summary>
        [EnumMember]
        [Description("İş adresi. Firmanın iş yeri adresi.")]
        Business = 3000,

        [EnumMember]
        [Description("Ev adresi. Kişisel adres.")]
        Home = 3001,

        [EnumMember]
        [Description("Fatura adresi. Fatura gönderim adresi.")]
        Invoice = 3002,

        [EnumMember]
        [Description("Teslimat adresi. Ürün veya hizmet teslimat adresi.")]
        Delivery = 3004,

        [EnumMember]
        [Description("Diğer adresler.")]
        Other = 3005
    }

    [Description("Para birimi kodları")]
    [DataContract]
    public enum CurrCode
    {
        /// <summary>
        /// TL is 0, so an unset CurrCode field defaults to Turkish lira.
        /// </summary>
        [EnumMember]
        [Description("Türk Lirası")]
        TL = 0,

        [EnumMember]
        [Description("Euro")]
        EUR = 1,

        [EnumMember]
        [Description("Amerikan Doları")]
        USD = 2,

        [EnumMember]
        [Description("İngiliz Sterlini")]
        GBP = 3,

        [EnumMember]
        [Description("Japon Yeni")]
        JPY = 4
    }

    [DataContract]
    public enum OfferStatus
    {
        [EnumMember]
        [Description("Teklif açık durumda. İşlem yapılabilir.")]
        Open = 2,

        [EnumMember]
        [Description("Teklif kapalı durumda. İşlem tamamlanmış.")]
        Closed = 3,

        [EnumMember]
        [Description("Teklif iptal edilmiş. Geçersiz durumda.")]
        Canceled = 4
    }

    [Description("Sipariş durumları")]
    [DataContract]
    public enum OrderStatus
    {
        [EnumMember]
        [Description("Açık sipariş")]
        Open = 2,

        [EnumMember]
        [Description("Kapatılmış sipariş")]
        Closed = 3,

        [EnumMember]
        [Description("İptal edilmiş sipariş")]
        Canceled = 4
    }

    [DataContract]
    public enum StockTransRecStatus
    {
        [EnumMember]
        [Description("Açık durum. Stok transfer işleminin henüz tamamlanmadığını veya işlenmediğini ifade eder.")]
        Open = 2,

        [EnumMember]
        [Description("Kapalı durum. Stok transfer işleminin tamamlandığını ve işleme alındığını belirtir.")]
        Closed = 3
    }

    [DataContract]
    public enum InvoiceStatus
    {
        [EnumMember]
        Open = 2,

        [EnumMember]
        Closed = 3,

        [EnumMember]
        Canceled = 4
    }

    [DataContract]
    public enum DeliveryType
    {
        /// <summary>
        /// Delivery and invoice kinds use separate numbers for the same trade: Satis is 102 here
        /// but 101 in InvoiceType. Mapping between the two therefore needs an explicit table, not a
        /// cast.
        /// </summary>
        [EnumMember]
        Satis = 102,
        [EnumMember]
        Satinalma = 202,
        [EnumMember]
        SatisIade = 120,
        [EnumMember]
        SatinalmaIade = 220
    }

    [DataContract]
    public enum InvoiceType
    {
        [EnumMember]
        Satis = 101,

        [EnumMember]
        Satinalma = 201,

        [EnumMember]
        SatisIade = 104,

        [EnumMember]
        SatinalmaIade = 204
    }

    [DataContract]
    public enum DeliveryStatus
    {
        [EnumMember]
        Open = 2,

        [EnumMember]
        Closed = 3,

        [EnumMember]
        Canceled = 4,
    }

    [DataContract]
    public enum ActionCode
    {
        /// <summary>
        /// Stock is 0 and therefore the value of an unset ActionCode.
        /// </summary>
        [EnumMember]
        Stock = 0,

        [EnumMember]
        Gelir = 1,

        [EnumMember]
        Gider = 2,
    }

    /// <summary>
    /// ContProcType has no DataContract or EnumMember attributes, unlike the enums above, and its
    /// values start at 15101.
    /// </summary>
    [Description("Kontrol İşlem Türü - Teknik kontrollerde kullanılan işlem türleri")]
    public enum ContProcType
    {
        [Description("İlk Onay - Üretim sonrası ilk kontrol aşaması")]
        IlkOnay = 15101,
        [Description("Frekans Kontrolü - Belirli aralıklarla yapılan periyodik kontrol")]
        FrekansiyelKontrol = 15102,
    }
}
