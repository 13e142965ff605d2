/*
 * Carries a CRM note request under the XML type name CRM_Note, holding an ApiKey, a company id, an
 * optional period id that defaults to 0, and two free-text note fields.
 */
using System.Xml.Serialization;

namespace CyraRia.WinSvc.Model
{
    [XmlType("CRM_Note")]
    [SwaggerWcf.Attributes.SwaggerWcfTag("CRM_Note")]
    public class NotesModel
    {
        public string ApiKey { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Firma ID", Required = true)]
        public int companyid { get; set; }

        [SwaggerWcf.Attributes.SwaggerWcfPropertyAttribute(Description = "Notes Period ID", Required = false)]
        public long cperiodid { get; set; }

        public string notes { get; set; }

        public string notes2 { get; set; }
    }
}
