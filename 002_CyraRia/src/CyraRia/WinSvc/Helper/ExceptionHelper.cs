namespace CyraRia.WinSvc.Helper
{
    using System;
    using System.Net;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization.Json;
    public static class ExceptionHelper
    {
        public static void ThrowFaultException<T>(this String exceptionMessage, HttpStatusCode httpStatusCode = HttpStatusCode.NotFound)
        {
            // T needs a public constructor taking one string, or Activator throws instead. Status
            // defaults to NotFound.
            throw new WebFaultException<T>((T)Activator.CreateInstance(typeof(T), exceptionMessage), httpStatusCode);
        }
        public static void ThrowGeneralFaultException(this String exceptionMessage)
        {
            exceptionMessage.ThrowFaultException<GeneralException>();
        }
    }
}
