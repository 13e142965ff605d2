/*
 * Carries one waybill (delivery) record between a WCF service and its callers as a flat set of
 * public read-write properties, with no logic of its own. The XmlType and SwaggerWcf attributes
 * only name the type and document each field's description and required flag; nothing in the class
 * checks them. The properties group into header identifiers, amounts, status and codes, receiver
 * contact and address data, and driver details. Value-type properties fall back to 0 or false when
 * a caller leaves them out, and that cannot be told apart from an explicit 0 or false.
 */
using System.Xml.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// Under XmlSerializer the type is written with the name Delivery rather than DeliveryModel,
    /// and the tag groups it under Delivery in the Swagger output.
    /// </summary>
    [XmlType("Delivery")]
    [SwaggerWcf.Attributes.SwaggerWcfTag("Delivery")]
    public class DeliveryModel
    {
        /// <summary>
        /// ApiKey has no Swagger attribute, so the documentation shows neither a description nor a
        /// required flag for it.
        /// </summary>
        public string ApiKey { get; set; }

        /// <summary>
        /// Required = true is documentation only: an omitted companyid deserializes as 0, the same
        /// as an explicit 0.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Firma ID", Required = true)]
        public int companyid { get; set; }

        /// <summary>
        /// Only 0 and 1 are described, but the int accepts any value and nothing here maps it to
        /// the two cases.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "0: Fatura ile irsaliye eşleşmesiz, 1: Fatura ile irsaliye eşleşmeli", Required = true)]
        public int deliveryadvreftypecode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk No", Required = true)]
        public string deliveryadvno { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public bool issuereturnadvice { get; set; }

        /// <summary>
        /// Typed as object, so the class fixes neither a date type nor a format; readers have to
        /// check the runtime type of whatever the serializer hands back.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk Tarihi", Required = true)]
        public object documentdatetime { get; set; }

        /// <summary>
        /// Kept as a string apart from documentdatetime, so the time is not parsed or combined with
        /// the date here.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = true)]
        public string issuetime1 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = true)]
        public string deductionreasoncode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Rota", Required = false)]
        public string deliverytypecode { get; set; }

        /// <summary>
        /// Amounts are double, so a decimal value such as 0.1 is stored as a binary approximation,
        /// and sums of several amounts can differ from the exact decimal total in the last digits.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk Fiyat Toplamı", Required = true)]
        public double taxexclusiveamount { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = true)]
        public string transactioncurrencyidname { get; set; }

        /// <summary>
        /// A bool always has a value, so Required = true cannot tell a caller who sent false from
        /// one who sent nothing.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = true)]
        public bool valid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public object irsfaturatarihi { get; set; }

        /// <summary>
        /// Defaults to 0 when not set; the attribute text ties a nonzero value to the id returned
        /// by GET for updates.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk ID,Update sınıfında GET methodunda dönen ID değeri girilmelidir", Required = false)]
        public long deliveryid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Cari", Required = true)]
        public string custid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Toplam Değer", Required = false)]
        public double totalamount { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Toplam KDV tutarı", Required = false)]
        public double totaltaxamount { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Dövizli tutarı", Required = false)]
        public double taxinclusiveamount { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Peşin Ödenen tutar", Required = false)]
        public double prepaidpaidamount { get; set; }

        /// <summary>
        /// This lowercase description and the capitalised Description further down differ only in
        /// letter case. C# and XmlSerializer treat them as two distinct members, so setting one
        /// leaves the other untouched.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "1: Açıklama var, 2: İrsaliye de gelen account boş", Required = false)]
        public string description { get; set; }

        /// <summary>
        /// The attribute text lists status codes 0 to 18, but the property's type is
        /// DeliveryStatus, so the values it can hold come from that enum. An unset property holds
        /// the enum's zero value.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: 0: Gelen Açık || 1 : Gelen Kapalı || 2 : Giden Açık || 3: Giden Kapalı || 4 : Gelen Onaylandı || 5 : Gelen Düzeltildi || 6 : Gelen Reddedildi || 7 : Giden Onaylandı || 8 : Giden Reddedildi || 9 : Giden Düzeltildi || 10 : Gelen Red 2. Süreç || 11 : Giden Red 2. Süreç || 12 : Onaylanmayı Bekliyor || 13 : Gönderim Bekliyor || 14 : Reddedilen || 15 : Bekleyen || 16 : Hata Alan || 17 : İlet Hata Alan || 18 : Bağlantı Hata", Required = false)]
        public DeliveryStatus DeliveryStatus { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk Kodu", Required = false)]
        public string TransCode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk grup kodu alımlarda vergi no ve tc kimlik no bilgisini kapsar", Required = false)]
        public string GroupCode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Özel kod 1", Required = false)]
        public string SpecCode1 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Özel kod 2", Required = false)]
        public string SpecCode2 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Explanation", Required = false)]
        public string Description { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Açıklama 1", Required = false)]
        public string Description1 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Açıklama 2", Required = false)]
        public string Description2 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Plaka", Required = false)]
        public string Plaka { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "ETTN", Required = false)]
        public string Ettn { get; set; }

        /// <summary>
        /// Four fixed e-mail slots rather than a list: a fifth address has nowhere to go, and
        /// unused slots stay null.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Cari E-mail 1", Required = false)]
        public string edispatchprofileemail1 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Cari E-mail 2", Required = false)]
        public string edispatchprofileemail2 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Cari E-mail 3", Required = false)]
        public string edispatchprofileemail3 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sevk: Cari E-mail 4", Required = false)]
        public string edispatchprofileemail4 { get; set; }

        /// <summary>
        /// The day count and paymentduedate below are independent fields. Nothing here derives one
        /// from the other, so a caller who sends 30 days and no date leaves paymentduedate null.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Gün", Required = false)]
        public int paymentduedatediff { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Vade Tarih", Required = false)]
        public string paymentduedate { get; set; }

        /// <summary>
        /// An int, so the numeric codes listed in the attribute, such as 42, fit directly, but
        /// nothing restricts the value to those codes.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Ödeme yöntemi: 1: Belirsiz, 10 : Nakit,20: Çek,42: Banka Havalesi/EFT,48: Kredi Kartı,97: Diğer,ZZZ: Mutabakat", Required = false)]
        public int paymentmeanscode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "1 : True || 2 : False", Required = false)]
        public bool isnetsale { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public string Receiver_Town { get; set; }

        /// <summary>
        /// This and Grossweight carry no Swagger attribute, so they are documented without a
        /// description or required flag, and they are 0.0 when omitted.
        /// </summary>
        public double Receiver_Duty { get; set; }

        public double Grossweight { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public string HavaleTarih { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public string Receiver_Name { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "", Required = false)]
        public string Receiver_Taxno { get; set; }

        /// <summary>
        /// There is no Swagger attribute here either; this receiver group code is a separate
        /// property from the header-level GroupCode and is set independently.
        /// </summary>
        public string Receiver_GroupCode { get; set; }


        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "E-mail Bilgisi", Required = false)]
        public string Receiver_Email { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Phone Bilgisi", Required = false)]
        public string Receiver_Phone { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Gsm Bilgisi", Required = false)]
        public string Receiver_Gsm { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Address1 Bilgisi", Required = false)]
        public string Receiver_Address1{ get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Address2 Bilgisi", Required = false)]
        public string Receiver_Address2 { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Post code Bilgisi", Required = false)]
        public string Receiver_PostCode { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "İlçe Bilgisi", Required = false)]
        public string Receiver_County { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Il Bilgisi", Required = false)]
        public string Receiver_City { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Bölüm(Region)", Required = false)]
        public string Receiver_Region { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Eyalet Bilgisi", Required = false)]
        public string Receiver_State { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Ülke Bilgisi", Required = false)]
        public string Receiver_Country { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Broker Alanı", Required = false)]
        public string Receiver_gibetiket { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Özel Not", Required = false)]
        public string instructionnote { get; set; }

        /// <summary>
        /// A free string: the channel names in the attribute are not enforced, so any spelling
        /// passes through unchanged.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Ödeme kanalı: BANKAKART,KAPIDAODEME,EFT_HAVALE,MAIL_HAVALE", Required = false)]
        public string paymentcannelcode { get; set; }

        /// <summary>
        /// The exchange rate is a double that nothing in the class links to the amount fields or to
        /// transactioncurrencyidname; an omitted rate is 0.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Döviz kuru", Required = false)]
        public double CurrExc { get; set; }

        

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Harici Numara( batchnumber gibi)", Required = false)]
        public string DocumentNot { get; set; }


        /// <summary>
        /// Driver name, surname and identity number are three plain strings with no format or
        /// length check in this class.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sürücü Adı", Required = false)]
        public string DefDrvName { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sürücü Soyadı", Required = false)]
        public string DefDrvSurName { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sürücü TC Kimlik", Required = false)]
        public string DefDrvTCNO { get; set; }
    }
}
