using System;
using System.Collections;
using System.Data;
using Newtonsoft.Json;

namespace CyraRia.WinSvc
{
    // The library calls of the card writes (AddStockCard), each on the operation's library.
    public static class CommonFunction
    {
        public static void AddMessageLog(LorvilioLibSrv lib, string message, Exception ex)
        {
            lib.WriteLog(message, ex);
        }

        // Logs a request model as it came in.
        public static void addLogCrm(LorvilioLibSrv lib, object model)
        {
            lib.WriteLog(JsonConvert.SerializeObject(model), null);
        }

        public static void ConnGlob(LorvilioLibSrv lib)
        {
            lib.Connectdb();
        }

        // Ends the work of a finished request: what it wrote stays.
        public static void fncLibfillProgramStart(LorvilioLibSrv lib)
        {
            lib.CommitTransaction();
        }

        // Ends the work of a refused or failed request: an open transaction is rolled back.
        public static void fncLibfillProgramEnd(LorvilioLibSrv lib)
        {
            lib.RollBackTransaction();
        }

        public static object GetData(LorvilioLibSrv lib, string sql)
        {
            return lib.GetDataTable(sql);
        }

        public static int ToInt(LorvilioLibSrv lib, string value)
        {
            return lib.FieldToInt(value);
        }

        // The next id of a table's id field.
        public static int transInsert(LorvilioLibSrv lib, string tableName, string fieldName)
        {
            return lib.GetTableMaxValue(tableName, fieldName);
        }

        public static void ExecuteSql(LorvilioLibSrv lib, string sql, ArrayList parameters)
        {
            lib.RunCommand(sql, parameters);
        }

        // Inserts the parameter list as a row of the table.
        public static void ExecuteCommand(LorvilioLibSrv lib, string tableName, ArrayList parameters)
        {
            lib.InsertTable(tableName, parameters);
        }

        public static void transUpdate(LorvilioLibSrv lib, string tableName, ArrayList parameters, string where)
        {
            lib.UpdateTable(tableName, parameters, where);
        }

        // The id of the customer whose code a card's REFERANS names ("ID=code"); 0 if none.
        public static int GetReferenceId(LorvilioLibSrv lib, string code)
        {
            ArrayList list = new ArrayList();
            lib.AddParameterValue("@Code", code, list);
            DataTable dt = lib.GetDataTableParam("SELECT id FROM LORVILIO_CUSTOMER WHERE CUSTOMER_CODE = @Code", list);
            try
            {
                return lib.KayitVarmi(dt) ? lib.FieldToInt(dt.Rows[0]["id"]) : 0;
            }
            finally
            {
                lib.DisposeDataTable(dt);
            }
        }

        // The payment type code that new customer cards get: the ODMTPCODE setting.
        public static string fillODMTPCODE(LorvilioLibSrv lib)
        {
            return LorvilioLibSrv.GetApplicationSettings("ODMTPCODE", "");
        }
    }
}
