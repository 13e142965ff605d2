using System.Net;
using CyraRia.WinSvc.Helper;
using Newtonsoft.Json;

namespace CyraRia.WinSvc
{
    // GetActExt (EntegrasyonLib.16.cs) answers through GetJson, whose full body stands in
    // CyraRia/WinSvc/EntegrasyonLib.14.cs, a file of the "group E" issue that is not in the build yet.
    // Until it is, this file holds GetJson's core: the API key check and the query's rows as JSON.
    // Delete this file when EntegrasyonLib.14.cs comes into the build.
    public partial class EntegrasyonLib
    {
        public string GetJson(string Query, string ApiKey, bool ReturnShema)
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                ExceptionHelper.ThrowFaultException<CurrentApikey>("Mevcut Apikey" + " " + ApiKey, HttpStatusCode.NotFound);
                return "Hata";
            }
            return JsonConvert.SerializeObject(Dbase.GetDataTable(Query), Formatting.None);
        }
    }
}
