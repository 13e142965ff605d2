// Stand-in for System.ServiceModel.Web's WebFaultException and WebFaultException<T>, which Mono 6.8's
// System.ServiceModel.Web lacks (a method naming either fails whole with TypeLoadException there).
// Compiled into 002_CyraRia/CyraRia.csproj so the code's names resolve here (warning CS0436). Only the
// members this code calls: the constructors, the detail and the HTTP status code.
using System.Net;
using System.ServiceModel;

namespace System.ServiceModel.Web
{
    public class WebFaultException : FaultException
    {
        public WebFaultException(HttpStatusCode statusCode) : base(new FaultReason(statusCode.ToString()))
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }

    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode) : base(detail, new FaultReason(statusCode.ToString()))
        {
            StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; private set; }
    }
}
