using System;
using System.Data;
using System.Data.SqlClient;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json;

namespace CyraRia.WinSvc
{
    // The library members that the stock and account reads call (EntegrasyonLib.StockAndActReaders.cs, EntegrasyonLib.GeneralQueries.cs,
    // Service/EntegrasyonLib.cs) and that no other member does.
    public partial class LorvilioLibSrv
    {
        /// <summary>
        /// Runs a statement and returns its first result set, empty for a statement that returns
        /// none (an update). Unlike GetDataTable, a failing statement throws, so the caller can
        /// tell a failure from an empty answer.
        /// </summary>
        public object SelectOrUpdateQuery(string sqlString)
        {
            using (SqlCommand command = CreateCommand(sqlString, null))
            using (SqlDataAdapter adapter = new SqlDataAdapter(command))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Writes a line to the log under a name ("api", "stisrv", ...).
        /// </summary>
        public void Logla(string logName, string message)
        {
            WriteLog(message == null ? logName : logName + ": " + message, null);
        }

        /// <summary>
        /// The report designer's connection request: the command it sends, answered with whether
        /// this library reaches its database.
        /// </summary>
        public object StiRapor(string commandJson, string dataListJson)
        {
            StiResult result = new StiResult();
            result.command = string.IsNullOrEmpty(commandJson) ? null : JsonConvert.DeserializeObject<StiCommandJson>(commandJson);
            result.Success = Connectdb();
            result.HataVar = !result.Success;
            result.HataMesaj = ConHata;
            return result;
        }
    }
}
