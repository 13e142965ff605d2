/*
 * Describes one stoppage by cause number and name, string start and end dates, and duration in
 * seconds.
 */
namespace CyraRia.WinSvc.Model
{
    public class PFStoppage
    {
        public string StoppageCauseNo { get; set; }
        public string StoppageCauseName { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public double StopDurationAsSeconds { get; set; }
    }
}
