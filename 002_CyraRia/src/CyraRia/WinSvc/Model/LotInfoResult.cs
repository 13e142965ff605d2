/*
 * Returns a lot number with its stock number and quantity.
 */
namespace CyraRia.WinSvc.Model
{
    public class LotInfoResult
    {
        public string LotNo { get; set; }
        public string StockNo { get; set; }
        public double Quantity { get; set; }
    }
}
