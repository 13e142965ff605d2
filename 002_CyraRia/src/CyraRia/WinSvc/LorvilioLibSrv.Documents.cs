using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;

namespace CyraRia.WinSvc
{
    /// <summary>
    /// Library members that the document operations (invoices, deliveries, receipts, stock
    /// movements and counts) call and that no other member of the library does.
    /// </summary>
    public partial class LorvilioLibSrv
    {
        /// <summary>
        /// Checks a request model against its data annotations (the StringLength limits and the
        /// like) before anything is written; a member that breaks one throws ValidationException.
        /// </summary>
        public void ValidateModel(object model)
        {
            Validator.ValidateObject(model, new ValidationContext(model, null, null), true);
        }

        /// <summary>
        /// Reads the rows of a table whose columns hold the values of a field list built with
        /// AddParams (for example a stock lot by company, lot, depot and stock).
        /// </summary>
        public DataTable GetTableByFields(string tblname, ArrayList Fields)
        {
            // AddParams names each field with its prefix before the column name.
            string prefix = AddComma(88576);
            ArrayList SqlParams = new ArrayList();
            string where = "";
            for (int i = 0; i < Fields.Count; i++)
            {
                SqlParameter field = (SqlParameter)Fields[i];
                string column = field.ParameterName.StartsWith(prefix) ? field.ParameterName.Substring(prefix.Length) : field.ParameterName;
                where += (i == 0 ? " WHERE " : " AND ") + column + " = @p" + i;
                SqlParams.Add(new SqlParameter("@p" + i, field.Value));
            }
            return GetDataTableParam("SELECT * FROM " + tblname + where, SqlParams);
        }

        /// <summary>
        /// True when the stock picked by the filter (on stk_stok as so: its depot and stock) is kept
        /// by variant in that depot, that is when it has variant rows there; the count then needs a
        /// variant on each of its lines.
        /// </summary>
        public bool StokKavMiktarKontrol(string filter)
        {
            return KayitVarmi(GetDataTable("select so.stok_id from stk_stok so where " + filter + " and exists (select 1 from stk_stok_kav kv where kv.stok_id = so.stok_id and kv.ambar_id = so.ambar_id)"));
        }

        /// <summary>
        /// Today's rate of a currency from the database's dbo.DovizTipineGoreKur; a database
        /// without that function throws.
        /// </summary>
        public double getExchPrice(string currency)
        {
            ArrayList SqlParams = new ArrayList();
            AddParameterValue("@currency", currency ?? "", SqlParams);
            SqlCommand command = CreateCommand("SELECT dbo.DovizTipineGoreKur(@currency, GETDATE()) AS KUR", SqlParams);
            try
            {
                return FieldToFloat(command.ExecuteScalar());
            }
            finally
            {
                command.Dispose();
            }
        }
    }
}
