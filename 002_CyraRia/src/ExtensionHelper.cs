/*
 * Formatting extensions: a fixed day-first timestamp string, a null-tolerant object-to-string
 * conversion, and Base64 encoding of one marked DataTable column, which is done on a copy so the
 * caller's table stays unchanged.
 */
using Newtonsoft.Json;
using System;
using System.Text;
using System.Data;

public static class ExtensionHelper
{
    public static string DateTimeToStr(this DateTime value)
    {
        return value.ToString("dd.MM.yyyy HH:mm:ss");
    }

    public static DataTable ConvertBase64(this DataTable dataTable)
    {
        // The marker columns are checked in order, so if both exist only this first one is
        // encoded, from code page 1251 bytes.
        if (dataTable.Columns.IndexOf('Ꙫ'.ToString()) >= 0)
        {
            DataTable dataTable2 = dataTable.Copy();
            for (int num = 0; num < dataTable.Rows.Count; num++)
            {
                string text = dataTable2.Rows[num]['Ꙫ'.ToString()] as string;
                // DBNull and null cells fail the string cast and are kept as they are.
                if (text != null)
                {
                    dataTable2.Rows[num]['Ꙫ'.ToString()] = Convert.ToBase64String(Encoding.GetEncoding(1251).GetBytes(text));
                }
            }
            dataTable2.AcceptChanges();
            return dataTable2;
        }

        // ASCII encoding turns any non-ASCII character into '?' before the bytes are
        // Base64-encoded.
        if (dataTable.Columns.IndexOf('ꙫ'.ToString()) >= 0)
        {
            DataTable result = dataTable.Copy();
            for (int num2 = 0; num2 < dataTable.Rows.Count; num2++)
            {
                string text2 = result.Rows[num2]['ꙫ'.ToString()] as string;
                if (text2 != null)
                {
                    result.Rows[num2]['ꙫ'.ToString()] = Convert.ToBase64String(Encoding.ASCII.GetBytes(text2));
                }
            }
            result.AcceptChanges();
            return result;
        }

        // Without either marker column, the same instance is returned rather than a copy.
        return dataTable;
    }

    public static string ObjToStr(this object val)
    {
        if (val != null)
        {
            return val.ToString();
        }
        // A null value becomes an empty string instead of throwing.
        return "";
    }
}
