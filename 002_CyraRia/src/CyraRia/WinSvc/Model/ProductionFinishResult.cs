/*
 * Returns a lot number, a description and a stock number, all strings.
 */
namespace CyraRia.WinSvc.Model
{
    public class ProductionFinishResult
    {
        public string LotNo { get; set; }
        public string Description { get; set; }
        public string StockNo { get; set; }
    }
}
