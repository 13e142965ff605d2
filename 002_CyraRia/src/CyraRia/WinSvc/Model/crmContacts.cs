/*
 * Holds one CRM contact record as public read-write properties, serialized under the XML type name
 * Contacts. Besides ids and names, it carries a status from the nested astatustype enum, an
 * optional cancel date, lookup ids for sector, occupation, rating, education and revenue, and
 * twenty-two untyped reserve fields. The SwaggerWcf attributes only document the fields, and no
 * validation runs in this class.
 */
using System.Xml.Serialization;

namespace CyraRia.WinSvc.Model
{
    [XmlType("Contacts")]
    [SwaggerWcf.Attributes.SwaggerWcfTag("CRMContacts")]
    public class crmContacts
    {
        /// <summary>
        /// The explicit numbers 0, 1 and 2 match the codes listed on astatus. An unset astatus is
        /// default(astatustype), which is 0, so it reads as Aktif. XmlSerializer writes these
        /// values by member name, such as Pasif, rather than by number.
        /// </summary>
        public enum astatustype
        {
            Aktif = 0,
            Pasif = 1,
            Iptal = 2
        }

        public string ApiKey { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Firma ID", Required = true)]
        public int companyid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Kontak ID,GET methodunda doner", Required = false)]
        public long crmcontactsid { get; set; } //crmcontactsid

        public int actid { get; set; }

        /// <summary>
        /// Only 0 and 1 are described, yet any int is accepted.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Cari 0 Giden  || 1 Gelen", Required = true)]
        public int crmcontactstype { get; set; } 

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Cari Adi", Required = true)]
        public string firstname { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Cari Soyadi", Required = true)]
        public string lastname { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Sorumlu ID", Required = true)]
        public int employeeid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "0 Aktif || 1 Pasif || 2 İptal", Required = true)]
        public astatustype astatus { get; set; }

        public int noteid { get; set; }

        /// <summary>
        /// The description asks for a date when astatus is 2 (Iptal), but no code here links the
        /// two, and as an object the value has no fixed type.
        /// </summary>
        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Durum 2 iken iptal tarihi gir", Required = false)]
        public object canceldate { get; set; }

        public int sectorid { get; set; }

        public int occupationid { get; set; }

        public int ratingid { get; set; }

        public object birthdate { get; set; }

        public object birthplace { get; set; }

        public short gender { get; set; }

        public int educationid { get; set; }

        public object location1 { get; set; }

        public int revenueid { get; set; }

        /// <summary>
        /// resfieldc1 through resfieldc22 are object-typed, so each can hold a value of any type
        /// and is null by default; the class gives none of them a meaning.
        /// </summary>
        public object resfieldc1 { get; set; }

        public object resfieldc2 { get; set; }

        public object resfieldc3 { get; set; }

        public object resfieldc4 { get; set; }

        public object resfieldc5 { get; set; }

        public object resfieldc6 { get; set; }

        public object resfieldc7 { get; set; }

        public object resfieldc8 { get; set; }

        public object resfieldc9 { get; set; }

        public object resfieldc10 { get; set; }

        public object resfieldc11 { get; set; }

        public object resfieldc12 { get; set; }

        public object resfieldc13 { get; set; }

        public object resfieldc14 { get; set; }

        public object resfieldc15 { get; set; }

        public object resfieldc16 { get; set; }

        public object resfieldc17 { get; set; }

        public object resfieldc18 { get; set; }
        public object resfieldc19 { get; set; }
        public object resfieldc20 { get; set; }
        public object resfieldc21 { get; set; }
        public object resfieldc22 { get; set; }
    }
}
