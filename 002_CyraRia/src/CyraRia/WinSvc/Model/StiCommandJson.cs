/*
 * Data contract for one command sent as JSON, mapping each property to a camelCase key such as
 * command or queryString. Besides the connection, query and parameter fields it carries Query,
 * CommandJson and DataListJson, and the last two hold nested JSON as plain strings.
 */
using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    [DataContract]
    public class StiCommandJson
    {
        public StiCommandJson()
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // An empty array rather than null lets code loop over the parameters of a newly
            // constructed command at once; a serializer that skips constructors does not run this.
            this.Parameters = new StiParameterJson[] { };
            this.EscapeQueryParameters = false;
        }

        [DataMember(Name = "command")]
        public string Command { get; set; }

        [DataMember(Name = "connectionString")]
        public string ConnectionString { get; set; }

        [DataMember(Name = "database")]
        public string Database { get; set; }

        [DataMember(Name = "queryString")]
        public string QueryString { get; set; }

        [DataMember(Name = "timeout")]
        public int Timeout { get; set; }

        [DataMember(Name = "parameters")]
        public StiParameterJson[] Parameters { get; set; }

        [DataMember(Name = "escapeQueryParameters")]
        public bool EscapeQueryParameters { get; set; }

        // stiConnect's request: what it asks ("Connect"), and the command and data list it sends
        // on as JSON.
        [DataMember(Name = "query")]
        public string Query { get; set; }

        [DataMember(Name = "commandJson")]
        public string CommandJson { get; set; }

        [DataMember(Name = "dataListJson")]
        public string DataListJson { get; set; }
    }
}
