using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web.Script.Serialization;
using log4net;
using System.ServiceModel.Web;
using CyraRia.WinSvc.Model;
using Newtonsoft.Json;
using System.Web.Services.Protocols;
namespace CyraRia.WinSvc;
public partial class EntegrasyonLib
{
    #region Yardimci Fonksiyonlar
    /// <summary>
    /// Returns Reserve5 as object, so a value-type property arrives boxed. An item that is not an
    /// OrderItem throws InvalidCastException, and a null item passes the cast but throws
    /// NullReferenceException on the property read. The same two failure modes apply to every
    /// cast-and-read accessor in this region.
    /// </summary>
    internal static object GetOrderItemReserve5(object item)
    {
        return ((CyraRia.WinSvc.Model.OrderItem)item).Reserve5;
    }
    internal static object GetOrderItemReserve6(object item)
    {
        return ((CyraRia.WinSvc.Model.OrderItem)item).Reserve6;
    }
    /// <summary>
    /// Returns the int directly, so the caller gets no boxed value and needs no unboxing cast.
    /// </summary>
    internal static int GetOrderTransType(object order)
    {
        return ((CyraRia.WinSvc.Model.OrderModel)order).TransType;
    }
    internal static object GetWorkProApiKey(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).ApiKey;
    }
    internal static int GetWorkProCompanyId(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).CompanyId;
    }
    internal static int GetWorkProPeriodId(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).Cperiodid;
    }
    /// <summary>
    /// Returns currcode typed as CurrCode, unlike the neighbouring accessors that return object.
    /// </summary>
    internal static CurrCode GetWorkProCurrCode(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).currcode;
    }
    internal static object GetWorkProCurrDate(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).currdate;
    }
    /// <summary>
    /// Reads by column ordinal, so index 2 reads the third column of the row's table. An index
    /// outside 0 to Columns.Count-1 throws IndexOutOfRangeException, and a null cell comes back as
    /// DBNull.Value rather than null.
    /// </summary>
    internal static object GetRowValueByIndex(object row, int index)
    {
        return ((System.Data.DataRow)row)[index];
    }
    internal static object GetWorkProStockNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).StockNo;
    }
    internal static object GetWorkProReceiptNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).ReceiptNo;
    }
    internal static object GetWorkProDepotNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).DepotNo;
    }
    internal static object GetWorkProLossDepotNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).LossDepotNo;
    }
    /// <summary>
    /// The cast is to exactly List&lt;WorkProModelItem&gt;, so any other collection type fails even
    /// if it holds the same items. An empty list gives 0.
    /// </summary>
    internal static int GetWorkProItemCount(object items)
    {
        return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.WorkProModelItem>)items).Count;
    }
    internal static object GetWorkProItemStockNo(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).StockNo;
    }
    internal static object GetWorkProItemLossDepotNo(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).LossDepotNo;
    }
    internal static object GetWorkProItemLossStockNo(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).LossStockNo;
    }
    internal static object GetWorkProItemLotNo(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).LotNo;
    }
    internal static double GetWorkProItemQuantity(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).Quantity;
    }
    internal static double GetWorkProItemQuantity2(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).Quantity2;
    }
    internal static double GetWorkProItemQuantity3(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).Quantity3;
    }
    internal static object GetWorkProItemCurrDate(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).currdate;
    }
    internal static double GetWorkProItemLossQuantity(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).LossQuantity;
    }
    internal static object GetWorkProItemDescription(object item)
    {
        return ((CyraRia.WinSvc.Model.WorkProModelItem)item).Description;
    }
    internal static object GetWorkProTransDate(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).TransDate;
    }
    internal static object GetWorkProEmployeeNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).EmployeeNo;
    }
    /// <summary>
    /// Reads the model member named LossStokcNo.
    /// </summary>
    internal static object GetWorkProLossStockNo(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).LossStokcNo;
    }
    internal static double GetWorkProQuantity(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).Quantity;
    }
    internal static double GetWorkProLossQuantity(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).LossQuantity;
    }
    /// <summary>
    /// paramName must be a string or null, since any other type fails the cast. The result of
    /// LorvilioLibSrv.GetParamNo is returned unchanged as object.
    /// </summary>
    internal static object GetParamNo(object lib, object paramName)
    {
        return ((LorvilioLibSrv)lib).GetParamNo((string)paramName);
    }
    internal static object GetWorkProDescription(object model)
    {
        return ((CyraRia.WinSvc.Model.WorkProModel)model).Description;
    }
    internal static object GetProductTreeStockData(object tree)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeModel)tree).StockData;
    }
    internal static object GetProductTreeDescription(object tree)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeModel)tree).Description;
    }
    internal static CyraRia.WinSvc.Model.Status GetProductTreeStatus(object tree)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeModel)tree).Status;
    }
    /// <summary>
    /// Forwards the row and the table name, cast to string, to DataRowVarSayilanDegerAt on the
    /// given LorvilioLibSrv. Nothing is returned.
    /// </summary>
    internal static void SetRowDefaults(object lib, object row, object tableName)
    {
        ((LorvilioLibSrv)lib).DataRowVarSayilanDegerAt((System.Data.DataRow)row, (string)tableName);
    }
    internal static object GetProductTreeItemStockData(object item)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeItem)item).StockData;
    }
    internal static ItemType GetProductTreeItemType(object item)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeItem)item).Type;
    }
    internal static object GetProductTreeItemDescription(object item)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeItem)item).Description;
    }
    internal static double GetProductTreeItemQuantity(object item)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeItem)item).Quantity;
    }
    internal static double GetProductTreeItemLossQuantity(object item)
    {
        return ((CyraRia.WinSvc.Model.ProductTreeItem)item).LossQuantity;
    }
    /// <summary>
    /// Starts an edit on the row. Values written afterwards stay proposed, with constraint checks
    /// and change events held back, until EndRowEdit commits them.
    /// </summary>
    internal static void BeginRowEdit(object row)
    {
        ((System.Data.DataRow)row).BeginEdit();
    }
    /// <summary>
    /// Commits the values proposed since BeginRowEdit. Calling this without an open edit leaves the
    /// row as it is.
    /// </summary>
    internal static void EndRowEdit(object row)
    {
        ((System.Data.DataRow)row).EndEdit();
    }
    /// <summary>
    /// RowNo is passed through unchanged, while columnName must be a string or null.
    /// </summary>
    internal static object DataTableToArrayList(object lib, object table, object columnName, int RowNo)
    {
        return ((LorvilioLibSrv)lib).DataTableToArrayList((System.Data.DataTable)table, (string)columnName, RowNo);
    }
    internal static object GetTechControlStockData(object definition)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinition)definition).StockData;
    }
    internal static object GetStockOption1(object stock)
    {
        return ((StockModel)stock).Option1;
    }
    /// <summary>
    /// This setter and the ones below change the record in place, so every holder of the same
    /// record reference sees the new value.
    /// </summary>
    internal static void SetTechControlRecordItemNo(object record, int value)
    {
        ((CyraRia.WinSvc.Model.TechControlDefRecord)record).ItemNo = value;
    }
    internal static void SetTechControlRecordDescription(object record, object value)
    {
        ((CyraRia.WinSvc.Model.TechControlDefRecord)record).Description = (string)value;
    }
    internal static void SetTechControlRecordOption2(object record, object value)
    {
        ((CyraRia.WinSvc.Model.TechControlDefRecord)record).Option2 = (string)value;
    }
    internal static void SetTechControlRecordContProcType(object record, CyraRia.WinSvc.Model.ContProcType value)
    {
        ((CyraRia.WinSvc.Model.TechControlDefRecord)record).ContProcType = value;
    }
    /// <summary>
    /// Writes the record member PconttypeID.
    /// </summary>
    internal static void SetTechControlRecordContTypeId(object record, int value)
    {
        ((CyraRia.WinSvc.Model.TechControlDefRecord)record).PconttypeID = value;
    }
    /// <summary>
    /// Passes both tables and both rows, after casting them, to KarsilikliAlanYaz on the given
    /// LorvilioLibSrv.
    /// </summary>
    internal static void CopyMatchingFields(object lib, object sourceTable, object targetTable, object sourceRow, object targetRow)
    {
        ((LorvilioLibSrv)lib).KarsilikliAlanYaz((System.Data.DataTable)sourceTable, (System.Data.DataTable)targetTable, (System.Data.DataRow)sourceRow, (System.Data.DataRow)targetRow);
    }
    /// <summary>
    /// AcceptChanges marks the row Unchanged and discards its original values. A later adapter
    /// update therefore no longer sees this row as modified.
    /// </summary>
    internal static void AcceptRowChanges(object row)
    {
        ((System.Data.DataRow)row).AcceptChanges();
    }
    internal static object GetTechControlInnerBarcode(object definition)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinition)definition).InnerBarcode;
    }
    internal static object GetTechControlOuterBarcode(object definition)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinition)definition).OuterBarcode;
    }
    internal static object GetTechControlProductBarcode(object definition)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinition)definition).ProductBarcode;
    }
    internal static object GetTechControlDetailDescription(object detail)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinitionDetail)detail).ControlDescription;
    }
    internal static double GetTechControlDetailNeededValue(object detail)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinitionDetail)detail).NeededValue;
    }
    internal static double GetTechControlDetailNegativeTolerance(object detail)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinitionDetail)detail).NegativeTolerance;
    }
    internal static double GetTechControlDetailPositiveTolerance(object detail)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefinitionDetail)detail).PositiveTolerance;
    }
    /// <summary>
    /// Like GetWorkProItemCount, this requires exactly List&lt;TechControlDefRecord&gt;.
    /// </summary>
    internal static int GetTechControlRecordCount(object records)
    {
        return ((System.Collections.Generic.List<CyraRia.WinSvc.Model.TechControlDefRecord>)records).Count;
    }
    internal static int GetTechControlRecordItemNo(object record)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefRecord)record).ItemNo;
    }
    internal static object GetTechControlRecordDescription(object record)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefRecord)record).Description;
    }
    internal static CyraRia.WinSvc.Model.ContProcType GetTechControlRecordContProcType(object record)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefRecord)record).ContProcType;
    }
    internal static object GetTechControlRecordOption2(object record)
    {
        return ((CyraRia.WinSvc.Model.TechControlDefRecord)record).Option2;
    }
    /// <summary>
    /// DataTable.Clear removes every row but keeps the columns and constraints, so the table can be
    /// refilled with the same schema.
    /// </summary>
    internal static void ClearTable(object table)
    {
        ((System.Data.DataTable)table).Clear();
    }
    /// <summary>
    /// Indexes by DataColumn instead of ordinal. A column that belongs to a different table throws
    /// ArgumentException.
    /// </summary>
    internal static object GetRowValueByColumn(object row, object column)
    {
        return ((System.Data.DataRow)row)[(System.Data.DataColumn)column];
    }
    /// <summary>
    /// Returns the JSON string produced by JavaScriptSerializer.Serialize, typed as object.
    /// </summary>
    internal static object SerializeToJson(object serializer, object value)
    {
        return ((System.Web.Script.Serialization.JavaScriptSerializer)serializer).Serialize(value);
    }
    /// <summary>
    /// Returns the AppDomain the code is running in. GetDomainAssemblies and GetBaseDirectory take
    /// it as their domain argument.
    /// </summary>
    internal static object GetCurrentDomain()
    {
        return System.AppDomain.CurrentDomain;
    }
    internal static object GetDomainAssemblies(object domain)
    {
        return ((System.AppDomain)domain).GetAssemblies();
    }
    internal static object CreateCodeCompiler(object provider)
    {
        return ((System.CodeDom.Compiler.CodeDomProvider)provider).CreateCompiler();
    }
    internal static object GetAssemblyFullName(object assembly)
    {
        return ((System.Reflection.Assembly)assembly).FullName;
    }
    /// <summary>
    /// Returns the parameters' own StringCollection rather than a copy. Adding to it through
    /// AddToStringCollection changes the references used by the next compile.
    /// </summary>
    internal static object GetReferencedAssemblies(object parameters)
    {
        return ((System.CodeDom.Compiler.CompilerParameters)parameters).ReferencedAssemblies;
    }
    /// <summary>
    /// Returns the index of the new entry, so the first add to an empty collection returns 0.
    /// StringCollection accepts duplicates, so adding the same assembly twice yields two entries.
    /// </summary>
    internal static int AddToStringCollection(object collection, object value)
    {
        return ((System.Collections.Specialized.StringCollection)collection).Add((string)value);
    }
    /// <summary>
    /// This setter and the following ones only affect compilation if they run before
    /// CompileFromSource receives the same parameters object.
    /// </summary>
    internal static void SetGenerateExecutable(object parameters, bool value)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).GenerateExecutable = value;
    }
    internal static void SetIncludeDebugInformation(object parameters, bool value)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).IncludeDebugInformation = value;
    }
    /// <summary>
    /// With GenerateInMemory true and GenerateExecutable false, the output is a library assembly
    /// that is loaded into the process.
    /// </summary>
    internal static void SetGenerateInMemory(object parameters, bool value)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).GenerateInMemory = value;
    }
    internal static void SetTreatWarningsAsErrors(object parameters, bool value)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).TreatWarningsAsErrors = value;
    }
    /// <summary>
    /// Sets the warning level on the parameters. When SetTreatWarningsAsErrors is true, a reported
    /// warning fails the compile.
    /// </summary>
    internal static void SetWarningLevel(object parameters, int value)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).WarningLevel = value;
    }
    internal static object GetBaseDirectory(object domain)
    {
        return ((System.AppDomain)domain).BaseDirectory;
    }
    /// <summary>
    /// Replaces the parameters' TempFiles collection with the given one instead of adding to it.
    /// </summary>
    internal static void SetTempFiles(object parameters, object tempFiles)
    {
        ((System.CodeDom.Compiler.CompilerParameters)parameters).TempFiles = (System.CodeDom.Compiler.TempFileCollection)tempFiles;
    }
    /// <summary>
    /// AppendLine returns the same builder, so the result can be chained or discarded.
    /// </summary>
    internal static object AppendLineTo(object builder, object line)
    {
        return ((System.Text.StringBuilder)builder).AppendLine((string)line);
    }
    internal static Type GetColumnDataType(object column)
    {
        return ((System.Data.DataColumn)column).DataType;
    }
    internal static void WriteToConsole(object text)
    {
        Console.WriteLine((string)text);
    }
    /// <summary>
    /// Compiles the source string with the given parameters. Compile errors are reported in the
    /// returned CompilerResults.Errors rather than thrown.
    /// </summary>
    internal static object CompileFromSource(object compiler, object parameters, object source)
    {
        return ((System.CodeDom.Compiler.ICodeCompiler)compiler).CompileAssemblyFromSource((System.CodeDom.Compiler.CompilerParameters)parameters, (string)source);
    }
    internal static object GetCompiledAssembly(object results)
    {
        return ((System.CodeDom.Compiler.CompilerResults)results).CompiledAssembly;
    }
    /// <summary>
    /// CreateInstance uses the type's public parameterless constructor and matches the name
    /// case-sensitively. It returns null when the assembly has no type of that name.
    /// </summary>
    internal static object CreateAssemblyInstance(object assembly, object typeName)
    {
        return ((System.Reflection.Assembly)assembly).CreateInstance((string)typeName);
    }
    internal static void ClearMemory(object lib)
    {
        ((LorvilioLibSrv)lib).HafizaTemizle();
    }
    /// <summary>
    /// Returns the incoming web request from the given WebOperationContext. GetRequestContentType
    /// reads its ContentType header.
    /// </summary>
    internal static object GetIncomingRequest(object context)
    {
        return ((System.ServiceModel.Web.WebOperationContext)context).IncomingRequest;
    }
    internal static object GetRequestContentType(object request)
    {
        return ((System.ServiceModel.Web.IncomingWebRequestContext)request).ContentType;
    }
    /// <summary>
    /// OperationContext.Current is null on a thread that is not running a WCF operation, so
    /// GetRequestContext would then throw NullReferenceException.
    /// </summary>
    internal static object GetCurrentOperationContext()
    {
        return System.ServiceModel.OperationContext.Current;
    }
    internal static object GetRequestContext(object context)
    {
        return ((System.ServiceModel.OperationContext)context).RequestContext;
    }
    /// <summary>
    /// Returns the WCF Message of the request. Its body can be read only once, so only one reader
    /// should consume it.
    /// </summary>
    internal static object GetRequestMessage(object requestContext)
    {
        return ((System.ServiceModel.Channels.RequestContext)requestContext).RequestMessage;
    }
    internal static object GetUtf8Encoding()
    {
        return System.Text.Encoding.UTF8;
    }
    /// <summary>
    /// Encoding.UTF8 replaces invalid byte sequences with U+FFFD instead of throwing, but a null
    /// byte array throws ArgumentNullException.
    /// </summary>
    internal static object DecodeBytes(object encoding, object bytes)
    {
        return ((System.Text.Encoding)encoding).GetString((byte[])bytes);
    }
    internal static object ReadMessageBody(object message)
    {
        return nQZU4Y0Lb(message);
    }
    internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
    {
        return System.Type.GetTypeFromHandle(handle);
    }
    /// <summary>
    /// ReadObject reads from the stream's current position, so the stream must be positioned at the
    /// start of the serialized data.
    /// </summary>
    internal static object ReadSerializedObject(object serializer, object stream)
    {
        return ((System.Runtime.Serialization.XmlObjectSerializer)serializer).ReadObject((System.IO.Stream)stream);
    }
    internal static object GetStiDatabase(object command)
    {
        return ((CyraRia.WinSvc.Model.StiCommandJson)command).Database;
    }
    internal static object GetStiConnectionString(object command)
    {
        return ((CyraRia.WinSvc.Model.StiCommandJson)command).ConnectionString;
    }
    /// <summary>
    /// The connection string is passed separately from the command, cast to string, into
    /// StiMsSqlAdapter.Process.
    /// </summary>
    internal static object ProcessStiCommand(object command, object connectionString)
    {
        return CyraRia.WinSvc.Model.StiMsSqlAdapter.Process((CyraRia.WinSvc.Model.StiCommandJson)command, (string)connectionString);
    }
    /// <summary>
    /// This setter and the next two fill a StiResult in place: the command, a notice text and the
    /// success flag.
    /// </summary>
    internal static void SetStiResultCommand(object result, object command)
    {
        ((CyraRia.WinSvc.Model.StiResult)result).command = (CyraRia.WinSvc.Model.StiCommandJson)command;
    }
    internal static void SetStiResultNotice(object result, object notice)
    {
        ((CyraRia.WinSvc.Model.StiResult)result).Notice = (string)notice;
    }
    internal static void SetStiResultSuccess(object result, bool value)
    {
        ((CyraRia.WinSvc.Model.StiResult)result).Success = value;
    }
    /// <summary>
    /// Replaces every occurrence in place and returns the same builder, so "a-b-c" with "-"
    /// replaced by "+" becomes "a+b+c". An empty oldValue throws ArgumentException and a null one
    /// throws ArgumentNullException.
    /// </summary>
    internal static object ReplaceInBuilder(object builder, object oldValue, object newValue)
    {
        return ((System.Text.StringBuilder)builder).Replace((string)oldValue, (string)newValue);
    }
    #endregion
}
