/*
 * Holds a company id, an elterminali id and three last-receipt-number values. Only companyid and
 * lastreceiptno are marked required.
 */
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    public class ElterminaliModel
    {
        public string ApiKey { get; set; }
        [Required]
        public int companyid { get; set; }
        [Required]
        public object lastreceiptno { get; set; }
        public object lastreceiptnoear { get; set; }
        public object lastreceiptnoeirs { get; set; }
        public int elterminaliid { get; set; }
    }
}
