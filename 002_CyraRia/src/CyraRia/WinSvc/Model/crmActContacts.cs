/*
 * Holds one contact attached to a CRM activity: the activity id, the contact's own id, names,
 * phones, e-mail, web and special or group codes, plus insert and edit audit fields. Only the
 * SwaggerWcf attributes mark some fields as required; nothing here enforces them. It shares the
 * XML type name Contacts with crmContacts.
 */
using System.Xml.Serialization;

namespace CyraRia.WinSvc.Model
{
    [XmlType("Contacts")]
    [SwaggerWcf.Attributes.SwaggerWcfTag("CRMActContacts")]
    public class crmActContacts
    {
        public string ApiKey { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Firma ID", Required = true)]
        public int companyid { get; set; }

        public long actid { get; set; }  //AKTIVITE ID


        /// <summary>
        /// Stays 0 unless set, which is how an instance that was never filled from GET looks.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "AKTIVITE Kontak listesi Unique id,GET methodunda doner", Required = false)]
        public long actcontactid { get; set; }


        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Kontak Adi", Required = true)]
        public string name { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Kontak Soyadi", Required = true)]
        public string surname { get; set; }


        public string mission { get; set; }

        /// <summary>
        /// Three fixed phone slots rather than a list, and any unused slot stays null.
        /// </summary>
        public string phone1 { get; set; }

        public string phone2 { get; set; }

        public string phone3 { get; set; }

        public string email { get; set; }
        public string web { get; set; }
        public string speccode1 { get; set; }

        public string speccode2 { get; set; }

        public string speccode3 { get; set; }

        public string speccode4 { get; set; }

        public string groupcode { get; set; }

        public int insertuserid { get; set; }

        /// <summary>
        /// insertdate and editdate are object-typed, so no date type or format is fixed;
        /// insertuserid and edituserid default to 0 when not sent.
        /// </summary>
        public object insertdate { get; set; }

        public int edituserid { get; set; }
        public object editdate { get; set; }

        public int glbalertid { get; set; }

    }
}
