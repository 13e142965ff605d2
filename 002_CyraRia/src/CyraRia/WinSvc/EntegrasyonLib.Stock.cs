using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace CyraRia.WinSvc
{
    public partial class EntegrasyonLib
    {
        /// <summary>
        /// Adds a module to the customer's licence through the Bellavex service (the SOAP client
        /// in bellavexapi, at the address of its setting). The call is signed like GetStockWeb's:
        /// the MD5 of the first value and the signature secret.
        /// </summary>
        public string activateAddon(string serial_nm, string product_code, string vendor_code, string vendor_pass, string version_nm, string mac_id)
        {
            var service = new bellavexapi.BellavexApi();
            ServicePointManager.Expect100Continue = false;
            string signature;
            using (MD5 md5 = MD5.Create())
            {
                signature = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(serial_nm + "<SIGNATURE_SECRET>")).Select(b => b.ToString("x2")));
            }
            return service.activateAddon(serial_nm, product_code, vendor_code, vendor_pass, version_nm, mac_id, signature);
        }

        // The stock and account reads (EntegrasyonLib.StockAndActReaders.cs) log a failure's message here first.
        private void LogReadError(string message)
        {
            Dbase.Logla("api", message);
        }
    }
}
