/*
 * Gives an employee number, string start and end, and worked seconds.
 */
namespace CyraRia.WinSvc.Model
{
    public class PFEmployeeRuntime
    {
        public string EmployeeNo { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public double EmpWorkTimeAsSeconds { get; set; }
    }
}
