/*
 * Holds a single job order number and nothing else.
 */
namespace CyraRia.WinSvc.Model
{
    public class ProdOrderTakeOver
    {
        public string JobOrderNo { get; set; }
    }
}
