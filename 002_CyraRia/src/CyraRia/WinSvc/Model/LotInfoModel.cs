using System.ComponentModel;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Lot bilgisi sorgulama isteği için model
    /// </summary>
    [DataContract]
    public class LotInfoRequest
    {
        /// <summary>
        /// Lot numarası
        /// </summary>
        [DataMember]
        [Description("İlgili lotun numarasını belirtir. Lot numarası, üretim veya stok takibi için kullanılır.")]
        public string LotNo { get; set; }

        /// <summary>
        /// DataContractSerializer does not run this constructor when it reads an incoming request.
        /// Defaults set here would not reach deserialized data, and LotNo stays null if the caller
        /// omits it.
        /// </summary>
        public LotInfoRequest()
        {
        }
    }

    /// <summary>
    /// Lot bilgisi sorgulama cevabı için model
    /// </summary>
    [DataContract]
    public class LotInfoResult
    {
        /// <summary>
        /// Stok kartı kodu
        /// </summary>
        [DataMember]
        [Description("Stok numarasını belirtir. Ürünün stok sistemindeki benzersiz tanımlayıcısıdır.")]
        public string StockNo { get; set; }

        /// <summary>
        /// Lot numarası
        /// </summary>
        [DataMember]
        [Description("Lot numarasını belirtir. Üretim veya stok takibinde kullanılan benzersiz lot kodudur.")]
        public string LotNo { get; set; }

        /// <summary>
        /// Miktar
        /// </summary>
        [DataMember]
        [Description("Lot içerisindeki miktarı belirtir. Ürünün adedi veya ağırlığı gibi miktar bilgisini içerir.")]
        public double Quantity { get; set; }

        /// <summary>
        /// Keeps a parameterless constructor available for serializers that create instances.
        /// Quantity is a double, so a missing value reads as 0, and fractional amounts such as
        /// weights are kept.
        /// </summary>
        public LotInfoResult()
        {
        }
    }
}
