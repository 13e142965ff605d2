/*
 * Carries only a used quantity, with no stock identifier.
 */
namespace CyraRia.WinSvc.Model
{
    public class PFUsedStock
    {
        public double UsedQuantity { get; set; }
    }
}
