/*
 * Holds one production work order for transfer: the produced stock, depot, lot and quantity, loss
 * (fire) details, company and period ids, the fiche's account and totals, and the list of consumed
 * item lines. Each contract property reads and writes a private field, and the data-contract
 * attributes decide which members are serialized and which must be present. The constructor and
 * the deserializing callback both run SetDefaults, so currency and rate date start from the same
 * values whether the object is built in code or read from a stream. Length limits apply only when
 * a validator checks the attributes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Üretim İş Emri Modeli - Üretim süreçlerini yönetmek için kullanılan ana model sınıfı
    /// </summary>
    [DataContract]
    [Description("Üretim İş Emri Modeli - Üretim süreçlerini yönetmek için kullanılan ana model sınıfı")]
    public class WorkProModel
    {
        /// <summary>
        /// Backing fields for the contract properties. DataMember sits on the properties, so
        /// serialized names come from the property names, not from these field names.
        /// </summary>
        private string apiKey;
        private string receiptNo;
        private string transDate;
        private string depotNo;
        private string stockNo;
        private string lotNo;
        private string gradeName;
        private string employeeNo;
        private string description;
        private double quantity;
        /// <summary>
        /// Backs the lowercase currcode property; the two names differ only in case, and the
        /// serialized name is currcode.
        /// </summary>
        private CurrCode currCode;
        private string currDate;
        private double lossQuantity;
        private string lossStokcNo;
        private string lossGradeName;
        private string lossDepotNo;
        private int companyId;
        /// <summary>
        /// Backs Cperiodid, which is also the name the period id carries in serialized data.
        /// </summary>
        private int cPeriodId;
        private List<WorkProModelItem> workProItemList;

        /// <summary>
        /// Runs SetDefaults so an object built in code starts with TL and today's date; the item
        /// list and every other field stay null or zero until assigned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WorkProModel()
        {
            SetDefaults();
        }

        /// <summary>
        /// DataContractSerializer creates the object without calling the constructor, so this
        /// callback applies the same defaults before members are read. Values present in the input
        /// then overwrite them, and a missing currcode or currdate keeps its default.
        /// </summary>
        [OnDeserializing]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDeserializing(StreamingContext context)
        {
            SetDefaults();
        }

        /// <summary>
        /// Assigns through the properties, so both defaults land in currCode and currDate. The date
        /// string comes from DateTime.ToString under the current culture and carries a midnight
        /// time part; under tr-TR it reads day.month.year followed by 00:00:00.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDefaults()
        {
            // Varsayılan para birimi TL olarak ayarlanıyor
            currcode = CurrCode.TL;
            // Kur tarihi varsayılan olarak bugünün tarihi olarak ayarlanıyor
            currdate = DateTime.Now.Date.ToString();
        }

        /// <summary>
        /// With IsRequired true and EmitDefaultValue false, DataContractSerializer throws when
        /// serializing a null key and when deserializing input that lacks it, and the other
        /// required members behave the same way. The limit of 10 is checked only by a validator,
        /// never by the setter.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ApiKey { [MethodImpl(MethodImplOptions.NoInlining)] get { return apiKey; } [MethodImpl(MethodImplOptions.NoInlining)] set { apiKey = value; } }
        
        [Description("Fiş Numarası - Üretim işleminin benzersiz fiş numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ReceiptNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return receiptNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { receiptNo = value; } }
        
        /// <summary>
        /// A plain string with no length limit and no parsing here; the day.month.year shape named
        /// in the description is not enforced by this class.
        /// </summary>
        [Description("İşlem Tarihi - Üretim işleminin yapıldığı tarih (gg.aa.yyyy formatında)")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string TransDate { [MethodImpl(MethodImplOptions.NoInlining)] get { return transDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { transDate = value; } }
        
        [Description("Depo Numarası - Üretimin yapıldığı depo numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string DepotNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return depotNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { depotNo = value; } }
        
        [Description("Stok Numarası - Üretimi yapılan ürünün stok numarası")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string StockNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return stockNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { stockNo = value; } }
        
        [Description("Lot Numarası - Üretim partisinin lot numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string LotNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return lotNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { lotNo = value; } }
        
        [Description("Kalite Derecesi - Üretilen ürünün kalite derecesi")]
        [StringLength(150, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string GradeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return gradeName; } [MethodImpl(MethodImplOptions.NoInlining)] set { gradeName = value; } }
        
        [Description("Personel Numarası - Üretimi yapan personelin numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string EmployeeNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return employeeNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { employeeNo = value; } }
        
        [Description("Açıklama - Üretim işlemi hakkında genel açıklama")]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string Description { [MethodImpl(MethodImplOptions.NoInlining)] get { return description; } [MethodImpl(MethodImplOptions.NoInlining)] set { description = value; } }
        
        /// <summary>
        /// Because it is required and default values are not emitted, a quantity of exactly 0 makes
        /// DataContractSerializer throw during serialization instead of writing 0.
        /// </summary>
        [Description("Miktar - Üretilen ürün miktarı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public double Quantity { [MethodImpl(MethodImplOptions.NoInlining)] get { return quantity; } [MethodImpl(MethodImplOptions.NoInlining)] set { quantity = value; } }
        
        /// <summary>
        /// Not required, so input without it keeps the TL set by SetDefaults.
        /// </summary>
        [Description("Para Birimi - İşlemde kullanılan para birimi (Varsayılan: TL)")]
        [DataMember]
        public CurrCode currcode { [MethodImpl(MethodImplOptions.NoInlining)] get { return currCode; } [MethodImpl(MethodImplOptions.NoInlining)] set { currCode = value; } }
        
        /// <summary>
        /// Defaults to the current date string from SetDefaults, not to TransDate; nothing in this
        /// class copies one into the other.
        /// </summary>
        [Description("Kur Tarihi - Döviz kuru tarihi (Varsayılan: İşlem tarihi)")]
        [DataMember]
        public string currdate { [MethodImpl(MethodImplOptions.NoInlining)] get { return currDate; } [MethodImpl(MethodImplOptions.NoInlining)] set { currDate = value; } }
        
        // Fire Bilgileri
        [Description("Fire Miktarı - Üretim sırasındaki fire miktarı")]
        [DataMember]
        public double LossQuantity { [MethodImpl(MethodImplOptions.NoInlining)] get { return lossQuantity; } [MethodImpl(MethodImplOptions.NoInlining)] set { lossQuantity = value; } }
        
        [Description("Fire Stok Numarası - Fire olarak düşülecek stok numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string LossStokcNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return lossStokcNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { lossStokcNo = value; } }
        
        [Description("Fire Kalite Derecesi - Fire olarak düşülecek ürünün kalite derecesi")]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string LossGradeName { [MethodImpl(MethodImplOptions.NoInlining)] get { return lossGradeName; } [MethodImpl(MethodImplOptions.NoInlining)] set { lossGradeName = value; } }
        
        [Description("Fire Deposu - Fire olarak düşülecek depo numarası")]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember]
        public string LossDepotNo { [MethodImpl(MethodImplOptions.NoInlining)] get { return lossDepotNo; } [MethodImpl(MethodImplOptions.NoInlining)] set { lossDepotNo = value; } }

        /// <summary>
        /// A plain int with no default set, so an unset company id is written as 0 and read back as
        /// 0.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
        public int CompanyId { [MethodImpl(MethodImplOptions.NoInlining)] get { return companyId; } [MethodImpl(MethodImplOptions.NoInlining)] set { companyId = value; } }

        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember]
        public int Cperiodid { [MethodImpl(MethodImplOptions.NoInlining)] get { return cPeriodId; } [MethodImpl(MethodImplOptions.NoInlining)] set { cPeriodId = value; } }
        
        /// <summary>
        /// Required like the header keys. The constructor does not create the list, so it stays
        /// null until assigned, and a null list fails serialization for the same reason a null
        /// ApiKey does.
        /// </summary>
        [Description("Üretim Kalemleri - Üretimde kullanılan hammaddelerin listesi")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<WorkProModelItem> WorkProItemList { [MethodImpl(MethodImplOptions.NoInlining)] get { return workProItemList; } [MethodImpl(MethodImplOptions.NoInlining)] set { workProItemList = value; } }

        // The account, depots, payment plan, special code and totals of the fiche that AddWorker
        // writes.
        [DataMember]
        public string CariKodu { get; set; }

        /// <summary>
        /// These optional strings are null when unset, and EmitDefaultValue keeps its default here,
        /// so DataContractSerializer writes them as null.
        /// </summary>
        [DataMember]
        public string SevkDepoKodu { get; set; }

        [DataMember]
        public string OdemePlani { get; set; }

        [DataMember]
        public string VadeYapisi { get; set; }

        [DataMember]
        public string OzelKod { get; set; }

        /// <summary>
        /// The amount fields default to 0 and, unlike Quantity, are still emitted at 0 because
        /// EmitDefaultValue is left at true.
        /// </summary>
        [DataMember]
        public double ToplamTutar { get; set; }

        [DataMember]
        public double IskontoTutari { get; set; }

    }
}
