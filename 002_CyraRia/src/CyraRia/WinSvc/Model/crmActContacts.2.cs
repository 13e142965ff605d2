/*
 * Carries a CRM activity contact as a data contract. It holds the company and activity keys, the
 * contact's name, phones, email and special codes, and the audit user ids and dates, followed by
 * the follow-up activity fields. Dates and times travel as unparsed strings, and amounts travel as
 * doubles. Only DataMember properties are serialized.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class crmActContacts
    {
        /// <summary>
        /// Same rules as ApiKey in NotesModel: a missing member fails deserialization, a null value
        /// fails serialization, and the 10-character limit holds only under DataAnnotations
        /// validation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true),
         StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }

        [DataMember] public int companyid { get; set; }
        [DataMember] public Int64 actid { get; set; }
        [DataMember] public Int64 actcontactid { get; set; }
        [DataMember] public int transt { get; set; }

        /// <summary>
        /// Required on the wire like ApiKey, so a null name also fails serialization; the
        /// 50-character limit is enforced only by validation.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true),
         StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string name { get; set; }

        /// <summary>
        /// IsRequired = false lets surname be absent from the payload, and EmitDefaultValue = false
        /// omits it from output when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = false),
         StringLength(50, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string surname { get; set; }

        [DataMember] public string mission { get; set; }
        [DataMember] public string phone1 { get; set; }
        [DataMember] public string phone2 { get; set; }
        [DataMember] public string phone3 { get; set; }
        [DataMember] public string email { get; set; }
        [DataMember] public string web { get; set; }
        /// <summary>
        /// Nullable, so a missing or null value stays null and can be told apart from an explicit
        /// false.
        /// </summary>
        [DataMember] public Nullable<bool> send_babs { get; set; }
        [DataMember] public Nullable<bool> send_extre { get; set; }
        [DataMember] public string speccode1 { get; set; }
        [DataMember] public string speccode2 { get; set; }
        [DataMember] public string speccode3 { get; set; }
        [DataMember] public string speccode4 { get; set; }
        [DataMember] public string groupcode { get; set; }
        [DataMember] public int insertuserid { get; set; }
        /// <summary>
        /// Audit dates are plain strings; nothing in this type checks their format.
        /// </summary>
        [DataMember] public string insertdate { get; set; }
        [DataMember] public int edituserid { get; set; }
        [DataMember] public string editdate { get; set; }
        
        [DataMember] public int glbalertid { get; set; }

        // The activity row that AddCrmActContacts writes to LorvilioCrmActContacts.
        [DataMember] public int work_id { get; set; }
        [DataMember] public int follow_by_UserID { get; set; }
        [DataMember] public int follow_by { get; set; }
        [DataMember] public string subject { get; set; }
        [DataMember] public string contact_description { get; set; }
        [DataMember] public int contact_type { get; set; }
        [DataMember] public string contact_name { get; set; }
        [DataMember] public int contact_status { get; set; }
        [DataMember] public int cust_contact_id { get; set; }
        [DataMember] public string addDate { get; set; }
        [DataMember] public string writeDate { get; set; }
        [DataMember] public string fiyat_dvz { get; set; }
        /// <summary>
        /// Exchange rate and amount are doubles, so a value like 0.1 is held in binary floating
        /// point and may not be exact.
        /// </summary>
        [DataMember] public double doviz_kuru { get; set; }
        [DataMember] public double fiyat_miktari { get; set; }
        [DataMember] public string email_cc { get; set; }
        [DataMember] public int send_type { get; set; }
        [DataMember] public string add_date { get; set; }
        [DataMember] public bool timeless_start_date { get; set; }
        [DataMember] public string due_date { get; set; }
        [DataMember] public bool timeless_due_date { get; set; }

        /// <summary>
        /// As in NotesModel, the empty hook leaves every absent member at null, 0 or false,
        /// including the non-nullable ids and flags.
        /// </summary>
        [OnDeserializing]
        void OnDeserializingMethod(StreamingContext context) { }
    }

}
