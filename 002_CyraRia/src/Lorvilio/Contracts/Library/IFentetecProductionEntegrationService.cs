/*
 * Declares a WCF REST contract for production integration, with five POST operations that each
 * take one request object as the raw body (Bare style) and reply with JSON. It also declares
 * request classes derived from ProductionRequest that carry query parameters. The operations take
 * the PG-prefixed request types from the imported PG namespace, and the classes declared after the
 * interface are separate types of their own.
 */
using System.ComponentModel;
using System.ServiceModel.Web;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel.Activation;
using Lorvilio.Contracts.Library.PG;

namespace Lorvilio.Contracts.Library
{
    /// <summary>
    /// Namespace = "" puts the contract in the empty XML namespace instead of the default WCF one,
    /// which changes how messages and metadata name the service and its operations.
    /// </summary>
    [ServiceContract(Namespace = "")]
    public interface IFentetecProductionEntegrationService
    {


        #region Fentetec : Production Integration

        /// <summary>
        /// IsOneWay = false makes each call wait for a reply. With Bare body style the request
        /// object is the whole body rather than being wrapped in an element named after the
        /// parameter. The Description text announces a limit of 50 requests per second, with HTTP
        /// 429 when it is exceeded; it is descriptive metadata, and nothing in this contract
        /// enforces it.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [System.ComponentModel.Description("[Servis Çağrı Sınırı 50 istek/s - Hız Sınırı Aşılırsa HTTPStatus 429 Hata dönülür ve işlem başarısız sayılır!]")]
        PGPlanActualStocksInfoResult GetJobOrderProducedStocks(PGGetJobOrderProducedStocks id);

        [OperationContract(IsOneWay = false)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [System.ComponentModel.Description("[Servis Çağrı Sınırı 50 istek/s - Hız Sınırı Aşılırsa HTTPStatus 429 Hata dönülür ve işlem başarısız sayılır!]")]
        PGItemPlanSummaryResult GetItemPlanSummary(PGGetItemPlanSummary id);

        [OperationContract(IsOneWay = false)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [System.ComponentModel.Description("[Servis Çağrı Sınırı 50 istek/s - Hız Sınırı Aşılırsa HTTPStatus 429 Hata dönülür ve işlem başarısız sayılır!]")]
        PGDeletedOperationsResult GetDeletedOperations(PGGetDeletedOperations id);

        [OperationContract(IsOneWay = false)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [System.ComponentModel.Description("[Servis Çağrı Sınırı 50 istek/s - Hız Sınırı Aşılırsa HTTPStatus 429 Hata dönülür ve işlem başarısız sayılır!]")]
        PGItemPGSpecsInfoResult GetRequestablePGSpecsInformation(PGGetRequestablePGSpecsInformation id);

        [OperationContract(IsOneWay = false)]
        [WebInvoke(Method = "POST", BodyStyle = WebMessageBodyStyle.Bare, ResponseFormat = WebMessageFormat.Json)]
        [System.ComponentModel.Description("[Servis Çağrı Sınırı 50 istek/s - Hız Sınırı Aşılırsa HTTPStatus 429 Hata dönülür ve işlem başarısız sayılır!]")]
        PGPlanChainResult GetJobOrderPlanChain(PGGetJobOrderPlanChain id);

        #endregion
    }

    /// <summary>
    /// Request for a job order's produced stocks; JobOrderNo is the only member added to what
    /// ProductionRequest carries.
    /// </summary>
    [DataContract]
    public class GetJobOrderProduceStocks : ProductionRequest
    {

        [SwaggerWcf.Attributes.SwaggerWcfProperty(IsRequired = true, Description = "JobOrder Code")]
        [DataMember]
        [Description("İş emri numarası. Sorgu yapılacak iş emrinin benzersiz kodunu belirtir.")]
        public string JobOrderNo { get; set; }
    }

    /// <summary>
    /// This class, GetDeletedOperations and GetRequestablePGSpecsInformation add no members, so
    /// their serialized data is exactly what they inherit from ProductionRequest.
    /// </summary>
    [DataContract]
    public class GetItemPlanSummary : ProductionRequest
    {
    }

    [DataContract]
    public class GetDeletedOperations : ProductionRequest
    {
    }


    [DataContract]
    public class GetRequestablePGSpecsInformation : ProductionRequest
    {
    }


    /// <summary>
    /// Request for a job order's plan chain; it adds the job order code and a cap on how many plan
    /// links come back.
    /// </summary>
    [DataContract]
    public class GetJobOrderPlanChain : ProductionRequest
    {

        [SwaggerWcf.Attributes.SwaggerWcfProperty(IsRequired = true, Description = "JobOrder Code")]
        [DataMember]
        [Description("İş emri numarası. Sorgu yapılacak iş emrinin benzersiz kodunu belirtir.")]
        public string JobOrderNo
        {
            get;
            set;
        }


        /// <summary>
        /// Because DataMember has IsRequired = false, a body that omits PlanLinkLimit is still
        /// accepted, and the property stays at int's default of 0. The SwaggerWcf attribute only
        /// shapes the generated documentation.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfProperty(IsRequired = true, Description = "Maximum number of plan links to return")]
        [DataMember(IsRequired = false)]
        [Description("Planlama zincirinde döndürülecek maksimum link sayısı. Bu değer sonuç setindeki toplam link sayısını sınırlar. Boş bırakılırsa varsayılan değer kullanılır.")]
        public int PlanLinkLimit
        {
            get;
            set;
        }
    }

}
