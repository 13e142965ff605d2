using System.Runtime.Serialization;

namespace CyraRia.WinSvc.Model
{
    // A leave note: a note with the leave's reason, whether it is hourly, its hours and its date
    // range.
    [DataContract]
    public class PermissionNoteModel : NotesModel
    {
        [DataMember] public string reason { get; set; }
        [DataMember] public bool HourlyPermit { get; set; }
        [DataMember] public double HourlyAmount { get; set; }
        [DataMember] public string dateRange { get; set; }
    }
}
