/*
 * A data-contract record of receipt lines (each an eRECEIPT with quantity, unit code, price and
 * Add1), together with a Type and a dCredit amount.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class TempSaveSevk
    {
        [DataMember] public List<eRECEIPT> RECEIPT { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public double dCredit { get; set; }

        [DataContract]
        public class eRECEIPT
        {
            [DataMember] public double Quantity { get; set; }
            [DataMember] public string UnitCode { get; set; }
            [DataMember] public double Price { get; set; }
            [DataMember] public string Add1 { get; set; }
        }
    }
}
