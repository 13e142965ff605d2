using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    /// <summary>
    /// crm Görüşme Modeli
    /// </summary>
    public class crmInterViewRoperty
    {
        /// <summary>
        /// Companyid
        /// </summary>
        [DataMember]
        public int companyid { get; set; }

        /// <summary>
        /// crmInterViwe Id
        /// </summary>
        [DataMember]
        public int crminterviewid { get; set; }

        /// <summary>
        /// Siraid
        /// </summary>
        [DataMember]
        public int itemno { get; set; }

        /// <summary>
        /// Girilen açıklama
        /// </summary>
        [DataMember]
        public string description { get; set; }


        /// <summary>
        /// The constructor sets nothing, so the ints start at zero and description starts null. The
        /// class has no DataContract attribute, so these DataMember marks are not what shapes its
        /// serialized form.
        /// </summary>
        public crmInterViewRoperty()
        {
        }

    }
}
