/*
 * Holds the header of a StockTransRec entry: company, period, entry and exit depots, receipt
 * number and date. Its StockTransRecItem lines sit in Items. Every member except ApiKey and
 * QExitDepotNo is marked required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace CyraRia.WinSvc.Model
{
    public class StockTransRecModel
    {
        public string ApiKey { get; set; }

        [Required]
        public int CompanyId { get; set; }
        [Required]
        public int Cperiodid { get; set; }
        [Required]
        public int QentryDepotId { get; set; }
        [Required]
        public int QExitDepotId { get; set; }
        [Required]
        public string QentryDepotNo { get; set; }
        [Required]
        public string ReceiptNo { get; set; }
        public string QExitDepotNo { get; set; }
        /// <summary>
        /// Nullable, so Required fails when no date is supplied.
        /// </summary>
        [Required]
        public DateTime? TransDate { get; set; }
        /// <summary>
        /// Required rejects only a null list, so an empty list still passes.
        /// </summary>
        [Required]
        public List<StockTransRecItem> Items { get; set; }
    }
}
