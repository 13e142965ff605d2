using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Runtime.CompilerServices;

/// <summary>
/// Summary description for ObjectExtension
/// </summary>
public static class ObjectExtension
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ToBoolean(this object dt)
    {
        try
        {
            // A null dt throws on ToString, which the catch turns into false.
            if ((dt.ToString() == "") == true)
            {
                return false;
            }
            // The match is exact but ignores case, so the text form of a boxed true also matches.
            return string.Equals(dt.ToString(), "true", StringComparison.OrdinalIgnoreCase);
        }
        catch
        {
            return false;
        }
    }
	
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static double ToFloat(this object dt)
    {
        try
        {
            // Parsing uses the current culture, so "1,5" and "1.5" can read differently on
            // different machines. Any parse failure yields 0.
            return dt == null ? 0 : (dt.ToString() == "" ? 0 : System.Convert.ToDouble(dt.ToString()));
        }
        catch
        {
            return 0;
        }
    }
	
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DateTime ToDateTime(this object dt)
    {
        try
        {
            if ((dt.ToString() == "") == true)
            {
                // 1900-01-01 stands in for both empty and unparsable input. The literal itself is
                // parsed with the current culture.
                return System.Convert.ToDateTime("01/01/1900");
            }
            return System.Convert.ToDateTime(dt.ToString());
        }
        catch
        {
            return System.Convert.ToDateTime("01/01/1900");
        }
    }
	
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int ToInt(this object dt)
    {
        try
        {
            // Rounds through the "0" format, so 2.5 becomes 3 and -2.5 becomes -3. A value outside
            // the int range throws and yields 0.
            return (Convert.ToInt32(dt.ToFloat().ToString("0")));
        }
        catch
        {
            return 0;
        }
    }

    /// <summary>
    /// Remove all character that are not Numeric
    /// </summary>
    /// <param name="theString">String to remove non-numerics</param> 
    /// <param name="KeepSpace">Determines if space should be remove or keeped</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string OnlyNumeric(this string theString, bool keepSpace = true)
    {
        if (theString == null) return "";

        StringBuilder builder = null;
        foreach (char c in theString)
        {
            // Only ASCII digits pass; other Unicode digits are dropped.
            if ((c >= '0' && c <= '9') || (c == ' ' && keepSpace))
            {
                if (builder == null)
                {
                    builder = new StringBuilder();
                }
                builder.Append(c);
            }
        }
        // Only spaces at either end are trimmed. Runs of spaces inside the text are kept as they
        // are.
        if (builder != null && builder.Length > 0)
        {
            //remove last space if any
            return builder.ToString().Replace(Environment.NewLine, "\\n").Trim(' ');
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Remove all character that are not Alphabetics
    /// </summary>
    /// <param name="theString">String to remove non-alphabetics</param> 
    /// <param name="KeepSpace">Determines if space should be remove or keeped</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string OnlyAlpha(this string theString, bool keepSpace = true)
    {
        if (theString == null) return "";

        StringBuilder builder = null;
        foreach (char c in theString)
        {
            if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == ' ' && keepSpace))
            {
                if (builder == null)
                {
                    builder = new StringBuilder();
                }
                builder.Append(c);
            }
        }
        if (builder != null && builder.Length > 0)
        {
            //remove last space if any
            return builder.ToString().Replace(Environment.NewLine, "\\n").Trim(' ');
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Remove all character that are not Alphanumerics
    /// </summary>
    /// <param name="theString">String to remove</param> 
    /// <param name="KeepSpace">Determines if space should be remove or keeped</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string OnlyAlphaNumeric(this string theString, bool keepSpace = true)
    {
        if (theString == null) return "";

        StringBuilder builder = null;
        foreach (char c in theString)
        {
            if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c == ' ' && keepSpace))
            {
                if (builder == null)
                {
                    builder = new StringBuilder();
                }
                builder.Append(c);
            }
        }
        if (builder != null && builder.Length > 0)
        {
            //remove last space if any
            return builder.ToString().Replace(Environment.NewLine, "\\n").Trim(' ');
        }
        else
        {
            return "";
        }
    }


    /// <summary>
    /// Determine if the string is numeric or not
    /// </summary>
    /// <param name="value">String to test</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsNumeric(this string value)
    {
        // Allows an optional leading minus and a dot decimal only. "+1", "1.", ".5" and "1e3" do
        // not match, and a null value throws.
        return new Regex(@"^(-)?\d+(\.\d+)?$").IsMatch(value);
    }

    /// <summary>
    /// Return Last Few Characters
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Right(this string s, int length)
    {
        // A negative length is treated as 0, giving an empty string. A null s throws.
        length = Math.Max(length, 0);

        if (s.Length > length)
            return s.Substring(s.Length - length, length);
        else
            return s;
    }

    /// <summary>
    /// Return First Few Characters
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Left(this string s, int length)
    {
        // A negative length is treated as 0. A string shorter than length comes back whole.
        length = Math.Max(length, 0);

        if (s.Length > length)
            return s.Substring(0, length);
        else
            return s;
    }

    /// <summary>
    /// Return true if the string is a valid Ip Address
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsValidIPAddress(this string s)
    {
        string pattern = @"^(?:(?:25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])\.){3}(?:25[0-5]|2[0-4][0-9]|1?[0-9]?[0-9])\z";

        return Regex.IsMatch(s, pattern);
    }

    /// <summary>
    /// Return true if the string is a valid Guid
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsGuid(this string s)
    {
        if (s == null)
            throw new ArgumentNullException("s");

        var regex = new Regex("^(\\{|\\()?[0-9a-f]{8}(?>-[0-9a-f]{4}){3}-[0-9a-f]{12}(\\}|\\))?$", RegexOptions.IgnoreCase);

        Match match = regex.Match(s);
        return match.Success;
    }

    /// <summary>
    /// Format Word in the form of ######-###### to a certain mask passed as parameter
    /// </summary>
    /// <param name="input">String in the form of ######-#######</param>
    /// <param name="mask">String in the mask format eg ####-#### </param>  
    /// <mask>
    /// #  to move the characters from left to right of the string
    /// any other character is copied as it is
    /// </mask>
    ///<example>
    /// mobileNumber.FormatWithMask("#### ### ####")
    /// </example>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string FormatWithMask(this string input, string mask)
    {
        if (string.IsNullOrEmpty(input))
            return input;

        string output = string.Empty;
        int cursor = 0;
        // Input characters beyond the number of # in the mask are dropped. "5551234" with
        // "###-####" gives "555-1234".
        foreach (char m in mask)
        {
            if (m == '#')
            {
                // When input runs out, the remaining # slots are skipped but literal characters
                // are still written. "12" with "##-##" gives "12-".
                if (cursor == input.Length)
                    continue;
                output += input[cursor];
                cursor++;
            }
            else
                output += m;
        }
        return output;
    }

    /// <summary>
    /// Merge Dictionnary
    /// </summary>
    /// <param name="to">Dictionnary to marge to</param>
    /// <param name="data">Dictionnary to marge from</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Merge<TKey, TValue>(
        this IDictionary<TKey, TValue> to,
        IDictionary<TKey, TValue> data)
    {
        foreach (var kvp in data)
        {
            // Keys already in the target win; values from data never overwrite them.
            if (!to.ContainsKey(kvp.Key))
                to.Add(kvp.Key, kvp.Value);
        }
    }

    /// <summary>
    /// Return true if the email is valid
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsValidEmailAddress(this string s)
    {
        // The final part after the last dot must be 2 to 9 letters. A null value throws.
        return new Regex(@"^([0-9a-zA-Z]([-_\\.]*[0-9a-zA-Z]+)*)@([0-9a-zA-Z]([-_\\.]*[0-9a-zA-Z]+)*)[\\.]([a-zA-Z]{2,9})$").IsMatch(s);
    }

    /// <summary>
    /// Return true if the password is strong
    /// </summary>
    /// <param name="s">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsStrongPassword(this string s)
    {
        bool match = false;
        // Each check returns false as soon as one rule fails. A strong password needs an uppercase
        // letter, at least three digits, a lowercase letter, one of the listed symbols, and a
        // length of at least 8.
        if (!(match = Regex.IsMatch(s, "[A-Z]"))) return match;
        if (!(match = Regex.IsMatch(s, @"(?=.*[0-9].*[0-9].*[0-9])"))) return match;
        if (!(match = Regex.IsMatch(s, "[a-z]"))) return match;
        if (!(match = Regex.IsMatch(s, @"(?=.*[!@#$%#*#?#&])"))) return match;
        // Length is checked last, so "Ab1!" fails here even though it passed every character-class
        // check.
        if ((match = s.Length > 7)) return match;
        return match;
    }

    /// <summary>
    /// Return end of the day
    /// </summary>
    /// <param name="date">Date</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DateTime EndOfTheDay(this DateTime date)
    {
        // This is the last whole millisecond of the day. Ticks finer than a millisecond are left
        // at zero.
        return new DateTime(date.Year, date.Month, date.Day, 23, 59, 59, 999);
    }

    /// <summary>
    /// Add Time to Date
    /// </summary>
    /// <param name="date">String</param>   
    /// <param name="hour">String</param>   
    /// <param name="minutes">String</param>   
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DateTime AddTime(this DateTime date, int hour, int minutes)
    {
        // Hours and minutes may be negative or overflow their usual range, e.g. (1, 90) adds
        // 2h30m.
        return date + (new TimeSpan(hour, minutes, 0));
    }

    /// <summary>
    /// Check to confirm that the current date is between two dates
    /// </summary>
    /// <param name="currentDate">Current Date</param> 
    /// <param name="beginDate">Begining Date</param> 
    /// <param name="endDate">Ending Date</param>  
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsInRange(this DateTime currentDate, DateTime beginDate, DateTime endDate)
    {
        // Both bounds are inclusive.
        return (currentDate >= beginDate && currentDate <= endDate);
    }

    /// <summary>
    /// Write DataTable XML for Reporting
    /// </summary>
    /// <param name="tblIn">Datatable</param> 
    /// <param name="path">New path</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void WriteXMLForReport(this DataTable tblIn, string path, string outputName)
    {
        tblIn.TableName = outputName;
        string strPath = "";
        strPath = path + outputName + ".xml";
        // With writeHierarchy true, this writes the schema of this table and its child tables
        // only, not the row data. The path is joined without a separator, so path must end with
        // one.
        tblIn.WriteXmlSchema(strPath, true);
    }

    /// <summary>
    /// Remove Column on a datatable
    /// </summary>
    /// <param name="dt">Datatable</param> 
    /// <param name="columnName">Column name</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RemoveColumn(this DataTable dt, string columnName)
    {
        if (dt == null) return;
        if (string.IsNullOrEmpty(columnName)) return;
        if (dt.Columns.IndexOf(columnName) < 0) return;
        int index = dt.Columns.IndexOf(columnName);
        dt.Columns.RemoveAt(index);
        // AcceptChanges commits every pending row change in the table, not just the column
        // removal. Row states turn Unchanged, and deleted rows are dropped for good.
        dt.AcceptChanges();
    }

    /// <summary>
    /// Rename Column on a datatable
    /// </summary>
    /// <param name="dt">Datatable</param> 
    /// <param name="oldName">Column name</param> 
    /// <param name="newName">New Column name</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RenameColumn(this DataTable dt, string oldName, string newName)
    {
        if (oldName == newName) return;
        if (string.IsNullOrEmpty(oldName)) return;
        if (string.IsNullOrEmpty(newName)) return;
        if (dt == null) return;
        int index = dt.Columns.IndexOf(oldName);
        dt.Columns[index].ColumnName = newName;
        // This also commits all pending row edits, so later change tracking or adapter updates
        // will not see them.
        dt.AcceptChanges();
    }

    /// <summary>
    /// Remove duplicate values on a datatable
    /// </summary>
    /// <param name="tblIn">Datatable</param> 
    /// <param name="KeyColName">Column name</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DataTable Dedup(this DataTable tblIn, string KeyColName)
    {
        // Clone copies the schema only, so the output starts empty with the same columns.
        DataTable tblOut = tblIn.Clone();

        foreach (DataRow dr in tblIn.Rows)
        {
            Boolean bFound = false;
            // Keys are compared by their string form. A DBNull and an empty string count as the
            // same key, and so do 1 (int) and "1".
            string colValue = dr[KeyColName].ToString();

            // This scans every kept row for every input row, so cost grows with the square of the
            // row count.
            foreach (DataRow drOut in tblOut.Rows)
            {
                if (drOut[KeyColName].ToString().Equals(colValue))
                {
                    bFound = true;
                    break;
                }
            }

            if (!bFound)
            {
                // Only the first row for each key is kept. ImportRow also copies the row state and
                // original values.
                tblOut.ImportRow(dr);
            }
        }
        return tblOut;
    }

    /// <summary>
    /// Return Datatable filter
    /// </summary>
    /// <param name="dt">Datatable</param> 
    /// <param name="whereExpression">WHERE SQL Expression</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static DataTable SelectRows(this DataTable dt, string whereExpression, string orderByExpression)
    {
        // This sets the filter and sort on the shared DefaultView, so they stay on the source
        // table after the call. Only the returned table is a detached copy.
        dt.DefaultView.RowFilter = whereExpression;
        dt.DefaultView.Sort = orderByExpression;
        // ToTable copies the rows that pass the filter, in sort order, into a new table with the
        // same columns.
        return dt.DefaultView.ToTable();
    }

    /// <summary>
    /// Assert that the content between two DataTable is the same
    /// </summary>
    /// <param name="thisDataTable">Datatable</param> 
    /// <param name="otherDataTable">Datatable to compare with</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool EqualsByContent(this DataTable thisDataTable, DataTable otherDataTable)
    {
        //Check the rows count
        if (thisDataTable.Rows.Count != otherDataTable.Rows.Count)
        {
            return false;
        }
        //check the columns count
        if (thisDataTable.Columns.Count != otherDataTable.Columns.Count)
        {
            return false;
        }
        //For each and every position, match all columns
        for (int i = 0; i < thisDataTable.Rows.Count; i++)
        {
            for (int j = 0; j < thisDataTable.Columns.Count; j++)
            {
                //compare the columns
                if (!thisDataTable.Rows[i][j].Equals(otherDataTable.Rows[i][j]))
                    return false;
            }
        }

        return true; //otherwise they are equal
    }

    /// <summary>
    /// DataTable To CSV
    /// </summary> 
    /// <param name="includeHeader">bool</param> 
    /// <param name="delimiter">bool</param> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void ToCSV(this DataTable table, string delimiter, bool includeHeader)
    {
        StringBuilder sb = new StringBuilder();

        if (includeHeader)
        {
            // First we will write the headers.
            foreach (DataColumn dc in table.Columns)
            {
                sb.Append(dc.ColumnName);
                sb.Append(delimiter);
            }
            //remove the last delimiter
            sb.Length = sb.Length - 1;
            sb.Remove(sb.Length, 0);
            // End headers
            sb.Append(Environment.NewLine);
        }

        // Now we will write the data:
        foreach (DataRow row in table.Rows)
        {
            object[] oItemArray = row.ItemArray; //get the array of column data

            //Then we will write the values delimited by the character specified.
            for (int i = 0; i < oItemArray.Length; i++)
            {
                // Get the value from the object array
                object objDataValue = oItemArray[i];

                // Test to see if it was DBNull...we don't want "DBNull"
                // to appear as the value. Instead we will replace it with
                // empty string.
                if (objDataValue is System.DBNull)
                {
                    // If null then we need to replace it with an empty string
                    sb.Append("");
                    // DBNull becomes an empty unquoted field, which keeps it apart from an empty
                    // string, written as "".
                    sb.Append(delimiter);
                }
                else
                {
                    string sValue = objDataValue.ToString();
                    sValue = sValue.Replace("\"", "\"\"");
                    // Each non-null value is wrapped in quotes and embedded quotes are doubled,
                    // e.g. say "hi" becomes "say ""hi""".
                    sValue = "\"" + sValue + "\"";
                    sb.Append(sValue + delimiter);
                }
            }

            //remove the last delimiter
            sb.Length = sb.Length - 1;
            sb.Remove(sb.Length, 0);
            //Now let's add an end of line (cell terminator)
            sb.Append(Environment.NewLine);
        }

        // This path is relative and appends, so it writes to the current working directory and
        // adds to any file already there.
        using (StreamWriter sw = new StreamWriter("CSV.csv", true))
            sw.Write(sb.ToString());
    }

    /// <summary>
    /// DataTable To XML
    /// </summary> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static XDocument ToXml(this DataTable dt, string rootName)
    {
        XDocument root = new XDocument();
        root.Declaration = new XDeclaration("1.0", "utf-8", "");
        root.Add(new XElement(rootName));

        foreach (DataRow row in dt.Rows)
        {
            // Each row becomes one element named after the table, nested under the root.
            XElement element = new XElement(dt.TableName);
            foreach (DataColumn col in dt.Columns)
            {
                // Table and column names become element names, so they must be valid XML names.
                // DBNull becomes an empty element, and only spaces are trimmed, not tabs or
                // newlines.
                element.Add(new XElement(col.ColumnName, row[col].ToString().Trim(' ')));
            }
            if (root.Root != null)
            {
                root.Root.Add(element);
            }
        }
        return root;
    }

    /// <summary>
    /// DataTable typed 
    /// </summary> 
    /// <typeparam name="T"></typeparam>
    /// <param name="dataRow"></param>
    /// <param name="parentTable"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static T Clone<T>(this DataRow dataRow, DataTable parentTable) where T : DataRow
    {
        // The cast only succeeds if parentTable creates rows of type T, as a typed dataset table
        // does.
        T row = (T)parentTable.NewRow();
        // The new row is detached; the caller must add it to parentTable.Rows.
        row.ItemArray = dataRow.ItemArray;
        return row;
    }

    /// <summary>
    /// To Hashtable from DataRow 
    /// </summary> 
    /// <param name="dataRow"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Hashtable ToHashTable(this DataRow dr)
    {
        Hashtable availables = new Hashtable(dr.ItemArray.Length);
        foreach (DataColumn dc in dr.Table.Columns)
        {
            // DataTable column names are unique, so Add will not hit a duplicate key. Null values
            // are stored as DBNull.
            availables.Add(dc.ColumnName, dr[dc.ColumnName]);
        }
        return availables;
    }

    /// <summary>
    /// DataRow ItemArray - String
    /// </summary> 
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ItemArrayString(this DataRow dr, string separator)
    {
        // Elements are joined through ToString, so DBNull becomes an empty field.
        return string.Join(separator, dr.ItemArray);
    }

    // DataRow ItemArray - String with default separator
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ItemArrayString(this DataRow dr)
    {
        return string.Join(",", dr.ItemArray);
    }
}
