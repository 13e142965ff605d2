/*
 * Turns database query results into JSON and reads table column metadata, builds .NET types at run
 * time from a DataTable's columns or from a name-to-type map, and serves API-key-checked readers
 * for company-scoped data. The readers share one pattern: compare the key with
 * Dbase.ProgramSeriNo, pick a company id, build a query from a text fragment plus the
 * quote-escaped edit date, substitute the company id, and serialize the resulting DataTable with
 * Newtonsoft.Json. Each reader closes the shared Dbase connection in its finally block, so every
 * call opens and releases it independently.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web.Script.Serialization;
namespace CyraRia.WinSvc;

public partial class EntegrasyonLib
{
    /// <summary>
    /// Each row becomes a dictionary from column name to cell value, and the list of dictionaries
    /// is serialized as a JSON array; a table with no rows gives an empty array.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private string ConvertDataTableToJson(DataTable a)
    {
        var serializer = new JavaScriptSerializer();
        var list = new List<Dictionary<string, object>>();
        foreach (DataRow row in a.Rows)
        {
            var dict = new Dictionary<string, object>();
            foreach (DataColumn col in a.Columns)
            {
                dict.Add(col.ColumnName, row[col]);
            }
            list.Add(dict);
        }
        return serializer.Serialize(list);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string DataTableToJSONWithStringBuilder(DataTable table)
    {
        var JSONString = new StringBuilder();
        // A table with no rows skips all appends, so the result is an empty string rather than an
        // empty array.
        if (table.Rows.Count > 0)
        {
            JSONString.Append(HiddenStrings.Get(67222));
            for (var i = 0; i < table.Rows.Count; i++)
            {
                JSONString.Append(HiddenStrings.Get(67228));
                for (var j = 0; j < table.Columns.Count; j++)
                {
                    // Every column but the last gets one trailing fragment and the last column
                    // gets another; with three columns, columns 0 and 1 take the first and column
                    // 2 the second. The else-if condition is always true when reached.
                    if (j < table.Columns.Count - 1)
                    {
                        // Cell values are appended through their ToString form without further
                        // conversion.
                        JSONString.Append(HiddenStrings.Get(1342) + table.Columns[j].ColumnName + HiddenStrings.Get(67234) + table.Rows[i][j] + HiddenStrings.Get(1404));
                    }
                    else if (j == table.Columns.Count - 1)
                    {
                        JSONString.Append(HiddenStrings.Get(1342) + table.Columns[j].ColumnName + HiddenStrings.Get(67234) + table.Rows[i][j] + HiddenStrings.Get(1342));
                    }
                }
                // The row-closing fragment also differs for the last row: with two rows, row 0
                // gets the separator form and row 1 the final form.
                if (i == table.Rows.Count - 1)
                {
                    JSONString.Append(HiddenStrings.Get(67240));
                }
                else
                {
                    JSONString.Append(HiddenStrings.Get(67246));
                }
            }
            JSONString.Append(HiddenStrings.Get(67254));
        }
        return JSONString.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<TableInfo> GetTableInfo(string tablename)
    {
        var tableinfo = new List<TableInfo>();
        // Single quotes in the table name are doubled before concatenation, so a name like O'Brien
        // is sent as O''Brien; a null name adds nothing to the query text.
        using (var tbl = Dbase.GetDataTable(HiddenStrings.Get(67260) + tablename?.Replace("'", "''") + HiddenStrings.Get(67508)))
        {
            // When KayitVarmi reports no records, the method returns null instead of an empty
            // list, so callers must check for null.
            if (Dbase.KayitVarmi(tbl))
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    // Each metadata row yields one TableInfo holding the column's name, its size
                    // converted through FieldToInt, and its type as text.
                    tableinfo.Add(new TableInfo() { ColumnName = tbl.Rows[i][HiddenStrings.Get(67566)].ToString(), ColumnSize = Dbase.FieldToInt(tbl.Rows[i][HiddenStrings.Get(67578)]), ColumnType = (tbl.Rows[i][HiddenStrings.Get(67590)].ToString()) });

                }
                return tableinfo;

            }
            return null;
        }

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Type CompileTableType(object a)
    {
        var isReferenceLoaded = false;
        var assemblies = AppDomain.CurrentDomain.GetAssemblies();
        // Dynamic assemblies are left out because they have no file Location to pass to the
        // compiler as a reference.
        var list = assemblies.Where((System.Reflection.Assembly A) => !A.IsDynamic).Select((System.Reflection.Assembly A) => A.Location).ToArray();
        var codeProvider = new Microsoft.CSharp.CSharpCodeProvider();
        var icc = codeProvider.CreateCompiler();
        var parameters = new CompilerParameters(list);
        // The extra reference below is added only when no loaded assembly's full name contains the
        // checked text.
        for (var i = 0; i < assemblies.Length; i++)
        {
            if (assemblies[i].FullName.Contains(HiddenStrings.Get(67602)))
            {
                isReferenceLoaded = true;
            }
        }
        if (!isReferenceLoaded)
        {
            parameters.ReferencedAssemblies.Add(HiddenStrings.Get(67626));
        }
        parameters.GenerateExecutable = false;
        parameters.IncludeDebugInformation = false;
        parameters.GenerateInMemory = true;
        parameters.TreatWarningsAsErrors = false;
        parameters.WarningLevel = 2;
        // The second argument keeps the compiler's temporary files in the application base
        // directory after compilation.
        parameters.TempFiles = new TempFileCollection(AppDomain.CurrentDomain.BaseDirectory, true);
        var builder = new StringBuilder();
        builder.Append(HiddenStrings.Get(67970));
        builder.Append(HiddenStrings.Get(68000));
        builder.Append(HiddenStrings.Get(68040));
        builder.Append(HiddenStrings.Get(68088));
        builder.Append(HiddenStrings.Get(68158));
        builder.Append(HiddenStrings.Get(68192));
        builder.Append(HiddenStrings.Get(68230));
        // The argument must be a DataTable; any other object makes this cast throw
        // InvalidCastException.
        var table = (DataTable)a;
        for (var i = 0; i < table.Columns.Count; i++)
        {
            // One member is emitted per column, typed by the column's DataType full name and named
            // after the column, in column order.
            builder.Append(HiddenStrings.Get(68290) + table.Columns[i].DataType?.ToString() + HiddenStrings.Get(366) + table.Columns[i].ColumnName + HiddenStrings.Get(68308));
        }
        builder.Append(HiddenStrings.Get(67240));
        builder.Append(HiddenStrings.Get(68334));
        builder.Append(HiddenStrings.Get(67228));
        builder.Append(HiddenStrings.Get(68458));
        builder.Append(HiddenStrings.Get(68634));
        builder.Append(HiddenStrings.Get(68694));
        builder.Append(HiddenStrings.Get(68882));
        builder.Append(HiddenStrings.Get(67240));
        builder.Append(HiddenStrings.Get(67240));
        builder.Append(HiddenStrings.Get(67240));
        // Debug.WriteLine is compiled in only for DEBUG builds, so the generated source is printed
        // there and not in release builds.
        Debug.WriteLine(builder.ToString());
        var code = icc.CompileAssemblyFromSource(parameters, builder.ToString());
        // Creates an instance of the named type from the in-memory assembly only to obtain its
        // Type, which is what the caller receives.
        return code.CompiledAssembly.CreateInstance(HiddenStrings.Get(68922)).GetType();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void GenerateDynamicType(object a, IDictionary<string, Type> b)
    {
        var csharp = new Microsoft.CSharp.CSharpCodeProvider(new Dictionary<string, string>() {{ HiddenStrings.Get(68956), HiddenStrings.Get(68990) }});
        // The third constructor argument turns off debug information; the output path is the base
        // directory joined with a fixed file name.
        var cp = new CompilerParameters(new string[]{ HiddenStrings.Get(69002), HiddenStrings.Get(69030) }, (System.AppDomain.CurrentDomain.BaseDirectory + HiddenStrings.Get(69064)), false) { GenerateExecutable = false };
        var cu = new CodeCompileUnit();
        var ns = new CodeNamespace(HiddenStrings.Get(69104));
        cu.Namespaces.Add(ns);
        ns.Imports.Add(new CodeNamespaceImport(HiddenStrings.Get(69132)));
        // The first argument is cast to string and used as the generated type's name.
        var dynamicType = new CodeTypeDeclaration((string)a);
        dynamicType.Attributes = MemberAttributes.Public;
        ns.Types.Add(dynamicType);
        // The single field's name is also used as its type name, and every generated property
        // reads and writes this same field.
        var fieldName = HiddenStrings.Get(69148);
        var objectField = new CodeMemberField(fieldName, fieldName);
        dynamicType.Members.Add(objectField);
        // Each dictionary entry becomes a public final property whose type is the entry's Type and
        // whose name is its key.
        foreach (var property in b)
        {
            var propertyWithBackingProperty = new CodeMemberProperty();
            propertyWithBackingProperty.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            propertyWithBackingProperty.Type = new CodeTypeReference(property.Value);
            propertyWithBackingProperty.Name = property.Key;
            propertyWithBackingProperty.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), fieldName)));
            var propertySetStatement = new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), fieldName), new CodePropertySetValueReferenceExpression());
            propertyWithBackingProperty.SetStatements.Add(propertySetStatement);
            dynamicType.Members.Add(propertyWithBackingProperty);
        }
        // Only compiler errors are written to Debug output; the method returns nothing.
        var results = csharp.CompileAssemblyFromDom(cp, cu);
        Enumerable.Cast<CompilerError>(results.Errors).ToList().ForEach((CompilerError error) => Debug.WriteLine($"Error ({error.ErrorNumber}): {error.ErrorText}"));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ServiceStateModel> ServiceTest(string ApiKey)
    {
        var list = new List<ServiceStateModel>();
        // Both tables are serialized to JSON and then deserialized into typed lists, so columns
        // are matched to properties by name.
        var j = Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(HiddenStrings.Get(69174)));
        var e = Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(HiddenStrings.Get(69550)));
        var company = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Companys>>(j);
        var terminal = Newtonsoft.Json.JsonConvert.DeserializeObject<List<elterminali>>(e);
        // The result always holds one entry, and an API key mismatch is reported through
        // IsValidApiKey rather than by throwing.
        list.Add(new ServiceStateModel() { ServiceConnect = true, SQLConnect = Dbase.Connectdb(), IsValidApiKey = Dbase.ProgramSeriNo == ApiKey, CompanyList = company, Terminals = terminal, LicExpireDate = Dbase.ProgramCikisTarihi });
        return list;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetAct(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            // Any exception raised in this try block, including one from ThrowFaultException,
            // lands in the catch below, which logs it and raises the fault again.
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(HiddenStrings.Get(1694), ApiKey), HttpStatusCode.NotFound);
                return HiddenStrings.Get(1740);
            }
            int companyId = 0;
            // A company id of zero or less falls back to Dbase.Companyid; for example, -5 or 0
            // uses the configured company, while 12 is used as given.
            if (Companyid > 0)
            {
                companyId = Companyid;
            }
            else
            {
                companyId = Dbase.Companyid;
            }
            // Single quotes in the edit date are doubled before it is placed in the query, and a
            // null edit date adds nothing to the text.
            var query = HiddenStrings.Get(69700) + editdate?.Replace("'", "''") + HiddenStrings.Get(69940);
            // The company placeholder is swapped for the chosen id after the query text is
            // assembled.
            query = query.Replace(HiddenStrings.Get(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            LogReadError(ex.Message);
            Dbase.ExceptionLog(ex, false, "");
            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(HiddenStrings.Get(1694), ApiKey), HttpStatusCode.NotFound);
            return null;
        }
        finally
        {
            // Runs after every path, including the returns and any exception leaving the catch, so
            // the shared connection is always closed.
            Dbase.CloseConnection();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStock(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            // Any exception in this try block, including one from ThrowFaultException, is caught
            // below, and this method then returns null.
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(HiddenStrings.Get(1694), ApiKey), HttpStatusCode.NotFound);
                return HiddenStrings.Get(1740);
            }
            int companyId = 0;
            if (Companyid > 0)
            {
                companyId = Companyid;
            }
            else
            {
                companyId = Dbase.Companyid;
            }
            // Same flow as GetAct, but with a different query fragment; the closing fragment and
            // the company placeholder are shared.
            var query = HiddenStrings.Get(69980) + editdate?.Replace("'", "''") + HiddenStrings.Get(69940);
            query = query.Replace(HiddenStrings.Get(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            // Unlike GetAct, failures are only logged here, and the caller receives null.
            LogReadError(ex.Message);
            Dbase.ExceptionLog(ex, false, "");
            return null;
        }
        finally
        {
            Dbase.CloseConnection();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStockPrice(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(HiddenStrings.Get(1694), ApiKey), HttpStatusCode.NotFound);
                return HiddenStrings.Get(1740);
            }
            int companyId = 0;
            if (Companyid > 0)
            {
                companyId = Companyid;
            }
            else
            {
                companyId = Dbase.Companyid;
            }
            // Same flow as GetStock with its own query fragment; the quote escaping and company
            // placeholder substitution are unchanged.
            var query = HiddenStrings.Get(70418) + editdate?.Replace("'", "''") + HiddenStrings.Get(69940);
            query = query.Replace(HiddenStrings.Get(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            // Failures are logged twice, through LogReadError and Dbase.ExceptionLog, and the
            // caller receives null.
            LogReadError(ex.Message);
            Dbase.ExceptionLog(ex, false, "");
            return null;
        }
        finally
        {
            Dbase.CloseConnection();
        }
    }
}
