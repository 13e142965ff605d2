namespace CyraRia.WinSvc.Helper
{
    using System;
    using System.Net;
    using System.ServiceModel.Web;
    using System.Runtime.Serialization.Json;
    public static class ExceptionHelper
    {
        public static void ThrowFaultException<T>(String exceptionMessage, HttpStatusCode httpStatusCode = HttpStatusCode.NotFound)
        {
            // The fault types carry the text in CustomExceptionBase.Message. Status defaults to
            // NotFound.
            T detail = (T)Activator.CreateInstance(typeof(T));
            if (detail is CustomExceptionBase fault) fault.Message = exceptionMessage;
            throw new WebFaultException<T>(detail, httpStatusCode);
        }
        public static void ThrowGeneralFaultException(String exceptionMessage)
        {
            ThrowFaultException<GeneralException>(exceptionMessage);
        }
        // A fault or log message from its format and the value it names.
        public static string FormatMessage(string format, string value)
        {
            return string.Format(format, value);
        }
    }
}
