using Newtonsoft.Json;

namespace CyraRia.WinSvc.Helper
{
    public static class SendDeliveryController
    {
        // The JSON answer of an operation: a table as an array of its rows, a model as an object.
        public static string objectToStringJSON(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
