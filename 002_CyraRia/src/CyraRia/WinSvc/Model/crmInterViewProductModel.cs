/*
 * A WCF data contract for one product line of a CRM interview, carrying company and interview ids,
 * item number, stock, quantity, currency pricing and a length-limited description.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class crmInterViewProductModel
    {
        public crmInterViewProductModel()
        {
            Initialize();
        }

        /// <summary>
        /// DataContractSerializer skips constructors, so this hook runs Initialize to give
        /// deserialized objects the same setup as new ones.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        [DataMember]
        public int companyid { get; set; }

        [DataMember]
        public long crminterviewid { get; set; }

        /// <summary>
        /// IsRequired makes deserialization throw when the element is absent, and EmitDefaultValue
        /// false leaves it out on write when it is 0 (null for the two below).
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public int itemno { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public Nullable<int> stockid { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = true)]
        public Nullable<double> quantity { get; set; }

        /// <summary>
        /// The 500-character limit is checked only when DataAnnotations validation runs, not by the
        /// serializer.
        /// </summary>
        [StringLength(500, ErrorMessage = "Karakter uzunluk sınırı aşıldı")]
        [DataMember(EmitDefaultValue = false, IsRequired = false)]
        public string description { get; set; }

        [DataMember]
        public string currcode { get; set; }

        [DataMember]
        public Nullable<double> currprice { get; set; }

        [DataMember]
        public Nullable<double> currtotal { get; set; }

        // The unit set, subject and currency of the product line (AddCrmInterView).
        [DataMember]
        public int unitsetid { get; set; }

        [DataMember]
        public string subject { get; set; }

        [DataMember]
        public int currid { get; set; }
    }
}
