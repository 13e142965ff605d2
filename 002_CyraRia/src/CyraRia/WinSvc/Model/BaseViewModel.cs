/*
 * Two data carriers: InvoiceModel holds the company, period and tax fields that EntegrasyonLib's
 * invoice helpers read and set, and BaseViewModel wraps any payload with a success flag and an
 * error message.
 */
using System.Web;

namespace CyraRia.WinSvc.Model
{
    public class InvoiceModel  
    {
        public string ApiKey { get; set; }
        public int CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public int Cperiodid { get; set; }      
        public string ActNo { get; set; }
        public string TaxNo { get; set; }
        public string TaxOffice { get; set; }
        public string TaxCity { get; set; }
        public string ReceiptNo { get; set; }
        public string Address { get; set; }        
    }

    public class BaseViewModel  
    {
        public object data { get; set; }
        public bool success { get; set; }
        public string errorMessage { get; set; }
    }

    
}
