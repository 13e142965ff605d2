/*
 * Pairs an error name with a stock number and a quantity.
 */
namespace CyraRia.WinSvc.Model
{
    public class PFLoss
    {
        public string ErrorName { get; set; }
        public string StockNo { get; set; }
        public double Quantity { get; set; }
    }
}
