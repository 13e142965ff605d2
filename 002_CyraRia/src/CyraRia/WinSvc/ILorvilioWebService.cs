/*
 * Declares the WCF web contract for an integration service. Each operation is an HTTP POST whose
 * JSON body is one object wrapping the named parameters, and whose JSON response is the bare
 * return value. The UriTemplate on each operation is the path clients call, not the C# method
 * name, and the parameter names are the member names they must send, so renaming either changes
 * the public API. The SwaggerWcf attributes only shape the generated documentation: the tag groups
 * operations, the path attribute gives a title and description, and SwaggerWcfHidden drops an
 * operation from the document without disabling it. The interface keeps no state and sets no call
 * order; behaviour lives in the class that implements it.
 */
using static CyraRia.WinSvc.EntegrasyonLib;
using log4net;
using Newtonsoft.Json;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.Generic;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json.Linq;
using System.ServiceModel.Web;
using SwaggerWcf.Attributes;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Marks the interface as a service contract, so only members with OperationContract become
    /// callable operations, and every member below has one. The WebInvoke settings take effect when
    /// the endpoint uses the web HTTP behaviour. On a SOAP endpoint the same operations would be
    /// reached by action instead of by path.
    /// </summary>
    [ServiceContract]
    public interface ILorvilioWebService
    {
        /// <summary>
        /// Because of WrappedRequest, the request body has the form {"newAct": {...}}, and the
        /// inner object is bound through ActModel's own data contract. The string result is written
        /// as a JSON string literal, so any structured text it carries reaches the caller quoted
        /// and escaped.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Cari Kart Ekle", @"
        Sisteme Cari Kart eklemek için kullanılır.
        Parametreler:
        • newAct (ActModel, zorunlu): Eklenecek cari kart bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddAct")]
        string AddAct(ActModel newAct);

        /// <summary>
        /// The three scalar arguments are sent as sibling members CardTipi, NO and SirketId of one
        /// JSON object. GeneralException is declared as the typed fault detail this operation may
        /// raise. The route keeps the spelling ChekKart, and that spelling is what clients use.
        /// </summary>
        [SwaggerWcfTag("Kart Kontrol")]
        [SwaggerWcfPath("Kart Kontrol", @"
        Stok Kartı, Cari Kartı, Gelir Gider Kartı sistemde kayıtlı olup olmadığını kontrol eder.
        Parametreler:
        • CardTipi (CardType, zorunlu): Kontrol edilecek kart tipi
        • NO (string, zorunlu): Kart numarası
        • SirketId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [OperationContract(), FaultContract(typeof(GeneralException))]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ChekKart")]
        bool ChekKart(CardType CardTipi, string NO, int SirketId);
        /// <summary>
        /// Returns a bare JSON true or false. No FaultContract is declared here, so an exception
        /// from the implementation cannot reach the client as one of the typed fault details used
        /// by other operations. Instead it reaches the client as an untyped fault.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Son Evrak Numaralarını Güncelle", @"
        Mobil terminallerden girilen evrakların son numaralarını güncellemek için kullanılır.
        Parametreler:
        • newElTerminaliUpdate (ElterminaliModel, zorunlu): Güncellenecek evrak numarası bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "UpdateLastNoSet")]
        bool UpdateLastNoSet(ElterminaliModel newElTerminaliUpdate);
        /// <summary>
        /// The wrapped member newActEventModel must be a JSON array of ActEventModel objects, so
        /// one call can carry several events. The single bool result covers the whole batch, not
        /// each element.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Cari Kart İlgili Olay Eklenir", @"
        Cari karta yapılan işlemlerin bilgilerini kayıt eder.
        Parametreler:
        • newActEventModel (List<ActEventModel>, zorunlu): Eklenecek olay bilgileri listesi")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddActEvent")]
        bool AddActEvent(List<ActEventModel> newActEventModel);
        /// <summary>
        /// Uses the same list shape as AddActEvent: newLocationModel is a JSON array with one
        /// LocationModel per entry, and one bool answers for the whole array.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Evrak Lokasyon Ekle", @"
        Kayıt edilen evrakların konum bilgisini eklemek için kullanılır.
        Parametreler:
        • newLocationModel (List<LocationModel>, zorunlu): Eklenecek lokasyon bilgileri listesi")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddLocation")]
        bool AddLocation(List<LocationModel> newLocationModel);
        /// <summary>
        /// Takes a single ExprevModel under the member name newexprev, which is lower-case as
        /// written. Like AddAct, it returns a string, so the result arrives as a JSON string
        /// literal.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Gelir/Gider Kartı Ekle", @"
        Sisteme Gelir/Gider Kartı eklemek için kullanılır.
        Parametreler:
        • newexprev (ExprevModel, zorunlu): Eklenecek gelir/gider kart bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddExprevCard")]
        string AddExprevCard(ExprevModel newexprev);
        /// <summary>
        /// Clients call the route AddWorker and send the body member newworkpro. The documented
        /// title describes a production slip, so the route name and the documentation title differ.
        /// The result is a plain JSON integer.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Basit Üretim Fişi", @"
        Sisteme Basit Üretim Fişi eklemek için kullanılır.
        Parametreler:
        • newworkpro (WorkProModel, zorunlu): Eklenecek üretim fiş bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddWorker")]
        int AddWorker(WorkProModel newworkpro);
        /// <summary>
        /// Wraps one StockCardModel as newStockCard and returns a JSON integer. Unlike most
        /// record-adding operations it declares no fault types.
        /// </summary>
        [SwaggerWcfTag("Kart Ekle")]
        [SwaggerWcfPath("Stok Kart Ekle", @"
        Sisteme Stok Kart eklemek için kullanılır.
        Parametreler:
        • newStockCard (StockCardModel, zorunlu): Eklenecek stok kart bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddStockCard")]
        int AddStockCard(StockCardModel newStockCard);
        /// <summary>
        /// Takes one ActReceiptModel as newAddReceipt. The result is a string, not an integer
        /// record id, so clients read it as a JSON string literal.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Ödeme Tahsilat", @"
        Sisteme Nakit, K.Kartı, Havale Ödeme veya Tahsilat eklemek için kullanılır.
        Parametreler:
        • newAddReceipt (ActReceiptModel, zorunlu): Eklenecek ödeme/tahsilat bilgileri")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddReceipt")]
        string AddReceipt(ActReceiptModel newAddReceipt);
        /// <summary>
        /// Returns only a bool. The declared StockNotFoundException and
        /// CurrentAccountNotFoundException details are the typed faults a caller can expect when an
        /// order line or account cannot be resolved.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Sipariş Ekle", @"
        Sisteme Sipariş eklemek için kullanılır.
        Parametreler:
        • newOrder (OrderModel, zorunlu): Eklenecek sipariş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddOrder")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        bool AddOrder(OrderModel newOrder);
        /// <summary>
        /// Takes the same OrderModel as AddOrder and has the same documentation title. It differs
        /// only in its route and in returning the new record id as an integer. Because the
        /// WebInvoke dispatcher matches on UriTemplate, the two must keep distinct templates.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Sipariş Ekle", @"
        Sisteme Sipariş eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newOrder (OrderModel, zorunlu): Eklenecek sipariş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddOrderRecId")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddOrderRecId(OrderModel newOrder);
        /// <summary>
        /// Takes one OfferModel as newSalesOffer and returns the new record id as a JSON integer.
        /// It declares the same pair of not-found faults as the order operations.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Satış Teklifi Ekle", @"
        Sisteme Satış Teklifi eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newSalesOffer (OfferModel, zorunlu): Eklenecek satış teklifi bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddSalesOfferNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddSalesOfferNew(OfferModel newSalesOffer);
        /// <summary>
        /// Takes a StockReqModel as newStockReqModel and returns an integer id. AddStockTransRec
        /// also documents a stock transfer, but it takes a different model on a different route.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Stok Transfer Fişi", @"
        Sisteme Stok Transfer Fişi eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newStockReqModel (StockReqModel, zorunlu): Eklenecek stok transfer fiş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddStockReqNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddStockReqNew(StockReqModel newStockReqModel);

        /// <summary>
        /// Takes an InvoiceAll as newInvoice. It also declares CustomExceptionBase as a fault
        /// detail, so clients may receive that detail type in addition to the two not-found faults.
        /// AddInvoice shares the "Fatura" title but takes InvoiceModel instead.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Fatura", @"
        Sisteme Fatura eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newInvoice (InvoiceAll, zorunlu): Eklenecek fatura bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddInvoiceNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException)), FaultContract(typeof(CustomExceptionBase))]
        int AddInvoiceNew(InvoiceAll newInvoice);


        /// <summary>
        /// Takes an OrdersAll, and the route ends in a plural, which separates it from AddOrder and
        /// AddOrderRecId. The body member is newOrders, and the result is the new record id.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Sipariş", @"
        Sisteme Sipariş eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newOrders (OrdersAll, zorunlu): Eklenecek sipariş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddOrdersNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddOrdersNew(OrdersAll newOrders);

        /// <summary>
        /// Takes six string arguments whose underscore names (serial_nm, vendor_pass and so on) are
        /// the exact JSON member names. It is hidden from the documentation, and its route begins
        /// with a lower-case letter, which clients must match.
        /// </summary>
        [SwaggerWcfTag("Aktivasyon")]
        [SwaggerWcfPath("Aktivasyon", @"
        Müşteriye yeni modül eklemek için kullanılır.
        Parametreler:
        • serial_nm (string, zorunlu): Seri numarası
        • product_code (string, zorunlu): Ürün kodu
        • vendor_code (string, zorunlu): Satıcı kodu
        • vendor_pass (string, zorunlu): Satıcı şifresi
        • version_nm (string, zorunlu): Versiyon numarası
        • mac_id (string, zorunlu): MAC adresi")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "activateAddon")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        [SwaggerWcfHidden]
        string activateAddon(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id);

        /// <summary>
        /// Here companyid and stockid are strings, while ActId is an int and buypriceview is a
        /// bool, so each JSON member must carry the matching JSON type. The order in which
        /// FaultContract attributes are listed has no effect.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Stok Kartı Bilgisi", @"
        İstenilen stoğun bilgilerini verir, eldeki miktar, alış satış fiyatları, fiyat listesi vb.
        Parametreler:
        • companyid (string, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • stockid (string, zorunlu): Stok ID'si
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • buypriceview (bool, zorunlu): Alış fiyatı görüntüleme izni
        • ActId (int, zorunlu): Cari hesap ID'si")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockInfo")]
        [FaultContract(typeof(CurrentAccountNotFoundException)), FaultContract(typeof(StockNotFoundException))]
        string GetStockInfo(string companyid, string stockid, string ApiKey, bool buypriceview, int ActId);
        /// <summary>
        /// Takes the same companyid, stockid and ApiKey strings as GetStockInfo, without the
        /// price-view flag or account id. The depot balance comes back as a string.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Stok Bakiye Bilgisi", @"
        İstenilen stoğun depo bakiye bilgilerini verir.
        Parametreler:
        • companyid (string, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • stockid (string, zorunlu): Stok ID'si
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockDepotStatus")]
        [FaultContract(typeof(CurrentAccountNotFoundException)), FaultContract(typeof(StockNotFoundException))]
        string GetStockDepotStatus(string companyid, string stockid, string ApiKey);

        /// <summary>
        /// Takes the account id as the string actid, unlike the int ActId in GetStockInfo and
        /// GetActExt. The response is a string.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Cari Bakiye Ve Risk Bilgisi", @"
        İstenilen carinin bakiye bilgilerini verir.
        Parametreler:
        • companyid (string, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • actid (string, zorunlu): Cari hesap ID'si
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetActRiskInfo")]
        [FaultContract(typeof(CurrentAccountNotFoundException)), FaultContract(typeof(StockNotFoundException))]
        string GetActRiskInfo(string companyid, string actid, string ApiKey);

        /// <summary>
        /// Takes only a barcode and the key, with no company id. The lookup is therefore not scoped
        /// by the company arguments the other read operations take.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Web Stok Sorgula", @"
        Bellavex Web'de kayıtlı stok bilgilerini verir.
        Parametreler:
        • barcode (string, zorunlu): Barkod numarası
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockWeb")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        string GetStockWeb(string barcode, string ApiKey);




        /// <summary>
        /// Takes a DeliveryAll, while AddDelivery further down takes a DeliveryModel. The two are
        /// separate operations with separate routes, and this one returns the new record id.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("İrsaliye-2", @"
        Sisteme İrsaliye eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newDelivery (DeliveryAll, zorunlu): Eklenecek irsaliye bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddDeliveryNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddDeliveryNew(DeliveryAll newDelivery);

        /// <summary>
        /// A single StockReceiptAll under newStockReceipt carries either a goods-in or a goods-out
        /// slip, and the documentation gives the new record id as the integer result.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Stok Girişi / Çıkışı", @"
        Sisteme Stok Giriş veya Çıkış Fişi eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newStockReceipt (StockReceiptAll, zorunlu): Eklenecek stok giriş/çıkış fiş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddStockReceiptNew")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddStockReceiptNew(StockReceiptAll newStockReceipt);


        /// <summary>
        /// Takes an InvoiceModel and declares only the two not-found faults, without the
        /// CustomExceptionBase detail of AddInvoiceNew. Both appear under the same documentation
        /// title and differ by route.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Fatura", @"
        Sisteme Fatura eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newInvoice (InvoiceModel, zorunlu): Eklenecek fatura bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddInvoice")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddInvoice(InvoiceModel newInvoice);

        /// <summary>
        /// StartDate and EndDate are plain strings, so how a date text is parsed is decided by the
        /// implementation, not by the contract. CompanyId and ActId are ints here, and no fault
        /// types are declared.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Cari Ekstre", @"
        Cari hesap ekstresinin sonucunu verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • StartDate (string, zorunlu): Başlangıç tarihi
        • EndDate (string, zorunlu): Bitiş tarihi
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ActId (int, zorunlu): Cari hesap ID'si")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetActExt")]
        string GetActExt(string ApiKey, string StartDate, string EndDate, int CompanyId, int ActId);


        /// <summary>
        /// Carries the CRM tag even though it is hidden. The tag only matters if SwaggerWcfHidden
        /// is removed, and the route stays callable either way.
        /// </summary>
        [SwaggerWcfTag("CRM")]
        [SwaggerWcfPath("Ajanda Kaydı", @"
        Sisteme Ajanda kaydı eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newAgenda (crmAgendaModel, zorunlu): Eklenecek ajanda bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddAgenda")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        [SwaggerWcfHidden]
        int AddAgenda(crmAgendaModel newAgenda);
        /// <summary>
        /// Takes a crmContacts as newcrmcontacts, is hidden from the documentation, and returns the
        /// new record id.
        /// </summary>
        [SwaggerWcfTag("CRM")]
        [SwaggerWcfPath("Müşteri Kaydı", @"
        Sisteme Müşteri kaydı eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newcrmcontacts (crmContacts, zorunlu): Eklenecek müşteri bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddCrmContacts")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        [SwaggerWcfHidden]
        int AddCrmContacts(crmContacts newcrmcontacts);
        /// <summary>
        /// Takes a crmInterViewModel as newCrmInterView and returns an integer. Like the other CRM
        /// operations it is hidden but reachable.
        /// </summary>
        [SwaggerWcfTag("CRM")]
        [SwaggerWcfPath("Görüşme Formu", @"
        Sisteme Görüşme Formu eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newCrmInterView (crmInterViewModel, zorunlu): Eklenecek görüşme formu bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddCrmInterView")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        [SwaggerWcfHidden]
        int AddCrmInterView(crmInterViewModel newCrmInterView);

        /// <summary>
        /// Attaches a related person to an interview form through a crmActContacts body. It returns
        /// an integer and is hidden from the documentation.
        /// </summary>
        [SwaggerWcfTag("CRM")]
        [SwaggerWcfPath("Görüşme Formu İlgili Kişi", @"
        Görüşme formuna ilgili kişi eklemek için kullanılır.
        Parametreler:
        • newcrmActContacts (crmActContacts, zorunlu): Eklenecek ilgili kişi bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddCrmActContacts")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        [SwaggerWcfHidden]
        int AddCrmActContacts(crmActContacts newcrmActContacts);

        /// <summary>
        /// Puts SwaggerWcfHidden first and has no tag. Attribute order on a member has no effect,
        /// so the operation behaves like the other hidden ones.
        /// </summary>
        [SwaggerWcfHidden]
        [SwaggerWcfPath("Not Ekle", @"
        Sisteme not eklemek için kullanılır. Dönüşü eklenen kayıt ID'sidir.
        Parametreler:
        • newNotes (NotesModel, zorunlu): Eklenecek not bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddNotes")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddNotes(NotesModel newNotes);

        /// <summary>
        /// Records a label-print entry and returns a string, not an id. The body member is
        /// newLabelPrintHistory.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Stok Etiket", @"
        Etiket basarken kayıt eklemek için kullanılır.
        Parametreler:
        • newLabelPrintHistory (LabelPrintModel, zorunlu): Eklenecek etiket basım bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddLabelPrintHistory")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        string AddLabelPrintHistory(LabelPrintModel newLabelPrintHistory);

        /// <summary>
        /// The body member name is the capitalised "Data", which clients must send exactly. The
        /// result is a string, and no typed faults are declared.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("UpdateApprove", @"
        Onay işlemlerini güncellemek için kullanılır.
        Parametreler:
        • Data (GenericDetailModel, zorunlu): Güncellenecek onay bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "UpdateApprove")]
        string UpdateApprove(GenericDetailModel Data);

        /// <summary>
        /// Takes one StockCountModel as newStockCount and returns an integer. It declares the two
        /// not-found faults.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Stok Sayım Fişi", @"
        Sisteme Stok Sayım Fişi eklemek için kullanılır.
        Parametreler:
        • newStockCount (StockCountModel, zorunlu): Eklenecek stok sayım fiş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddStockCount")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddStockCount(StockCountModel newStockCount);
        /// <summary>
        /// Declares CurrentApikey as a third fault detail alongside the not-found pair, and it is
        /// the only operation here that does. It takes a DeliveryModel and returns an integer.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("İrsaliye", @"
        Sisteme İrsaliye Fişi eklemek için kullanılır.
        Parametreler:
        • newDelivery (DeliveryModel, zorunlu): Eklenecek irsaliye bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddDelivery")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException)), FaultContract(typeof(CurrentApikey))]
        int AddDelivery(DeliveryModel newDelivery);
        /// <summary>
        /// Takes a StockTransRecModel on the AddStockTransRec route. The other stock transfer
        /// operation, AddStockReqNew, uses StockReqModel on its own route.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Stok Transfer", @"
        Sisteme Stok Transfer Fişi eklemek için kullanılır.
        Parametreler:
        • newStockTransRec (StockTransRecModel, zorunlu): Eklenecek stok transfer fiş bilgileri")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddStockTransRec")]
        [FaultContract(typeof(StockNotFoundException)), FaultContract(typeof(CurrentAccountNotFoundException))]
        int AddStockTransRec(StockTransRecModel newStockTransRec);


        /// <summary>
        /// Boolean is the same type as bool. The fault is declared inside the same attribute list
        /// as OperationContract, and the order is identified by the string value together with the
        /// company and period ids.
        /// </summary>
        [SwaggerWcfPath("Sipariş İptal", @"
        Sistemdeki siparişi iptal etmek için kullanılır.
        Parametreler:
        • value (string, zorunlu): İptal edilecek sipariş değeri
        • SirketId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • DonemId (int, zorunlu): Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.")]
        [OperationContract,
        FaultContract(typeof(OrderNotFoundException))]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "OrderCancel")]
        [SwaggerWcfHidden]
        Boolean OrderCancel(string value, int SirketId, int DonemId);

        /// <summary>
        /// Returns a list of ServiceStateModel, which is serialised as a JSON array of objects, not
        /// a pre-built string. Only the key is sent.
        /// </summary>
        [SwaggerWcfTag("Servis Test")]
        [SwaggerWcfPath("Servis Test", @"
        Servisin durumunu test etmek için kullanılır.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ServiceTest")]
        List<EntegrasyonLib.ServiceStateModel> ServiceTest(string ApiKey);
        /// <summary>
        /// Takes a query text together with Sirketid and Donemid, so the implementation receives
        /// the company and period alongside the statement. The result is returned as a string.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Serbest Veri Al-1", @"
        SQL cümlesi yazılarak istenilen veri alınabilir.
        Parametreler:
        • Query (string, zorunlu): Çalıştırılacak SQL sorgusu
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • Donemid (int, zorunlu): Dönem ID'si. Fişin ait olduğu muhasebe dönemini belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetObject")]
        string GetObject(string Query, int Sirketid, int Donemid, string ApiKey);

        /// <summary>
        /// Takes only the query and the key, without company or period arguments. The result is a
        /// string.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Serbest Veri Al-2", @"
        SQL cümlesi yazılarak istenilen veri alınabilir.
        Parametreler:
        • Query (string, zorunlu): Çalıştırılacak SQL sorgusu
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetDataJSON3")]
        string GetDataJSON3(string Query, string ApiKey);
        /// <summary>
        /// Per its description, GradeId and Stockid set to 0 mean "all". The JSON must still send
        /// them as numbers, because they are ints, not optional strings.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Stok Lot Bilgileri", @"
        Stok Lot Bilgilerini verir.  
        Parametreler:
        • LotId (string, zorunlu): Lot numarası veya barkod bilgisi
        • GradeId (int, opsiyonel): Kalite derecesi ID'si (0 ise tüm kaliteler)
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • Stockid (int, opsiyonel): Stok ID'si (0 ise tüm stoklar)
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetJsonLotInfo")]
        string GetJsonLotInfo(string LotId, int GradeId, int CompanyId, int Stockid, string ApiKey);


        /// <summary>
        /// ActId is a string here, while GetActExt declares it as an int. Clients must send the
        /// JSON type each operation expects even though the data is the same.
        /// </summary>
        [SwaggerWcfPath("Ekstre Görüntüleyici", @"
        Ekstre görüntülemek için kullanılır.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • StartDate (string, zorunlu): Başlangıç tarihi
        • EndDate (string, zorunlu): Bitiş tarihi
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ActId (string, zorunlu): Cari hesap ID'si")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ExtViewer")]
        [SwaggerWcfHidden]
        string ExtViewer(string ApiKey, string StartDate, string EndDate, int CompanyId, string ActId);

        /// <summary>
        /// Takes the key, an int CompanyId and a string ActId, with no date range, and returns a
        /// string.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Ekstre Görüntüleyici Bilgi", @"
        Ekstre görüntüleyici bilgilerini verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ActId (string, zorunlu): Cari hesap ID'si")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ExtViewerInfo")]
        [SwaggerWcfHidden]
        string ExtViewerInfo(string ApiKey, int CompanyId, string ActId);

        /// <summary>
        /// Takes Root and RootId as strings plus an int CompanyId. What the pair selects is up to
        /// the implementation.
        /// </summary>
        [SwaggerWcfHidden]
        [SwaggerWcfPath("Ekstre Görüntüleyici Detay", @"
        Ekstre görüntüleyici detay bilgilerini verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • Root (string, zorunlu): Kök dizin
        • RootId (string, zorunlu): Kök ID'si
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ExtViewerDetail")]
        string ExtViewerDetail(string ApiKey, string Root, string RootId, int CompanyId);

        /// <summary>
        /// Returns a bare JSON bool for a usercode, password and key sent as body members. It is
        /// hidden from the documentation.
        /// </summary>
        [SwaggerWcfPath("Kullanıcı Kontrol", @"
        Kullanıcı giriş bilgilerini kontrol eder.
        Parametreler:
        • usercode (string, zorunlu): Kullanıcı kodu
        • password (string, zorunlu): Şifre
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ChekUser")]
        [SwaggerWcfHidden]
        bool ChekUser(string usercode, string password, string ApiKey);
        /// <summary>
        /// Takes CompanyId as a string here, unlike the int used by most other company-scoped
        /// operations.
        /// </summary>
        [SwaggerWcfHidden]
        [SwaggerWcfPath("Cari Kullanıcı Kontrol", @"
        Cari kullanıcı giriş bilgilerini kontrol eder.
        Parametreler:
        • CompanyId (string, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • usercode (string, zorunlu): Kullanıcı kodu
        • password (string, zorunlu): Şifre
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ChekActUser")]
        bool ChekActUser(string CompanyId, string usercode, string password, string ApiKey);
        /// <summary>
        /// Takes employeeid, startdate and enddate, all as strings, so range parsing is left to the
        /// implementation. The company id is an int.
        /// </summary>
        [SwaggerWcfHidden]
        [SwaggerWcfPath("Enlem Boylam Listesi", @"
        Belirtilen personel ve tarih aralığına göre enlem boylam listesini verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • employeeid (string, zorunlu): Personel ID'si
        • startdate (string, zorunlu): Başlangıç tarihi
        • enddate (string, zorunlu): Bitiş tarihi")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetLatLongList")]
        string GetLatLongList(string ApiKey, int CompanyId, string employeeid, string startdate, string enddate);
        /// <summary>
        /// Uses the same arguments as GetLatLongList without the date range, and returns a string.
        /// </summary>
        [SwaggerWcfHidden]
        [SwaggerWcfPath("Personel Son Enlem Boylam", @"
        Personelin son enlem boylam bilgilerini verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • employeeid (string, zorunlu): Personel ID'si")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetEmployeeLatLongLastList")]
        string GetEmployeeLatLongLastList(string ApiKey, int CompanyId, string employeeid);
        /// <summary>
        /// The smallest company-scoped read: only the key and an int CompanyId are needed.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Personel Listesi", @"
        Personel listesini verir.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetEmployeeList")]
        string GetEmployeeList(string ApiKey, int CompanyId);
        /// <summary>
        /// The blank line inside the attribute stack has no effect. The route begins with a
        /// lower-case "g", and clients must call it that way.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Stok Seri Bilgileri", @"
        Stok seri bilgilerini verir.
        Parametreler:
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • StockId (int, zorunlu): Stok ID'si
        • SerialNo (string, zorunlu): Seri numarası
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "getStockSeries")]
        string getStockSeries(int CompanyId, int StockId, string SerialNo, string ApiKey);
        /// <summary>
        /// Takes eight arguments. ActIds is a single string, not an array, so several account ids
        /// must be packed into that one text in whatever form the implementation reads.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Planlanmış Sevkiyat Bilgileri", @"
        Planlanmış sevkiyat bilgilerini verir.
        Parametreler:
        • StartDate (string, zorunlu): Başlangıç tarihi
        • EndDate (string, zorunlu): Bitiş tarihi
        • CompanyId (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ActIds (string, zorunlu): Cari hesap ID'leri
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • mode (string, zorunlu): Mod bilgisi
        • employeeId (string, zorunlu): Personel ID'si
        • ReceiptNo (string, zorunlu): Fiş numarası")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "getSevkiyatPlans")]
        string getSevkiyatPlans(string StartDate, string EndDate, int CompanyId, string ActIds, string ApiKey, string mode, string employeeId, string ReceiptNo);
        /// <summary>
        /// ReturnShema is a required bool. When it is true, the description says field lengths and
        /// types are included with the data.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Serbest Veri Al", @"
        SQL sorgusu ile istenilen veriye ulaşılabilir. Ayrıca istenilen sorgunun alan uzunlukları ve tipleri de alınabilir.
        Parametreler:
        • Query (string, zorunlu): Çalıştırılacak SQL sorgusu
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • ReturnShema (bool, zorunlu): Şema bilgisi dönüşü isteniyor mu")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetJson")]
        string GetJson(string Query, string ApiKey, bool ReturnShema);
        /// <summary>
        /// A byte array in a JSON response is written by the data contract JSON serialiser as an
        /// array of numbers, so the compressed payload reaches clients as a JSON number array, not
        /// as base64 text.
        /// </summary>
        [SwaggerWcfTag("Veri Al")]
        [SwaggerWcfPath("Serbest Veri Al (zip)", @"
        SQL sorgusu ile istenilen veriye ulaşılabilir. Ayrıca istenilen sorgunun alan uzunlukları ve tipleri de alınabilir. Dönen veri zip formatında gelir.
        Parametreler:
        • Query (string, zorunlu): Çalıştırılacak SQL sorgusu
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • ReturnShema (bool, zorunlu): Şema bilgisi dönüşü isteniyor mu")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetJsonCompressed")]
        Byte[] GetJsonCompressed(string Query, string ApiKey, bool ReturnShema);
        /// <summary>
        /// The model parameter's type is fully qualified because, inside this interface, the simple
        /// name TempSaveSevk resolves to this method, not to the model type. The other arguments
        /// are plain strings.
        /// </summary>
        [SwaggerWcfPath("Geçici Sevkiyat Kaydet", @"
        Geçici sevkiyat bilgilerini kaydetmek için kullanılır.
        Parametreler:
        • ReceiptNo (string, zorunlu): Fiş numarası
        • TData (string, zorunlu): Geçici veri
        • TSumData (string, zorunlu): Geçici özet veri
        • newTempSaveSevk (TempSaveSevk, zorunlu): Geçici sevkiyat modeli
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "TempSaveSevk")]
        [SwaggerWcfHidden]
        bool TempSaveSevk(string ReceiptNo, string TData, string TSumData, CyraRia.WinSvc.Model.TempSaveSevk newTempSaveSevk, string ApiKey);
        /// <summary>
        /// Identifies the stored entry only by ReceiptNo and the key, and returns whether the
        /// operation reported success.
        /// </summary>
        [SwaggerWcfPath("Geçici Sevkiyat Sil", @"
        Geçici sevkiyat bilgilerini silmek için kullanılır.
        Parametreler:
        • ReceiptNo (string, zorunlu): Fiş numarası
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "TempDelSevk")]
        [SwaggerWcfHidden]
        bool TempDelSevk(string ReceiptNo, string ApiKey);
        /// <summary>
        /// Despite its name, arrayList is a single string, and where is a string as well. Their
        /// content format is defined by the implementation.
        /// </summary>
        [SwaggerWcfTag("Veri Ekle / Güncelle")]
        [SwaggerWcfPath("Tablo Güncelle", @"
        Belirtilen tabloyu güncellemek için kullanılır.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • Table (string, zorunlu): Tablo adı
        • arrayList (string, zorunlu): Güncelleme verileri
        • where (string, zorunlu): Where koşulu")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "UpdateTable")]
        [SwaggerWcfHidden]
        bool UpdateTable(string ApiKey, string Table, string arrayList, string where);
        /// <summary>
        /// Returns a string, not a bool or row count, so callers parse whatever result text the
        /// implementation produces.
        /// </summary>
        [SwaggerWcfTag("Veri Ekle / Güncelle")]
        [SwaggerWcfPath("SQL Çalıştır", @"
        SQL komutunu çalıştırmak için kullanılır.
        Parametreler:
        • strSQL (string, zorunlu): Çalıştırılacak SQL komutu
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.")]

        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "ExecuteSQL3")]
        [SwaggerWcfHidden]
        string ExecuteSQL3(string strSQL, string ApiKey);
        /// <summary>
        /// The only argument is tablename. The result is a list of TableInfo, which is serialised
        /// as a JSON array.
        /// </summary>
        [SwaggerWcfPath("Tablo Bilgi Al", @"
        Belirtilen tablonun bilgilerini almak için kullanılır.
        Parametreler:
        • tablename (string, zorunlu): Tablo adı")]
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetTableInfo")]
        [SwaggerWcfHidden]
        List<EntegrasyonLib.TableInfo> GetTableInfo(string tablename);

        /// <summary>
        /// OperationContract and WebInvoke are listed before the documentation attributes here.
        /// Attribute order does not matter, and the body member is newSevkModel.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddSevk")]
        [SwaggerWcfPath("Sevkiyat Kaydet", @"
        Planlanan sevkiyatlardan fiş oluşturmak için kullanılır. Fatura veya irsaliye kaydı oluşturur.
        Parametreler:
        • newSevkModel (sevkModel, zorunlu): Sevkiyat model bilgileri")]
        [SwaggerWcfTag("Fiş Ekle")]
        string AddSevk(CyraRia.WinSvc.Model.sevkModel newSevkModel);

        /// <summary>
        /// The editdate default applies only to direct C# calls through the interface. A web
        /// request is bound by WCF's deserialiser, which does not read C# optional-parameter
        /// values.
        /// </summary>
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStock")]
        [SwaggerWcfPath("Stok Kartı", @"
        Stok kartı aktif ve WebStok işaretli kayıtların listesini verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetStock(int Sirketid, string ApiKey, string editdate = "01.01.1900");

        /// <summary>
        /// Has the same argument shape and editdate default as GetStock. The note about that
        /// default not reaching web requests applies here too.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockPrice")]
        [SwaggerWcfPath("Stok Fiyatları", @"
        Aktif ve WebStok işaretli kayıtların stok fiyatlarını verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetStockPrice(int Sirketid, string ApiKey, string editdate = "01.01.1900");

        /// <summary>
        /// Follows the GetStock pattern: company, key and an editdate that has a C# default value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockBarcodes")]
        [SwaggerWcfPath("Stok Barkod", @"
        Aktif ve WebStok işaretli kayıtların stok barkodlarını verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetStockBarcodes(int Sirketid, string ApiKey, string editdate = "01.01.1900");

        /// <summary>
        /// Follows the same pattern as GetStock. Only the route and the returned data differ.
        /// </summary>
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockUnits")]
        [SwaggerWcfPath("Stok Birim Çevrimleri", @"
        Aktif ve WebStok işaretli kayıtların stok birim çevrimi tanımlarını verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetStockUnits(int Sirketid, string ApiKey, string editdate = "01.01.1900");

        /// <summary>
        /// Follows the same pattern as GetStock, with the same editdate default.
        /// </summary>
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetStockPicture")]
        [SwaggerWcfPath("Stok Resimleri", @"
        Aktif ve WebStok işaretli kayıtların stok resimlerini verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetStockPicture(int Sirketid, string ApiKey, string editdate = "01.01.1900");

        /// <summary>
        /// Follows the same pattern as GetStock. The editdate default again affects in-process
        /// callers only.
        /// </summary>
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "GetAct")]
        [SwaggerWcfPath("Cari Kartları", @"
        Aktif ve WebCari işaretli kayıtları verir.
        Parametreler:
        • Sirketid (int, zorunlu): Şirketin benzersiz kimlik numarası. İşlemin hangi şirkete ait olduğunu belirtir.
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • editdate (string, opsiyonel): Düzenleme tarihi (varsayılan: 01.01.1900)")]
        [SwaggerWcfTag("Veri Al")]
        string GetAct(int Sirketid, string ApiKey, string editdate = "01.01.1900");
        /// <summary>
        /// The only operation using the Bare body style. It takes no parameters, so there is
        /// nothing to wrap, and the StiResult is written directly as the response object.
        /// </summary>
        [OperationContract]
        [SwaggerWcfPath("STI Bağlantı", @"
        STI raporlama bağlantısı için kullanılır.")]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.Bare, RequestFormat = WebMessageFormat.Json, UriTemplate = "stiConnect")]
        [SwaggerWcfHidden]
        StiResult stiConnect();

        /// <summary>
        /// DataKeyValues is sent as a JSON array of UserKeyValue objects, alongside a table name
        /// and an int Id in the same wrapped body. The result is a string.
        /// </summary>
        [SwaggerWcfTag("Fiş Ekle")]
        [SwaggerWcfPath("Firma Tanımlı Tablo", @"
        Firma tanımlı tablolara kayıt ekler.
        Parametreler:
        • ApiKey (string, zorunlu): API anahtarı (Ürün Seri No), entegrasyon için gerekli olan ve maksimum 10 karakter uzunluğunda bir kimlik doğrulama anahtarıdır.
        • TableName (string, zorunlu): Tablo adı
        • DataKeyValues (List<UserKeyValue>, zorunlu): Eklenecek veri anahtar-değer çiftleri
        • Id (int, zorunlu): Kayıt ID'si")]
        [OperationContract()]
        [WebInvoke(Method = "POST", ResponseFormat = WebMessageFormat.Json, BodyStyle = WebMessageBodyStyle.WrappedRequest, RequestFormat = WebMessageFormat.Json, UriTemplate = "AddRecordUserDefinedTable")]
        string AddRecordUserDefinedTable(string ApiKey, string TableName, List<UserKeyValue> DataKeyValues, int Id);
    }
}
