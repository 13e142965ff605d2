/*
 * Carries note text for a company, notes id and cperiodid. Every member except ApiKey and notes2
 * is marked required.
 */
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    public class NotesModel
    {
        public string ApiKey { get; set; }
        [Required]
        public int companyid { get; set; }
        [Required]
        public long notesid { get; set; }
        [Required]
        public long cperiodid { get; set; }
        [Required]
        public object notes { get; set; }
        public object notes2 { get; set; }
    }
}
