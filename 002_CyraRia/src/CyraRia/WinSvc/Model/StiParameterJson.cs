/*
 * Data contract for one named parameter, carrying its value and type group as strings under
 * lowercase JSON keys; all three start null.
 */
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class StiParameterJson
    {
        public StiParameterJson()
        {
            this.Initialize();
        }

        private void Initialize()
        {
        }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }

        [DataMember(Name = "typeGroup")]
        public string TypeGroup { get; set; }
    }
}
