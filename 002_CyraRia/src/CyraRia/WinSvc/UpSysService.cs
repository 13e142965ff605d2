/*
 * Sends HTTP requests to a service URL and returns the response body as text. The async method
 * sets a custom SrvLibParams header and a one-minute timeout, sends the JSON payload only for
 * POST, and turns any exception into a message paired with false, so callers check the flag
 * instead of catching. The synchronous variant always posts, uses only the URL and payload, and
 * lets exceptions reach the caller.
 */
using System.Text;
using System.Threading.Tasks;
using System;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Net;
using System.IO;

namespace CyraRia.WinSvc
{
    public class UpSysService
    {
        // MetodFormat POST veya 'GET' olabilir..
        public static async Task<Tuple<string, bool>> MakeHttpRequest(
            string serviceUrl, object jsonData = null, string SrvLibParamsJsonHeader = "", string methodFormat = "POST") 
        {
            try 
            {
                var request = WebRequest.Create(new Uri(serviceUrl)) as HttpWebRequest;
                request.Method = methodFormat;
                request.Headers["SrvLibParams"] = SrvLibParamsJsonHeader;
                request.Timeout = 1000 * 60;

                if (methodFormat == "POST")
                {
                    request.ContentType = "application/json";
                    // A null jsonData throws here, which the catch below reports as a false
                    // result.
                    var data = Encoding.UTF8.GetBytes(jsonData.ToString());

                    // FromAsync wraps the Begin/End pair into an awaitable task; disposing the
                    // stream completes the request body.
                    using (var dataStream = await Task<Stream>.Factory.FromAsync(request.BeginGetRequestStream, request.EndGetRequestStream, request))
                        await dataStream.WriteAsync(data, 0, data.Length);
                }

                var response = await Task<WebResponse>.Factory.FromAsync(request.BeginGetResponse, request.EndGetResponse, request);
                var stream = response.GetResponseStream();
                var reader = new StreamReader(stream);
                // Item1 holds the full body and Item2 is true on success.
                var result = new Tuple<string, bool>((await reader.ReadToEndAsync()), true);
                request.Abort();
                response.Dispose();
                stream.Dispose();
                reader.Dispose();
                return result;
            }
            catch (Exception ex) 
            {
                var webEx = ex as WebException;
                // Error statuses still carry a response, which is closed so its connection is
                // released.
                if (webEx != null && webEx.Response != null)
                    webEx.Response.Close();
                string msg = "serviceUrl:" + serviceUrl + ", methodFormat: " + methodFormat + ", Excep: " + ex.Message;
                if (ex.InnerException != null)
                    msg += ", InnerEx: " + ex.InnerException.Message;
                return new Tuple<string, bool>(msg, false);
            }
        }

        public static string MakeHttpRequest2(
            string serviceUrl, object jsonData = null, string SrvLibParamsJsonHeader = "", string methodFormat = "POST") 
        {
            var request = (HttpWebRequest)WebRequest.Create(serviceUrl);
            request.ContentType = "application/json";
            request.Method = "POST";

            using (var streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                // Write(object) writes the payload's ToString text; a null payload writes nothing.
                streamWriter.Write(jsonData);
                streamWriter.Flush();
                streamWriter.Close();
            }    

            // A non-success status throws a WebException here.
            var httpResponse = (HttpWebResponse)request.GetResponse();
            using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
            {
                return streamReader.ReadToEnd();
            }
        }
    }
}
