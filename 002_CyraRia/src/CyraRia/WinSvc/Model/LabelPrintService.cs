using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Etiket yazdırma Modeli
    /// Örnek Request :
    /// 
    /// {
    ///     "ApiKey" : "0000000000",
    ///     "companyid" : 1,
    ///     "LabelPrintHistoryList"  : [{
    ///                                 "id" : 0,
    ///                                 "companyid" : 1,
    ///                                 "pworkstationid" : 0,
    ///                                 "barcodeprintfile" : "//fileserver.example/Etiket/Zebra/barcode.label",
    ///                                 "sendprint" : false,
    ///                                 "receiptid" : 0,
    ///                                 "stockid" : 5427,
    ///                                 "barcode" : "8681626001150",
    ///                                 "comport" : "Com3",
    ///                                 "subeid" : 1,
    ///                                 "printername" : "//printserver.example/etiket",
    ///                                 "reportname" : "ETIKET.RPT",
    ///                                 "sqltext" : "barcode like '8681626001150'  ",
    ///                                 "insertdate" : "2017-01-01T10:41:00",
    ///                                 "labelno" : 0
    ///                                 }         
    /// 				]
    /// }
    /// </summary>
    [DataContract]
    public class LabelPrintModel 
    {
        /// <summary>
        /// API anahtarı(Ürün Seri No). (Maksimum 10 karakter uzunluğunda izin verilir).
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        public string ApiKey { get; set; }

        /// <summary>
        /// Entegre edilen firmanın ID'si.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
		public int companyid { get; set; }


        /// <summary>
        /// Etiket yazdırma geçmişi listesi.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [Description("Etiket yazdırma geçmişi kayıtlarının listesi.")]
        public List<LabelPrintHistory> LabelPrintHistoryList { get; set; }

        
    }
    /// <summary>
    /// Etiket yazdırma modeli
    /// </summary>
    public class LabelPrintHistory 
    {
        /// <summary>
        /// ID
        /// </summary>
        [Description("Etiket yazdırma geçmişi kaydının benzersiz kimlik numarası.")]
        [DataMember]
		public int id { get; set; }

        /// <summary>
        /// Entegre edilen firmanın ID'si.
        /// </summary>
        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember]
		public int companyid { get; set; }

        /// <summary>
        /// Yazıcı isteğini yaptığı PCNo/WorkstationID
        /// </summary>
        [Description("Yazdırma işleminin gerçekleştiği iş istasyonunun kimlik numarası.")]
        [DataMember]
		public int pworkstationid { get; set; }

        /// <summary>
        /// etiketlerin yazılacağı dosya
        /// </summary>
        [Description("Barkodun yazdırılacağı dosyanın adı veya yolu.")]
        [DataMember]
		public string barcodeprintfile { get; set; }

        /// <summary>
        /// Etiketin yazdırılıp yazdırılmadığı
        /// </summary>
        [Description("Etiketin yazdırılıp yazdırılmadığını belirten bayrak.")]
        [DataMember]
		public bool sendprint { get; set; }

        /// <summary>
        /// Bağlantılı Fiş ID'si
        /// </summary>
        [Description("İlgili fişin kimlik numarası.")]
        [DataMember]
		public int receiptid { get; set; }

        /// <summary>
        /// Hangi ürünün etiketi
        /// </summary>
        [Description("Stok ürününün benzersiz kimlik numarası.")]
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
		public int stockid { get; set; }

        /// <summary>
        /// Barkod
        /// </summary>
        [Description("Yazdırılacak barkod değeri.")]
        [DataMember]
		public string barcode { get; set; }

        /// <summary>
        /// Comport
        /// </summary>
        [Description("Yazıcıya bağlanmak için kullanılan seri port adı.")]
        [DataMember]
		public string comport { get; set; }

        /// <summary>
        /// Şube
        /// </summary>
        [Description("Şube kimlik numarası.")]
        [DataMember]
		public int subeid { get; set; }

        /// <summary>
        /// Etiketin yazdırılacağı yazıcının adı
        /// </summary>
        [Description("Etiketin yazdırılacağı yazıcının adı.")]
        [DataMember]
		public string printername { get; set; }

        /// <summary>
        /// Hangi rapor
        /// </summary>
        [Description("Kullanılan raporun adı.")]
        [DataMember]
		public string reportname { get; set; }

        /// <summary>
        /// Etiket verisini almak için kullanılan SQL sorgusu
        /// </summary>
        [Description("Etiket verisini almak için kullanılan SQL sorgusu.")]
        [DataMember]
		public string sqltext { get; set; }

        /// <summary>
        /// Yazdırıldığı Tarih
        /// </summary>
        [Description("Etiket yazdırma kaydının eklenme tarihi.")]
        [DataMember]
		public string insertdate { get; set; }

        /// <summary>
        /// Kaçıncı Etiket
        /// </summary>
        [Description("Yazdırılan etiketin sıra numarası.")]
        [DataMember]
		public int labelno { get; set; }

        /// <summary>
        /// Etiketi basılan kart ve etiket adedi (AddLabelPrintHistory).
        /// </summary>
        [DataMember]
        public int ShopCardRef { get; set; }

        [DataMember]
        public double Amount { get; set; }

    }
}
