
/*
 * Address model exchanged through data contract serialization, with a string length limit on most
 * text fields. The public constructor and the OnDeserializing callback both call SetDefaults, so
 * new and deserialized instances start from the same values. Incoming data then overwrites those
 * values member by member.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace CyraRia.WinSvc.Model
{
    /* <summary>
    Adres bilgilerini tutan model. Cariye ait bir veya birden fazla adres tanımlanabilir.
    </summary> */
    [DataContract]
    [Description("Adres bilgilerini tutan model. Cariye ait bir veya birden fazla adres tanımlanabilir.")]
    public class Address
    {
        /// <summary>
        /// Sets the same starting values that deserialization gets, so code reading an Address sees
        /// consistent values however the object was created.
        /// </summary>
        public Address()
        {
            SetDefaults();
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback runs before members
        /// are read. Members missing from the incoming data keep the empty string or Delivery
        /// instead of null or the enum's zero value.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            SetDefaults();
        }

        /// <summary>
        /// EmitDefaultValue = false omits a string only when it is null. Because SetDefaults
        /// assigns "", these members are written as empty strings unless a caller sets them to
        /// null.
        /// </summary>
        [ DataMember ( EmitDefaultValue = false ) ]
        [ StringLength ( 50 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Adres 1 satırı. Adresin ilk kısmı." ) ]
        public string Address1 { get; set; }

        [ StringLength ( 50 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Adres 2 satırı. Adresin ikinci kısmı." ) ]
        [ DataMember ( EmitDefaultValue = false ) ]
        public string Address2 { get; set; }

        [ DataMember ( EmitDefaultValue = false ) ]
        [ StringLength ( 50 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Adres 3 satırı. Adresin üçüncü kısmı." ) ]
        public string Address3 { get; set; }

        /// <summary>
        /// An enum is omitted only when its value equals the enum's default, which is its zero
        /// value.
        /// </summary>
        [ DataMember ( EmitDefaultValue = false ) ]
        [ Description ( "Adres tipi. İş, ev, fatura, teslimat veya diğer." ) ]
        public AddressType AddressType { get; set; }

        [ DataMember ( EmitDefaultValue = false ) ]
        [ StringLength ( 10 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Posta kodu." ) ]
        public string PostalCode { get; set; }

        [ StringLength ( 30 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ DataMember ( EmitDefaultValue = false ) ]
        [ Description ( "Şehir bilgisi." ) ]
        public string City { get; set; }

        [ DataMember ( EmitDefaultValue = false ) ]
        [ StringLength ( 30 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "İlçe bilgisi." ) ]
        public string Town { get; set; }

        [ StringLength ( 30 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ DataMember ( EmitDefaultValue = false ) ]
        [ Description ( "Ülke bilgisi." ) ]
        public string Country { get; set; }

        /// <summary>
        /// Phone1, Gsm, Email and Web are not touched by SetDefaults. They start as null, and
        /// DataMember without options still writes them.
        /// </summary>
        [ StringLength ( 15 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ DataMember ]
        [ Description ( "Telefon numarası." ) ]
        public string Phone1 { get; set; }

        [ StringLength ( 15 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Cep telefonu numarası." ) ]
        [ DataMember ]
        public string Gsm { get; set; }

        [ StringLength ( 100 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ DataMember ]
        [ Description ( "E-posta adresi." ) ]
        public string Email { get; set; }

        [ StringLength ( 100 , ErrorMessage = "Karakter uzunluk sınırı aşıldı" ) ]
        [ Description ( "Web adresi." ) ]
        [ DataMember ]
        public string Web { get; set; }

        /// <summary>
        /// Only the address lines, City, Town, Country, PostalCode and AddressType get defaults.
        /// The other strings stay null, and Id and ActId stay 0.
        /// </summary>
        private void SetDefaults()
        {
            AddressType = AddressType.Delivery;
            Address1 = "";
            Address2 = "";
            Address3 = "";
            City = "";
            Town = "";
            Country = "";
            PostalCode = "";
        }

        // Read by the order and offer operations (AddOrder, AddOrderRecId, AddOrdersNew,
        // AddSalesOfferNew) to match an address, and by InsertAddress.
        [ DataMember ] public string Title { get; set; }
        [ DataMember ] public string District { get; set; }
        [ DataMember ] public string Code { get; set; }

        // Read by EntegrasyonLib.AddDeliveryNew, AddInvoiceNew and AddAddress: the address's own id,
        // its name and its account.
        [DataMember] public int Id { get; set; }
        /// <summary>
        /// Name is the only member in this group omitted from output when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)] public string Name { get; set; }
        [DataMember] public int ActId { get; set; }

        // Written with the address by InsertAddress (Addresses).
        [ DataMember ] public string TaxNumber { get; set; }
        /// <summary>
        /// TaxOffice and Fax start as null because SetDefaults does not set them.
        /// </summary>
        [ DataMember ] public string TaxOffice { get; set; }
        [ DataMember ] public string Fax { get; set; }
    }
}
