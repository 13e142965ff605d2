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
        if (table.Rows.Count > 0)
        {
            JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67222));
            for (var i = 0; i < table.Rows.Count; i++)
            {
                JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67228));
                for (var j = 0; j < table.Columns.Count; j++)
                {
                    if (j < table.Columns.Count - 1)
                    {
                        JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1342) + table.Columns[j].ColumnName + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67234) + table.Rows[i][j] + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1404));
                    }
                    else if (j == table.Columns.Count - 1)
                    {
                        JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1342) + table.Columns[j].ColumnName + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67234) + table.Rows[i][j] + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1342));
                    }
                }
                if (i == table.Rows.Count - 1)
                {
                    JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67240));
                }
                else
                {
                    JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67246));
                }
            }
            JSONString.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67254));
        }
        return JSONString.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<TableInfo> GetTableInfo(string tablename)
    {
        var tableinfo = new List<TableInfo>();
        using (var tbl = Dbase.GetDataTable(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67260) + tablename?.Replace("'", "''") + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67508)))
        {
            if (Dbase.KayitVarmi(tbl))
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    tableinfo.Add(new TableInfo() { ColumnName = tbl.Rows[i][varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67566)].ToString(), ColumnSize = Dbase.FieldToInt(tbl.Rows[i][varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67578)]), ColumnType = (tbl.Rows[i][varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67590)].ToString()) });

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
        var list = assemblies.Where((System.Reflection.Assembly A) => !A.IsDynamic).Select((System.Reflection.Assembly A) => A.Location).ToArray();
        var codeProvider = new Microsoft.CSharp.CSharpCodeProvider();
        var icc = codeProvider.CreateCompiler();
        var parameters = new CompilerParameters(list);
        for (var i = 0; i < assemblies.Length; i++)
        {
            if (assemblies[i].FullName.Contains(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67602)))
            {
                isReferenceLoaded = true;
            }
        }
        if (!isReferenceLoaded)
        {
            parameters.ReferencedAssemblies.Add(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67626));
        }
        parameters.GenerateExecutable = false;
        parameters.IncludeDebugInformation = false;
        parameters.GenerateInMemory = true;
        parameters.TreatWarningsAsErrors = false;
        parameters.WarningLevel = 2;
        parameters.TempFiles = new TempFileCollection(AppDomain.CurrentDomain.BaseDirectory, true);
        var builder = new StringBuilder();
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67970));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68000));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68040));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68088));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68158));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68192));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68230));
        var table = (DataTable)a;
        for (var i = 0; i < table.Columns.Count; i++)
        {
            builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68290) + table.Columns[i].DataType?.ToString() + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(366) + table.Columns[i].ColumnName + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68308));
        }
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67240));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68334));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67228));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68458));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68634));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68694));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68882));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67240));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67240));
        builder.Append(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(67240));
        Debug.WriteLine(builder.ToString());
        var code = icc.CompileAssemblyFromSource(parameters, builder.ToString());
        return code.CompiledAssembly.CreateInstance(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68922)).GetType();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void GenerateDynamicType(object a, IDictionary<string, Type> b)
    {
        var csharp = new Microsoft.CSharp.CSharpCodeProvider(new Dictionary<string, string>() {{ varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68956), varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(68990) }});
        var cp = new CompilerParameters(new string[]{ varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69002), varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69030) }, (System.AppDomain.CurrentDomain.BaseDirectory + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69064)), false) { GenerateExecutable = false };
        var cu = new CodeCompileUnit();
        var ns = new CodeNamespace(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69104));
        cu.Namespaces.Add(ns);
        ns.Imports.Add(new CodeNamespaceImport(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69132)));
        var dynamicType = new CodeTypeDeclaration((string)a);
        dynamicType.Attributes = MemberAttributes.Public;
        ns.Types.Add(dynamicType);
        var fieldName = varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69148);
        var objectField = new CodeMemberField(fieldName, fieldName);
        dynamicType.Members.Add(objectField);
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
        var results = csharp.CompileAssemblyFromDom(cp, cu);
        Enumerable.Cast<CompilerError>(results.Errors).ToList().ForEach((CompilerError error) => Debug.WriteLine($"Error ({error.ErrorNumber}): {error.ErrorText}"));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public List<ServiceStateModel> ServiceTest(string ApiKey)
    {
        var list = new List<ServiceStateModel>();
        var j = Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69174)));
        var e = Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69550)));
        var company = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Companys>>(j);
        var terminal = Newtonsoft.Json.JsonConvert.DeserializeObject<List<elterminali>>(e);
        list.Add(new ServiceStateModel() { ServiceConnect = true, SQLConnect = Dbase.Connectdb(), IsValidApiKey = Dbase.ProgramSeriNo == ApiKey, CompanyList = company, Terminals = terminal, LicExpireDate = Dbase.ProgramCikisTarihi });
        return list;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetAct(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1694), ApiKey), HttpStatusCode.NotFound);
                return varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1740);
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
            var query = varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69700) + editdate?.Replace("'", "''") + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69940);
            query = query.Replace(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            pO2NkrFjZ(ex.Message);
            Dbase.ExceptionLog(ex, false, "");
            CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1694), ApiKey), HttpStatusCode.NotFound);
            return null;
        }
        finally
        {
            Dbase.CloseConnection();
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetStock(int Companyid, string ApiKey, string editdate = "01.01.1900")
    {
        try
        {
            if (ApiKey != Dbase.ProgramSeriNo)
            {
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1694), ApiKey), HttpStatusCode.NotFound);
                return varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1740);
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
            var query = varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69980) + editdate?.Replace("'", "''") + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69940);
            query = query.Replace(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            pO2NkrFjZ(ex.Message);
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
                CyraRia.WinSvc.Helper.ExceptionHelper.ThrowFaultException<CurrentApikey>(string.Format(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1694), ApiKey), HttpStatusCode.NotFound);
                return varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(1740);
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
            var query = varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(70418) + editdate?.Replace("'", "''") + varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69940);
            query = query.Replace(varXyde2tsrO9nSnZP.kuHtgIhjuiPcHbyRAB.Q43HbqjM5F(69956), companyId.ToString());
            return Newtonsoft.Json.JsonConvert.SerializeObject(Dbase.GetDataTable(query));
        }
        catch (Exception ex)
        {
            pO2NkrFjZ(ex.Message);
            Dbase.ExceptionLog(ex, false, "");
            return null;
        }
        finally
        {
            Dbase.CloseConnection();
        }
    }
}
