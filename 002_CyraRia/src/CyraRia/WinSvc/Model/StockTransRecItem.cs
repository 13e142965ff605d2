/*
 * Describes one item line of a StockTransRecModel. It gives the stock by id and number, an
 * optional lot, the exit depot, up to three quantities, and price fields with a currency.
 */
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    public class StockTransRecItem
    {
        [Required]
        public int StockId { get; set; }
        /// <summary>
        /// As a required string, null, empty or whitespace-only values fail validation.
        /// </summary>
        [Required]
        public string StockNo { get; set; }
        public int LotId { get; set; }
        [Required]
        public int QExitDepotId { get; set; }
        [Required]
        public double Quantity { get; set; }
        public double Quantity2 { get; set; }
        public double Quantity3 { get; set; }
        public string LotNo { get; set; }
        public double Price { get; set; }
        public double CurrPrice { get; set; }
        public CurrCode CurrCode { get; set; }
        public double CurrExc { get; set; }
    }
}
