/*
 * Carries one stock transfer receipt, its header fields plus its item list, across a data-contract
 * serialization boundary. The status starts as Open both when the object is built in code and when
 * the serializer rebuilds it, so a message without a status arrives as Open. Length limits come
 * from StringLength attributes, which apply only when a validator checks them; the serializer
 * ignores them.
 */
namespace CyraRia.WinSvc.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract]
    public class StockTransRecModel
    {
        /// <summary>
        /// Sets the default status for objects created in code; the data-contract serializer does
        /// not call this constructor when it reads a message.
        /// </summary>
        public StockTransRecModel()
        {
            StockTransRecStatus = StockTransRecStatus.Open;
        }


        /// <summary>
        /// Required with EmitDefaultValue off, so reading a message that lacks this member fails,
        /// and writing one while it is null fails too. The same holds for ReceiptNo, TransDate and
        /// the item list.
        /// </summary>
        [Description("API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [System.ComponentModel.DataAnnotations.StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string ApiKey { get; set; }

        [Description("Fiş numarası. Stok transfer işlemini tanımlamak için kullanılan referans numarasıdır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ReceiptNo { get; set; }

        /// <summary>
        /// Stored as plain text, so nothing here checks the date format.
        /// </summary>
        [Description("İşlem tarihi. Stok transfer işleminin gerçekleştiği tarih, DD.MM.YYYY formatında saklanır.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public string TransDate { get; set; }

        /// <summary>
        /// Not required, so when a message leaves it out, the Open value set before reading stays
        /// in place.
        /// </summary>
        [Description("Stok transfer durumu. İşlemin açık veya kapalı olduğunu belirtir (StockTransRecStatus enum).")]
        [DataMember(EmitDefaultValue = false)]
        public StockTransRecStatus StockTransRecStatus { get; set; }

        [Description("Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [DataMember()]
        public int CompanyId { get; set; }

        [Description("Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [DataMember()]
        public int Cperiodid { get; set; }

        [Description("Çalışan numarası. İşlemi gerçekleştiren çalışanın numarası veya kodudur.")]
        [DataMember()]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string EmployeeNo { get; set; }

        [Description("Fiş tipi kimlik numarası. İşlemin hangi tür fiş olduğunu belirtir (ör. stok transferi).")]
        [DataMember()]
        public double ReceiptTypeId { get; set; }

        [Description("Açıklama. İşlemle ilgili ek bilgi veya notlar için kullanılan alandır.")]
        [System.ComponentModel.DataAnnotations.StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember()]
        public string Description { get; set; }

        [Description("Giriş depo numarası. Stokun transfer edildiği giriş deponun numarası veya kodudur.")]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember()]
        public string QentryDepotNo { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.StringLength(30, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [Description("Çıkış depo numarası. Stokun transfer edildiği çıkış deponun numarası veya kodudur.")]
        public string QExitDepotNo { get; set; }

        [Description("Çıkış depo kimlik numarası. Stokun transfer edildiği çıkış deponun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int QExitDepotId { get; set; }

        [Description("Giriş depo kimlik numarası. Stokun transfer edildiği giriş deponun benzersiz kimlik numarasıdır.")]
        [DataMember()]
        public int QentryDepotId { get; set; }

        /// <summary>
        /// An empty list is still written and accepted; only a null list trips the required check.
        /// </summary>
        [Description("Stok transfer kalem listesi. İşlemdeki tüm stok kalemlerinin listesidir.")]
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public List<StockTransRecItem> StockTransRecItemList { get; set; }

        /// <summary>
        /// Runs before any member is read, so a status present in the message overwrites this Open
        /// value. Without it, a message with no status would leave the field at the enum's zero
        /// value rather than Open.
        /// </summary>
        [OnDeserializing()]
        void OnDeserializing(StreamingContext c)
        {
            StockTransRecStatus = StockTransRecStatus.Open;

        }

        // Read by EntegrasyonLib.AddStockTransRec.
        [DataMember] public int ReciptypeAmbarId { get; set; }
        /// <summary>
        /// These members carry no length limits or descriptions, and each is optional when a
        /// message is read.
        /// </summary>
        [DataMember] public string ReciptypeName { get; set; }
        [DataMember] public string ReciptypeAmbarName { get; set; }
        [DataMember] public string RefSeri { get; set; }
        [DataMember] public string Terminal { get; set; }
        [DataMember] public int SubeId { get; set; }
        [DataMember] public int OtoKayit { get; set; }
    }
}
