/*
 * Carries one note and its company, period, activity, person and time fields as a data contract,
 * where only DataMember properties are serialized, each under its property name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class NotesModel
    {
        /// <summary>
        /// IsRequired makes deserialization fail when ApiKey is absent, and with EmitDefaultValue =
        /// false, serializing a null ApiKey throws; StringLength applies only when a
        /// DataAnnotations validator is run.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true), StringLength(10, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        public string ApiKey { get; set; }
        [DataMember] public int companyid { get; set; }
        [DataMember] public Int64 cperiodid { get; set; }
        [DataMember] public Int64 notesid { get; set; }
        [DataMember(EmitDefaultValue = false, IsRequired = true)] public string notes { get; set; }
        [DataMember] public string notes2 { get; set; }
        // The note's row in notesjoin, as AddNotes writes it.
        [DataMember] public int xID { get; set; }
        [DataMember] public string actid { get; set; }
        [DataMember] public string actname { get; set; }
        [DataMember] public string Event { get; set; }
        /// <summary>
        /// The verbatim @ lets the keyword serve as a property name; on the wire the member is
        /// named long.
        /// </summary>
        [DataMember] public string @long { get; set; }
        [DataMember] public bool startCheck { get; set; }
        [DataMember] public string startHour { get; set; }
        [DataMember] public string person { get; set; }
        [DataMember] public int employeeid { get; set; }
        [DataMember] public int UserId { get; set; }
        [DataMember] public int root { get; set; }
        [DataMember] public int rootid { get; set; }
        [DataMember] public string fromtime { get; set; }
        [DataMember] public string totime { get; set; }
        [DataMember] public string endHour { get; set; }
        [DataMember] public string transdate { get; set; }
        [DataMember] public bool Guncelle { get; set; }
        /// <summary>
        /// Runs before any member is read; the serializer skips constructors and this body is
        /// empty, so absent members stay null, 0 or false.
        /// </summary>
        [OnDeserializing]
        void OnDeserializingMethod(StreamingContext context) { }
    }
}
