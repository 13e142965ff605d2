using System;
using System.Collections;
using System.Data;

namespace CyraRia.WinSvc
{
    // The EntegrasyonLib member that InsertAddress (src/EntegrasyonLib.Helpers.cs) calls and that the
    // class lacks.
    public partial class EntegrasyonLib
    {
        // Deletes a company's rows of a table whose field holds the value (InsertAddress: the
        // address links of an address code).
        private void DeleteRecords(string tableName, string fieldName, string value, int companyId)
        {
            ArrayList list = new ArrayList();
            Dbase.AddParameterValue("@Value", (object)value ?? DBNull.Value, 200, list);
            Dbase.AddParameterValue("@CompanyId", companyId, SqlDbType.Int, 4, list);
            Dbase.RunCommand("DELETE FROM " + tableName + " WHERE " + fieldName + " = @Value AND CompanyId = @CompanyId", list);
        }
    }
}
