/*
 * Carries a reason and detailed information as a data contract; both values serialize and are set
 * only through the constructor.
 */
namespace CyraRia.WinSvc.Helper
{
    using System.Runtime.Serialization;

    [DataContract]
    public class ErrorData
    {
        [DataMember]
        public string Reason { get; private set; }

        [DataMember]
        public string DetailedInformation { get; private set; }
        /// <summary>
        /// Neither argument is checked, so null passes through.
        /// </summary>
        public ErrorData(string reason, string detailedInformation)
        {
            this.Reason = reason;
            this.DetailedInformation = detailedInformation;
        }
    }
    
}
