/*
 * Holds only a job order number, the same shape as ProdOrderTakeOver.
 */
namespace CyraRia.WinSvc.Model
{
    public class ProductionEnd
    {
        public string JobOrderNo { get; set; }
    }
}
