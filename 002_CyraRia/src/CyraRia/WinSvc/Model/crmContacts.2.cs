/*
 * Defines a serializable data contract for a CRM contact record, carrying names, status, address,
 * contact, tax, banking and custom fields. The constructor and the OnDeserializing callback both
 * call setDefaults, so a contact starts as Aktif whether it is created in code or read from a
 * payload. Values from the payload then overwrite those defaults. The StringLength limits are
 * checked only when a validator such as Validator.TryValidateObject is run, not by the serializer.
 */
using System;

using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// With DataContract, only members marked DataMember are written or read; an unmarked property
    /// added here would be skipped silently.
    /// </summary>
    [DataContract()]
    public class crmContacts
    {
        /// <summary>
        /// Sets the same defaults that deserialization applies, so instances built in code and
        /// instances read from a payload start out alike. Fields that setDefaults does not touch
        /// keep their CLR defaults: null for strings, 0 for numbers and false for bools.
        /// </summary>
        public crmContacts()
        {

            setDefaults();
        }
        /// <summary>
        /// DataContractSerializer builds the object without calling the constructor. This callback
        /// runs before any member is read, so it is the only place the defaults reach deserialized
        /// objects.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            setDefaults();
        }
        /// <summary>
        /// The zero user ids match the CLR default anyway. The assignment that matters is astatus:
        /// without it, default(astatustype) is 0, which is no named member, and a payload that
        /// leaves out astatus would yield that value.
        /// </summary>
        void setDefaults()
        {
            edituserid = 0;
            astatus = astatustype.Aktif;
            insertuserid = 0;
            

        }
        

        /// <summary>
        /// IsRequired makes reading fail when the ApiKey element is absent. EmitDefaultValue=false
        /// drops a null ApiKey when writing. A ten-character key passes validation and an
        /// eleven-character key fails it.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }
        
        /// <summary>
        /// Missing int members such as companyid, actid and crmcontactstype deserialize as 0, so
        /// zero cannot be told apart from absent.
        /// </summary>
        [DataMember()]
        public int companyid { get; set; }
        
        [DataMember()]
        public long crmcontactsid { get; set; }
        
        [DataMember()]
        public int actid { get; set; }
        
        [DataMember()]
        public int crmcontactstype { get; set; }

        /// <summary>
        /// Required in the same way as ApiKey, but validation allows up to 100 characters.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string firstname { get; set; }

        /// <summary>
        /// Same rules as firstname: required when reading, omitted when null on write, and
        /// validated to at most 100 characters.
        /// </summary>
        [DataMember(IsRequired = true, EmitDefaultValue = false)]
        [StringLength(100, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string lastname { get; set; }
        
        [DataMember()]
        public int employeeid { get; set; }
        
        /// <summary>
        /// The serializer writes this enum by member name, for example "Aktif", not by its number
        /// 2510210. A payload must therefore send a name the enum defines.
        /// </summary>
        [DataMember()]
        public crmContacts.astatustype astatus { get; set; }
        [DataContract()]
        public enum astatustype
        {
            
            [EnumMember()]
            Aktif = 2510210,
            
            [EnumMember()]
            Beklemede = 2510220,
            
            [EnumMember()]
            İptal = 2510230,
            
            [EnumMember()]
            Pasif = 2510240,
        }


        
        [DataMember()]
        public int noteid { get; set; }
        
        /// <summary>
        /// Dates are carried as plain strings and are not parsed here, so any text passes,
        /// including an empty string.
        /// </summary>
        [DataMember()]
        public string canceldate { get; set; }
        
        [DataMember()]
        public int sectorid { get; set; }
        
        [DataMember()]
        public int occupationid { get; set; }
        
        [DataMember()]
        public int ratingid { get; set; }

        [DataMember()]
        public string birthdate { get; set; }

        [DataMember()]
        public string birthplace { get; set; }

        [DataMember()]
        public string location1 { get; set; }
        
        /// <summary>
        /// gender is an Int16, so a payload value outside -32768 to 32767 fails to deserialize.
        /// </summary>
        [DataMember()]
        public Int16 gender { get; set; }
        
        [DataMember()]
        public int educationid { get; set; }
        
        [DataMember()]
        public int revenueid { get; set; }

        /// <summary>
        /// The thirty resfieldc slots are free-form strings with no length limit or required flag.
        /// </summary>
        [DataMember()]
        public string resfieldc1 { get; set; }

        [DataMember()]
        public string resfieldc2 { get; set; }

        [DataMember()]
        public string resfieldc3 { get; set; }

        [DataMember()]
        public string resfieldc4 { get; set; }

        [DataMember()]
        public string resfieldc5 { get; set; }

        [DataMember()]
        public string resfieldc6 { get; set; }

        [DataMember()]
        public string resfieldc7 { get; set; }

        [DataMember()]
        public string resfieldc8 { get; set; }

        [DataMember()]
        public string resfieldc9 { get; set; }

        [DataMember()]
        public string resfieldc10 { get; set; }

        [DataMember()]
        public string resfieldc11 { get; set; }

        [DataMember()]
        public string resfieldc12 { get; set; }

        [DataMember()]
        public string resfieldc13 { get; set; }

        [DataMember()]
        public string resfieldc14 { get; set; }

        [DataMember()]
        public string resfieldc15 { get; set; }

        [DataMember()]
        public string resfieldc16 { get; set; }

        [DataMember()]
        public string resfieldc17 { get; set; }

        [DataMember()]
        public string resfieldc18 { get; set; }

        [DataMember()]
        public string resfieldc19 { get; set; }

        [DataMember()]
        public string resfieldc20 { get; set; }

        [DataMember()]
        public string resfieldc21 { get; set; }

        [DataMember()]
        public string resfieldc22 { get; set; }

        [DataMember()]
        public string resfieldc23 { get; set; }

        [DataMember()]
        public string resfieldc24 { get; set; }

        [DataMember()]
        public string resfieldc25 { get; set; }

        [DataMember()]
        public string resfieldc26 { get; set; }

        [DataMember()]
        public string resfieldc27 { get; set; }

        [DataMember()]
        public string resfieldc28 { get; set; }

        [DataMember()]
        public string resfieldc29 { get; set; }

        [DataMember()]
        public string resfieldc30 { get; set; }
        
        /// <summary>
        /// The five resfieldb flags default to false, so after reading, an absent flag looks the
        /// same as an explicit false.
        /// </summary>
        [DataMember()]
        public bool resfieldb1 { get; set; }
        
        [DataMember()]
        public bool resfieldb2 { get; set; }
        
        [DataMember()]
        public bool resfieldb3 { get; set; }
        
        [DataMember()]
        public bool resfieldb4 { get; set; }
        
        [DataMember()]
        public bool resfieldb5 { get; set; }

        /// <summary>
        /// Address and contact strings are optional; any that are missing from the payload stay
        /// null.
        /// </summary>
        [DataMember()]
        public string address1 { get; set; }

        [DataMember()]
        public string address2 { get; set; }

        [DataMember()]
        public string address3 { get; set; }

        [DataMember()]
        public string postalcode { get; set; }

        [DataMember()]
        public string city { get; set; }

        [DataMember()]
        public string town { get; set; }

        [DataMember()]
        public string country { get; set; }

        [DataMember()]
        public string country2 { get; set; }

        [DataMember()]
        public string region { get; set; }

        [DataMember()]
        public string phone1 { get; set; }

        [DataMember()]
        public string phone2 { get; set; }

        [DataMember()]
        public string fax { get; set; }

        [DataMember()]
        public string gsm { get; set; }

        [DataMember()]
        public string email { get; set; }

        [DataMember()]
        public string web { get; set; }

        [DataMember()]
        public string notes { get; set; }

        [DataMember()]
        public string groupcode { get; set; }

        [DataMember()]
        public string speccode1 { get; set; }

        [DataMember()]
        public string speccode2 { get; set; }

        [DataMember()]
        public string taxno { get; set; }

        [DataMember()]
        public string taxoffice { get; set; }
        
        /// <summary>
        /// Reset to 0 by setDefaults, which matches what an absent element would leave anyway.
        /// </summary>
        [DataMember()]
        public int insertuserid { get; set; }

        /// <summary>
        /// Stored as text, like canceldate, with no format check.
        /// </summary>
        [DataMember()]
        public string insertdate { get; set; }
        
        /// <summary>
        /// Also reset to 0 by setDefaults; editdate beside it is a free-form string.
        /// </summary>
        [DataMember()]
        public int edituserid { get; set; }

        [DataMember()]
        public string editdate { get; set; }
        
        [DataMember()]
        public int glbalertid { get; set; }

        // The contact row that AddCrmContacts writes to pdk_contact, keyed by the sales system's
        // remote id.
        [DataMember()] public long remoteId { get; set; }
        /// <summary>
        /// Every member from here to the end of the class is a string with no required flag or
        /// length limit, so any element the payload omits arrives as null.
        /// </summary>
        [DataMember()] public string src_id { get; set; }
        [DataMember()] public string name { get; set; }
        [DataMember()] public string contactidentno { get; set; }
        [DataMember()] public string customercode { get; set; }
        [DataMember()] public string taxDivision { get; set; }
        [DataMember()] public string state { get; set; }
        [DataMember()] public string district { get; set; }
        [DataMember()] public string informationsource { get; set; }
        [DataMember()] public string contacttypecode { get; set; }
        [DataMember()] public string default_address { get; set; }
        [DataMember()] public string contactid { get; set; }
        [DataMember()] public string modifiedby_remote_id { get; set; }
        [DataMember()] public string modifiedon_date { get; set; }
        [DataMember()] public string contractid_remoteid { get; set; }
        [DataMember()] public string titlecode { get; set; }
        [DataMember()] public string mainwarehouse { get; set; }
        [DataMember()] public string potential { get; set; }
        [DataMember()] public string organizationid_remoteid { get; set; }
        [DataMember()] public string discounttype { get; set; }
        [DataMember()] public string bankName { get; set; }
        [DataMember()] public string bankBranchCode { get; set; }
        [DataMember()] public string iban { get; set; }
        [DataMember()] public string accountOwner { get; set; }
        [DataMember()] public string authorizedPerson1 { get; set; }
        [DataMember()] public string authorizedPerson2 { get; set; }
        [DataMember()] public string status { get; set; }
        [DataMember()] public string opportunityname { get; set; }
        [DataMember()] public string opportunity_remoteid { get; set; }
        [DataMember()] public string seviye { get; set; }
        [DataMember()] public string fathername { get; set; }
        [DataMember()] public string country2_remoteid { get; set; }
        /// <summary>
        /// height and weight are strings, so non-numeric text passes through unchecked.
        /// </summary>
        [DataMember()] public string height { get; set; }
        [DataMember()] public string weight { get; set; }
        [DataMember()] public string consent { get; set; }
        [DataMember()] public string familystatus { get; set; }
        [DataMember()] public string national_service { get; set; }
        [DataMember()] public string maritalstatus { get; set; }
        /// <summary>
        /// No length or digit check is applied to tcnumber; whatever string arrives is kept.
        /// </summary>
        [DataMember()] public string tcnumber { get; set; }
        [DataMember()] public string atype { get; set; }
        [DataMember()] public string proxy { get; set; }
        [DataMember()] public string residence_permit { get; set; }
        [DataMember()] public string ssk { get; set; }
        [DataMember()] public string employernumber { get; set; }
        /// <summary>
        /// Last member of the contract; any new field belongs here and needs a DataMember attribute
        /// to be serialized.
        /// </summary>
        [DataMember()] public string agi { get; set; }
    }
}
