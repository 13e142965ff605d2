/*
 * Data contracts for reporting the end of a production run. ProductionEnd carries the job order,
 * main stock, quantity and lot, and holds lists of produced stocks, losses, consumed stocks,
 * stoppages and employee runtimes built from the small PF classes. Dates travel as strings and
 * durations as seconds in doubles, so these types do no parsing or unit conversion. Each
 * property's Description attribute is documentation text only and has no effect on serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace Lorvilio.Contracts.Library.PG
{
    /// <summary>
    /// Root object of one production-end report; its five lists are the only collections in this
    /// file.
    /// </summary>
    [DataContract]
    public class ProductionEnd
    {
        /// <summary>
        /// The constructor gives every list an empty instance, so code building a report can call
        /// Add without null checks. DataContractSerializer does not run constructors when
        /// deserializing, so a received report whose JSON omits a list has that property null
        /// rather than empty.
        /// </summary>
        public ProductionEnd()
        {
            ProducedStocks = new List<PFProducedStock>();
            ProductionLoss = new List<PFLoss>();
            UsedStocks = new List<PFUsedStock>();
            ProductionEmployeeRuntime = new List<PFEmployeeRuntime>();
            ProductionStoppage = new List<PFStoppage>();
        }

        [System.ComponentModel.Description("İş emri numarası. Üretim sürecine ait benzersiz iş emri kodunu belirtir.")]
        [DataMember]
        public string JobOrderNo { get; set; }

        [System.ComponentModel.Description("İşlem kodu. Üretim bitiş işlemi için kullanılan kodu belirtir.")]
        [DataMember]
        public string TransCode { get; set; }

        [System.ComponentModel.Description("Stok numarası. Üretimi yapılan ana ürünün stok kodunu belirtir.")]
        [DataMember]
        public string StockNo { get; set; }

        /// <summary>
        /// Quantity is the run total as a double, so fractional amounts are allowed. Nothing here
        /// compares it with the ProducedStocks quantities: a Quantity of 100 with produced entries
        /// of 60 and 30 is kept as sent.
        /// </summary>
        [System.ComponentModel.Description("Üretim miktarı. Bitirilen üretimin toplam miktarını belirtir.")]
        [DataMember]
        public double Quantity { get; set; }

        [System.ComponentModel.Description("Lot numarası. Üretim partisinin veya serisinin numarasını belirtir.")]
        [DataMember]
        public string LotNo { get; set; }

        [System.ComponentModel.Description("Üretilen stoklar listesi. Üretim sonucunda oluşan ürünlerin detaylarını içerir.")]
        [DataMember]
        public List<PFProducedStock> ProducedStocks { get; set; }

        [System.ComponentModel.Description("Üretim kayıpları listesi. Üretim sırasında oluşan hata ve fire bilgilerini içerir.")]
        [DataMember]
        public List<PFLoss> ProductionLoss { get; set; }

        [System.ComponentModel.Description("Kullanılan stoklar listesi. Üretimde tüketilen hammaddelerin detaylarını içerir.")]
        [DataMember]
        public List<PFUsedStock> UsedStocks { get; set; }

        [System.ComponentModel.Description("Üretim duruşları listesi. Üretim sürecinde yaşanan duruşların neden ve süre bilgilerini içerir.")]
        [DataMember]
        public List<PFStoppage> ProductionStoppage { get; set; }

        [System.ComponentModel.Description("Çalışan süreleri listesi. Üretimde görev alan personelin çalışma sürelerini içerir.")]
        [DataMember]
        public List<PFEmployeeRuntime> ProductionEmployeeRuntime{get;set;}
    }

    /// <summary>
    /// One stoppage entry. StopDurationAsSeconds is stored independently of StartDate and EndDate:
    /// a stop from 10:00:00 to 10:05:00 would match a value of 300, but these types neither compute
    /// nor check that.
    /// </summary>
    [DataContract]
    public class PFStoppage
    {
        [System.ComponentModel.Description("Duruş nedeni numarası. Duruşun hangi nedenden kaynaklandığını belirtir.")]
        [DataMember]
        public string StoppageCauseNo { get; set; }

        [System.ComponentModel.Description("Duruş nedeni adı. Duruşun açıklamasını ve adını belirtir.")]
        [DataMember]
        public string StoppageCauseName { get; set; }

        [System.ComponentModel.Description("Duruş süresi (saniye). Duruşun toplam süresini saniye cinsinden belirtir.")]
        [DataMember]
        public double StopDurationAsSeconds { get; set; }

        /// <summary>
        /// Dates are plain strings, so their format is whatever the sender writes; no DateTime
        /// parsing happens in this type.
        /// </summary>
        [System.ComponentModel.Description("Duruş başlangıç tarihi. Duruşun başladığı zamanı belirtir.")]
        [DataMember]
        public string StartDate { get; set; }

        [System.ComponentModel.Description("Duruş bitiş tarihi. Duruşun sona erdiği zamanı belirtir.")]
        [DataMember]
        public string EndDate { get; set; }
    }

    /// <summary>
    /// One consumed raw material, identified by StockNo and LotNo so the consumption can be traced
    /// to a specific batch; UsedQuantity is a double and may be fractional.
    /// </summary>
    [DataContract]
    public class PFUsedStock
    {
        [System.ComponentModel.Description("Stok numarası. Kullanılan hammaddenin stok kodunu belirtir.")]
        [DataMember]
        public string StockNo { get; set; }

        [System.ComponentModel.Description("Stok adı. Kullanılan hammaddenin adını belirtir.")]
        [DataMember]
        public string StockName { get; set; }

        [System.ComponentModel.Description("Kullanılan miktar. Üretimde tüketilen hammaddenin miktarını belirtir.")]
        [DataMember]
        public double UsedQuantity { get; set; }

        [System.ComponentModel.Description("Lot numarası. Kullanılan hammaddenin parti veya seri numarasını belirtir.")]
        [DataMember]
        public string LotNo { get; set; }
    }

    /// <summary>
    /// One produced output line, identified by the pair StockNo and LotNo, with the Quantity made
    /// of that batch.
    /// </summary>
    public class PFProducedStock
    {
        [System.ComponentModel.Description("Stok numarası. Üretilen ürünün stok kodunu belirtir.")]
        [DataMember]
        public string StockNo { get; set; }

        [System.ComponentModel.Description("Lot numarası. Üretilen ürünün parti veya seri numarasını belirtir.")]
        [DataMember]
        public string LotNo { get; set; }

        [System.ComponentModel.Description("Miktar. Üretilen ürünün miktarını belirtir.")]
        [DataMember]
        public double Quantity { get; set; }
    }

    /// <summary>
    /// One employee's time on the job. As with stoppages, EmpWorkTimeAsSeconds is carried alongside
    /// the two date strings rather than derived from them, so the three values can disagree without
    /// any error here.
    /// </summary>
    [DataContract]
    public class PFEmployeeRuntime
    {
        [System.ComponentModel.Description("Çalışan numarası. Üretimde görev alan personelin kodunu belirtir.")]
        [DataMember]
        public string EmployeeNo { get; set; }

        [System.ComponentModel.Description("Başlangıç tarihi. Personelin üretimde çalışmaya başladığı zamanı belirtir.")]
        [DataMember]
        public string StartDate { get; set; }

        [System.ComponentModel.Description("Bitiş tarihi. Personelin üretimde çalışmayı bitirdiği zamanı belirtir.")]
        [DataMember]
        public string EndDate { get; set; }

        [System.ComponentModel.Description("Çalışma süresi (saniye). Personelin üretimde geçirdiği toplam süreyi belirtir.")]
        [DataMember]
        public double EmpWorkTimeAsSeconds { get; set; }
    }

    /// <summary>
    /// One loss or scrap entry named by ErrorName, with the StockNo it applies to and the lost
    /// Quantity. Several entries may share a stock code or error name, and nothing in this type
    /// merges or totals them.
    /// </summary>
    [DataContract]
    public class PFLoss
    {
        [System.ComponentModel.Description("Hata adı. Üretimde oluşan hata veya fire türünü belirtir.")]
        [DataMember]
        public string ErrorName { get; set; }

        [System.ComponentModel.Description("Stok numarası. Hata veya fireye ait ürünün stok kodunu belirtir.")]
        [DataMember]
        public string StockNo { get; set; }

        [System.ComponentModel.Description("Miktar. Oluşan hata veya fire miktarını belirtir.")]
        [DataMember]
        public double Quantity { get; set; }
    }
}
