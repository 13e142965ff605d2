using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Models.BaseModel
{
    /// <summary>
    /// İş Emri Modeli - Üretim emirlerini yönetmek için kullanılan model sınıfı
    /// </summary>
    [DataContract]
    [Description("İş Emri Modeli - Üretim emirlerini yönetmek için kullanılan model sınıfı")]
    public class WorkOrderModel
    {
        /// <summary>
        /// Fiş Numarası - İş emrinin benzersiz numarası
        /// </summary>
        [Description("Fiş Numarası - İş emrinin benzersiz numarası")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String ReceiptNo { get; set; }
        
        /// <summary>
        /// İşlem Kodu - İş emri işlem kodu
        /// </summary>
        [Description("İşlem Kodu - İş emri işlem kodu")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String TransCode { get; set; }
        
        /// <summary>
        /// İstasyon Numarası - İşin yapılacağı iş istasyonu numarası
        /// </summary>
        [Description("İstasyon Numarası - İşin yapılacağı iş istasyonu numarası")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String WorkStationNo { get; set; }
        
        /// <summary>
        /// İstasyon Kimliği - İş istasyonunun benzersiz tanımlayıcısı
        /// </summary>
        [Description("İstasyon Kimliği - İş istasyonunun benzersiz tanımlayıcısı")]
        public Int32 WorkStationId { get; set; }
        
        /// <summary>
        /// İş Merkezi Kimliği - İş merkezinin benzersiz tanımlayıcısı
        /// </summary>
        [Description("İş Merkezi Kimliği - İş merkezinin benzersiz tanımlayıcısı")]
        public Int32 WorkCenterId { get; set; }
        
        /// <summary>
        /// Anahtar Alan - Arama ve eşleştirmede kullanılacak anahtar alan
        /// </summary>
        [Description("Anahtar Alan - Arama ve eşleştirmede kullanılacak anahtar alan")]
        [DataMember]
        public KeyField KeyField { get; set; }
        
        /// <summary>
        /// Fiş Kimliği - İş emri fişinin benzersiz tanımlayıcısı
        /// </summary>
        [Description("Fiş Kimliği - İş emri fişinin benzersiz tanımlayıcısı")]
        public Int32 ReceiptId { get; set; }
        
        /// <summary>
        /// Başlangıç Tarihi - İş emrinin başlangıç tarihi
        /// </summary>
        [Description("Başlangıç Tarihi - İş emrinin başlangıç tarihi")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public String StartDate { get; set; }
        
        /// <summary>
        /// Bitiş Tarihi - İş emrinin planlanan bitiş tarihi
        /// </summary>
        [Description("Bitiş Tarihi - İş emrinin planlanan bitiş tarihi")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public String EndDate { get; set; }
        
        /// <summary>
        /// Süreç Kimliği - İş sürecinin benzersiz tanımlayıcısı
        /// </summary>
        [Description("Süreç Kimliği - İş sürecinin benzersiz tanımlayıcısı")]
        public Int32 ProcessId { get; set; }
        
        /// <summary>
        /// Ekipman Kimliği - Kullanılan ekipmanın benzersiz tanımlayıcısı
        /// </summary>
        [Description("Ekipman Kimliği - Kullanılan ekipmanın benzersiz tanımlayıcısı")]
        public Int32 EquipmentId { get; set; }
        
        /// <summary>
        /// Ekipman Numarası - Kullanılacak ekipmanın numarası
        /// </summary>
        [Description("Ekipman Numarası - Kullanılacak ekipmanın numarası")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String EquipmentNo { get; set; }
        
        /// <summary>
        /// Miktar 1 - Ana birim cinsinden üretim miktarı
        /// </summary>
        [Description("Miktar 1 - Ana birim cinsinden üretim miktarı")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public Double Quantity { get; set; }
        
        /// <summary>
        /// Miktar 2 - İkinci birim cinsinden üretim miktarı
        /// </summary>
        [Description("Miktar 2 - İkinci birim cinsinden üretim miktarı")]
        [DataMember]
        public Double Quantity2 { get; set; }
        
        /// <summary>
        /// Miktar 3 - Üçüncü birim cinsinden üretim miktarı
        /// </summary>
        [Description("Miktar 3 - Üçüncü birim cinsinden üretim miktarı")]
        [DataMember]
        public Double Quantity3 { get; set; }
        
        /// <summary>
        /// Süre - İş emrinin toplam süresi (saat cinsinden)
        /// </summary>
        [Description("Süre - İş emrinin toplam süresi (saat cinsinden)")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public Decimal Duration { get; set; }
        
        /// <summary>
        /// Durum - İş emrinin aktif/pasif durumu
        /// </summary>
        [Description("Durum - İş emrinin aktif/pasif durumu")]
        [DataMember(IsRequired = true)]
        public Boolean Status { get; set; }
        
        /// <summary>
        /// Operasyon Numarası - İş emri operasyon kodu
        /// </summary>
        [Description("Operasyon Numarası - İş emri operasyon kodu")]
        [DataMember]
        [StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String OperationNo { get; set; }
        
        /// <summary>
        /// Operasyon Adı - İş emri operasyonunun adı
        /// </summary>
        [Description("Operasyon Adı - İş emri operasyonunun adı")]
        [DataMember]
        [StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String OperationName { get; set; }
        
        /// <summary>
        /// Çarpan - Birim dönüşümü için çarpan değeri
        /// </summary>
        [Description("Çarpan - Birim dönüşümü için çarpan değeri")]
        [DataMember]
        public Int32 ProcMult { get; set; }
        
        /// <summary>
        /// Bölen - Birim dönüşümü için bölen değeri
        /// </summary>
        [Description("Bölen - Birim dönüşümü için bölen değeri")]
        [DataMember]
        public Int32 ProcDiv { get; set; }
        
        /// <summary>
        /// Seçenek 1 - Ürün numarası veya grup kodu
        /// </summary>
        [Description("Seçenek 1 - Ürün numarası veya grup kodu")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String Option1 { get; set; }
        
        /// <summary>
        /// Seçenek 2 - Grup kodu bilgisi
        /// </summary>
        [Description("Seçenek 2 - Grup kodu bilgisi")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String Option2 { get; set; }
        
        /// <summary>
        /// Seçenek 3 - Özel kod 1 bilgisi
        /// </summary>
        [Description("Seçenek 3 - Özel kod 1 bilgisi")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String Option3 { get; set; }
        
        /// <summary>
        /// Seçenek 4 - Özel kod 2 bilgisi
        /// </summary>
        [Description("Seçenek 4 - Özel kod 2 bilgisi")]
        [DataMember]
        [StringLength(20, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String Option4 { get; set; }
        
        /// <summary>
        /// Açıklama - İş emri hakkında detaylı açıklama
        /// </summary>
        [Description("Açıklama - İş emri hakkında detaylı açıklama")]
        [DataMember]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public String Description { get; set; }
        
        /// <summary>
        /// Hazırlık Süresi - İş emri için gerekli hazırlık süresi (saat)
        /// </summary>
        [Description("Hazırlık Süresi - İş emri için gerekli hazırlık süresi (saat)")]
        [DataMember]
        public Decimal SetupDuration { get; set; }
        
        /// <summary>
        /// Ana Stok - Üretilecek ana ürün bilgisi
        /// </summary>
        [Description("Ana Stok - Üretilecek ana ürün bilgisi")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public StockModel MainStock { get; set; }
        
        /// <summary>
        /// Ek Stoklar - Üretimde kullanılacak diğer stoklar
        /// </summary>
        [Description("Ek Stoklar - Üretimde kullanılacak diğer stoklar")]
        [DataMember]
        public System.Collections.Generic.List<StockModel> AdditionalStocks { get; set; }
        
        /// <summary>
        /// İş Emri Detayları - İş emrinin detaylı maddeleri
        /// </summary>
        [Description("İş Emri Detayları - İş emrinin detaylı maddeleri")]
        [DataMember]
        public System.Collections.Generic.List<WorkOrderDetailModel> WODetail { get; set; }

        /// <summary>
        /// Lot Numarası - Üretilecek partinin numarası (SaveWorkOrderXml names the work order's file with it)
        /// </summary>
        [Description("Lot Numarası - Üretilecek partinin numarası")]
        [DataMember]
        public String LotNo { get; set; }

        /// <summary>
        /// This constructor runs only when the model is built in code, not when WCF deserializes
        /// it. Anything that must hold in both cases has to be repeated in the OnDeserializing
        /// callback below. WorkStationId, WorkCenterId, ReceiptId, ProcessId and EquipmentId carry
        /// no DataMember attribute, so they are not part of the contract. After deserialization
        /// they are always 0 until something in the service fills them.
        /// </summary>
        public WorkOrderModel()
        {
            // Objects created in code start with FieldNo as their lookup key, the same default the
            // deserialization callback applies. Keep the two assignments in step when changing the
            // default. Otherwise an order built locally and one received over the wire without a
            // KeyField element would be matched by different keys.
            this.KeyField = KeyField.FieldNo;
        }

        /// <summary>
        /// DataContractSerializer creates instances without running any constructor or property
        /// initializer, so the default set in the constructor never reaches a deserialized object.
        /// This callback restores it on that path. It must stay on OnDeserializing: that callback
        /// runs before any member value is read from the message, while one on OnDeserialized would
        /// run afterwards and overwrite whatever the sender put in KeyField.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            // Because this assignment happens before the members are read, the two cases come out
            // differently. If the message carries a KeyField element, the sender's value replaces
            // FieldNo. If the element is absent, which is allowed because the DataMember on
            // KeyField is not marked IsRequired, FieldNo stays. Without this line an absent
            // element would leave KeyField at the enum's default value rather than FieldNo.
            this.KeyField = KeyField.FieldNo;
        }
    }

    /// <summary>
    /// İş Emri Detay Modeli - İş emri detaylarını içeren model sınıfı
    /// </summary>
    [DataContract]
    [Description("İş Emri Detay Modeli - İş emri detaylarını içeren model sınıfı")]
    public class WorkOrderDetailModel
    {
        /// <summary>
        /// Stok Bilgileri - İş emrinde kullanılacak stok bilgileri
        /// </summary>
        [Description("Stok Bilgileri - İş emrinde kullanılacak stok bilgileri")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public StockModel StockData { get; set; }
        
        /// <summary>
        /// Miktar - İş emrinde kullanılacak stok miktarı
        /// </summary>
        [Description("Miktar - İş emrinde kullanılacak stok miktarı")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        public Double Quantity { get; set; }
        
        /// <summary>
        /// İş Emri Detay Modelinin yeni bir örneğini başlatır
        /// </summary>
        public WorkOrderDetailModel()
        {
        }
    }
}
