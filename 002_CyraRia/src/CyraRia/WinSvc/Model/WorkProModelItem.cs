/*
 * Describes one input line of a production work order: the stock, lot and grade consumed, up to
 * three quantities, where any loss is booked, and price, VAT, discount and stock-code data. Every
 * member is a plain auto-property with no logic, so values arrive and leave exactly as the caller
 * or message sets them. The attributes only attach length limits and descriptive text.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace CyraRia.WinSvc.Model

{
    //WorkProcess
    [Description("Üretim İş Emri Kalemleri - Üretimde kullanılan hammaddeleri tanımlayan sınıf")]
    public class WorkProModelItem
    {
        /// <summary>
        /// The StringLength limits here and below take effect only when DataAnnotations validation
        /// is run on the object; assigning or deserializing a longer string still succeeds.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Stok Numarası - Kullanılan hammaddenin stok numarası")]
        public string StockNo { get; set; }

        [DataMember]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Lot Numarası - Kullanılan hammaddenin lot numarası")]
        public string LotNo { get; set; }


        [DataMember]
        [Description("Kalite Derecesi - Kullanılan hammaddenin kalite derecesi")]
        [StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string GradeName { get; set; }


        /// <summary>
        /// Nothing ties Quantity to Quantity2 or Quantity3; each is stored on its own and is 0 when
        /// unset.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Miktar 1 - Birinci ölçü birimine göre kullanılan miktar")]
        public double Quantity { get; set; }


        [DataMember]
        [Description("Miktar 2 - İkinci ölçü birimine göre kullanılan miktar")]
        public double Quantity2 { get; set; }


        [DataMember]
        [Description("Miktar 3 - Üçüncü ölçü birimine göre kullanılan miktar")]
        public double Quantity3 { get; set; }


        [DataMember]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Fire Deposu - Fire olarak düşülecek depo numarası")]
        public string LossDepotNo { get; set; }


        [DataMember]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Fire Stok Numarası - Fire olarak düşülecek stok numarası")]
        public string LossStockNo { get; set; }


        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Fire Kalite Derecesi - Fire olarak düşülecek ürünün kalite derecesi")]
        public string LossGradeName { get; set; }


        /// <summary>
        /// LossQuantity is not compared with Quantity here, so any loss figure is stored as given.
        /// </summary>
        [DataMember]
        [Description("Fire Miktarı - Bu hammaddeden oluşan fire miktarı")]
        public double LossQuantity { get; set; }


        /// <summary>
        /// The date is kept as a string, with no parsing or format check in this class.
        /// </summary>
        [DataMember]
        [Description("Kur Tarihi - Döviz kuru tarihi")]
        public string currdate { get; set; }

        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Açıklama - Bu kalem hakkında detaylı açıklama")]
        public string Description { get; set; }

        // The line's price, VAT rate, discount, date and the stock codes that AddWorker reads.
        [DataMember]
        public double BirimFiyat { get; set; }

        /// <summary>
        /// Typed double, so a fractional rate such as 0.5 is kept as given.
        /// </summary>
        [DataMember]
        public double KDVOrani { get; set; }

        [DataMember]
        public double IskontoTutari { get; set; }

        [DataMember]
        public string Tarih { get; set; }

        [DataMember]
        public string SevkStokKartKodu { get; set; }

        [DataMember]
        public string StokKartKodu1 { get; set; }
    }
}
