using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace Util
{
    /// <summary>
    /// Builds a T-SQL script from a table's rows (Form1.ExportInsertScripts writes it to a file,
    /// to be run on another database).
    /// </summary>
    public static class SqlHelper_
    {
        /// <summary>
        /// One "INSERT INTO [table] ([col], ...) VALUES (...);" line per row, under the table's
        /// TableName. Values are written as T-SQL literals: NULL, numbers in invariant form, bits
        /// as 1/0, dates as 'yyyy-MM-ddTHH:mm:ss.fff', text as N'...' with quotes doubled.
        /// </summary>
        public static List<string> GenerateInsert(DataTable table)
        {
            List<string> lines = new List<string>();
            List<string> columns = new List<string>();
            foreach (DataColumn column in table.Columns)
            {
                columns.Add("[" + column.ColumnName.Replace("]", "]]") + "]");
            }
            string head = "INSERT INTO [" + table.TableName.Replace("]", "]]") + "] (" + string.Join(", ", columns) + ") VALUES (";
            foreach (DataRow row in table.Rows)
            {
                List<string> values = new List<string>();
                foreach (object value in row.ItemArray)
                {
                    values.Add(Literal(value));
                }
                lines.Add(head + string.Join(", ", values) + ");" + Environment.NewLine);
            }
            return lines;
        }

        static string Literal(object value)
        {
            if (value == null || value is DBNull)
            {
                return "NULL";
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            }
            if (value is byte[])
            {
                return "0x" + BitConverter.ToString((byte[])value).Replace("-", "");
            }
            if (value is IConvertible && !(value is string) && !(value is char))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return "N'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
