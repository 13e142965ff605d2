/*
 * Adds CORS response headers to HTTP calls of a WCF service. AfterReceiveRequest reads the request
 * headers, may reject the call, and returns a CorsCorrelationState only when the "VelalisansClone"
 * header is non-empty. WCF passes that return value to BeforeSendReply as its correlation state.
 * For an OPTIONS request the state holds an empty message that replaces the service's reply, so
 * preflight answers get the full set of Allow headers.
 */
using log4net;
using System;
using System.Net;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.ServiceModel;
using System.ServiceModel.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Runtime.CompilerServices;

namespace myCorsService
{
    public class MessageInspector : IDispatchMessageInspector
    {
        private ServiceEndpoint Endpoint;  //endpoint

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageInspector(ServiceEndpoint serviceEndpoint)
        {
            this.Endpoint = serviceEndpoint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            CorsCorrelationState correlationObject = null;
            HttpRequestMessageProperty requestProperties = null;
            if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                requestProperties = request.Properties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            }
            // Without an HTTP request property there are no headers to read, and the null state
            // makes BeforeSendReply leave the reply untouched.
            if (requestProperties == null)
            {
                return correlationObject;
            }

            object licenceObj = requestProperties.Headers["VelalisansClone"];
            string Promokod = (string)requestProperties.Headers["Promokod"];
            // A non-empty Promokod other than "lisansClone" fails the call with HTTP 500 unless
            // TdsLic.LisansVar is true; a missing or empty Promokod always passes.
            if (!string.IsNullOrEmpty(Promokod) && Promokod != "lisansClone" && !TdsLic.LisansVar)
            {
                throw new WebFaultException<string>("Clone Lisansızdır! Promokod:", System.Net.HttpStatusCode.InternalServerError);
            }
            // A missing header reads as null, so such requests also return null and get no CORS
            // headers.
            if (string.IsNullOrEmpty((string)licenceObj))
            {
                return correlationObject;
            }

            correlationObject = new CorsCorrelationState();
            if (requestProperties.Method == "OPTIONS")
            {
                // Holds an empty-bodied message with a null action, which later stands in for
                // whatever the operation returned.
                correlationObject.userstate = Message.CreateMessage(request.Version, (string)null);
            }
            request.Properties.Add("CorsCorrelationState", correlationObject);
            return correlationObject;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            var originalMessage = correlationState as CorsCorrelationState;
            if (originalMessage == null)
            {
                return;
            }
            if (originalMessage.userstate != null)
            {
                reply = (Message)originalMessage.userstate;
            }

            HttpResponseMessageProperty responceProperty = null;
            if (reply.Properties.ContainsKey(HttpResponseMessageProperty.Name))
            {
                responceProperty = reply.Properties[HttpResponseMessageProperty.Name] as HttpResponseMessageProperty;
            }
            if (responceProperty == null)
            {
                // Creates the property when the reply has none, so the header writes below always
                // have a target.
                responceProperty = new HttpResponseMessageProperty();
                reply.Properties.Add(HttpResponseMessageProperty.Name, responceProperty);
            }

            responceProperty.Headers.Set("Access-Control-Allow-Origin", "*");
            // For example, a POST carrying the license header stops here with only Allow-Origin,
            // while an OPTIONS request goes on to the Methods, Headers and Credentials headers.
            if (originalMessage.userstate == null)
            {
                return;
            }
            responceProperty.Headers.Set("Access-Control-Allow-Methods", "GET, POST, PUT, DELETE");
            responceProperty.Headers.Set("Access-Control-Allow-Headers", "Content-Type");
            responceProperty.Headers.Set("Access-Control-Allow-Credentials", "true");
        }
    }

    /// <summary>
    /// Carries the preflight replacement message from AfterReceiveRequest to BeforeSendReply;
    /// userstate stays null for non-OPTIONS requests.
    /// </summary>
    internal class CorsCorrelationState
    {
        public object userstate;
    }
}
