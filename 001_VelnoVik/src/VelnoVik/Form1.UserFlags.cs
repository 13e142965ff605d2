/*
 * Static pass-through helpers on Form1: each one casts its object arguments to a concrete
 * WinForms, ADO.NET, Json.NET, Stimulsoft or GlbLibSrv type and makes one member call or property
 * access. They fall into groups: reading and writing permission fields of UserAutModel, moving
 * values between check boxes, lists, combos and grids, building DataTables and query parameter
 * lists for GlbLibSrv, string and Base64 conversion, and setting up Stimulsoft reports,
 * localization and variables. Nothing here holds state; each helper acts only on what the caller
 * passes. A wrong runtime type throws InvalidCastException, and a null target usually passes the
 * cast and then throws NullReferenceException at the member access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
#region Stimulsoft
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
using Stimulsoft.Report.Design;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using System.Text;
using Newtonsoft.Json;
#endregion
#region JSON
using Newtonsoft.Json.Linq;
#endregion
using System.Drawing.Text;
using System.Drawing.Drawing2D;
namespace VelnoVik{
    public partial class Form1 : Form {
        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is outside the list's items; the change
        /// raises the CheckedListBox ItemCheck event.
        /// </summary>
        internal static void SetCheckedListItem(object list, int index, bool value) { ((System.Windows.Forms.CheckedListBox)list).SetItemChecked(index, value); }
        internal static bool GetUserDeleteFlag(object user) { return ((Form1.UserAutModel)user).Delete; }
        internal static bool GetUserEditFlag(object user) { return ((Form1.UserAutModel)user).Edit; }
        internal static object GetUserFolder(object user) { return ((Form1.UserAutModel)user).Folder; }
        internal static object GetUserButtonHtmlColor(object user) { return ((Form1.UserAutModel)user).buttonhtmlcolor; }
        /// <summary>
        /// ColorTranslator.FromHtml takes forms such as "#FF0000" or a known color name; for null
        /// or an empty string it returns Color.Empty rather than throwing.
        /// </summary>
        internal static Color ParseHtmlColor(object html) { return ColorTranslator.FromHtml((string)html); }
        internal static void SetControlBackColor(object control, Color color) { ((System.Windows.Forms.Control)control).BackColor = color; }
        internal static void SetControlTag(object control, object tag) { ((System.Windows.Forms.Control)control).Tag = tag; }
        internal static bool GetUserCrmAllAct(object user) { return ((Form1.UserAutModel)user).CRMAllAct; }
        internal static bool GetUserBuyPriceView(object user) { return ((Form1.UserAutModel)user).BuyPriceView; }
        internal static bool GetUserCanDiscount(object user) { return ((Form1.UserAutModel)user).isCanDiscount; }
        internal static bool GetUserAbleChangePrice(object user) { return ((Form1.UserAutModel)user).isAbleChangePrice; }
        /// <summary>
        /// The conversion rule belongs entirely to GlbLibSrv.FieldToBoolean; this helper only
        /// forwards the field object.
        /// </summary>
        internal static bool ConvertFieldToBool(object lib, object field) { return ((GlbLibSrv)lib).FieldToBoolean(field); }
        internal static void SetCheckBoxChecked(object checkBox, bool value) { ((System.Windows.Forms.CheckBox)checkBox).Checked = value; }
        /// <summary>
        /// Returns -1 when nothing is selected, so a caller passing this straight to
        /// IsListItemChecked must guard that case first.
        /// </summary>
        internal static int GetListSelectedIndex(object list) { return ((System.Windows.Forms.ListControl)list).SelectedIndex; }
        internal static bool IsListItemChecked(object list, int index) { return ((System.Windows.Forms.CheckedListBox)list).GetItemChecked(index); }
        internal static void SetUserAdd(object user, bool value) { ((UserAutModel)user).Add = value; }
        internal static void SetUserDelete(object user, bool value) { ((UserAutModel)user).Delete = value; }
        internal static void SetUserEdit(object user, bool value) { ((UserAutModel)user).Edit = value; }
        internal static object GetControlTag(object control) { return ((System.Windows.Forms.Control)control).Tag; }
        /// <summary>
        /// The cast to string means a non-string tag or color object throws InvalidCastException,
        /// while null is stored as null.
        /// </summary>
        internal static void SetUserButtonHtmlColor(object user, object color) { ((UserAutModel)user).buttonhtmlcolor = (string)color; }
        internal static void SetUserCanDiscount(object user, bool value) { ((UserAutModel)user).isCanDiscount = value; }
        internal static void SetUserAbleChangePrice(object user, bool value) { ((UserAutModel)user).isAbleChangePrice = value; }
        internal static void SetUserCrmAllAct(object user, bool value) { ((UserAutModel)user).CRMAllAct = value; }
        internal static void SetUserBuyPriceView(object user, bool value) { ((UserAutModel)user).BuyPriceView = value; }
        internal static void SetUserFolder(object user, object folder) { ((UserAutModel)user).Folder = (string)folder; }
        /// <summary>
        /// The string indexer looks the column up by name and throws ArgumentException if the table
        /// has no such column.
        /// </summary>
        internal static void SetDataRowValue(object row, object column, object value)
        {
            ((DataRow)row)[(string)column] = value;
        }
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }
        /// <summary>
        /// Formatting.Indented yields multi-line JSON and Formatting.None yields a single line; the
        /// result is returned as object.
        /// </summary>
        internal static object SerializeToJson(object value, Newtonsoft.Json.Formatting formatting)
        {
            return JsonConvert.SerializeObject(value, formatting);
        }
        /// <summary>
        /// Commits pending edits: added and modified rows become Unchanged and rows marked Deleted
        /// are dropped for good, so any change tracking needed later must be read before this call.
        /// </summary>
        internal static void AcceptTableChanges(object table)
        {
            ((DataTable)table).AcceptChanges();
        }
        /// <summary>
        /// DataRowCollection.Add throws ArgumentException if the row already belongs to another
        /// table, so the row must come from the same table's NewRow.
        /// </summary>
        internal static void AddDataRow(object rows, object row)
        {
            ((DataRowCollection)rows).Add((DataRow)row);
        }
        internal static void ClearArrayList(object list)
        {
            ((ArrayList)list).Clear();
        }
        /// <summary>
        /// An index at or past Count throws IndexOutOfRangeException.
        /// </summary>
        internal static object GetDataRowAt(object rows, int index)
        {
            return ((DataRowCollection)rows)[index];
        }
        internal static object GetTableColumns(object table)
        {
            return ((DataTable)table).Columns;
        }
        internal static object GetColumnAt(object columns, int index)
        {
            return ((DataColumnCollection)columns)[index];
        }
        internal static object GetColumnName(object column)
        {
            return ((DataColumn)column).ColumnName;
        }
        /// <summary>
        /// Adds one name/value pair to the ArrayList in the form GlbLibSrv.AddParams expects; the
        /// same list is then handed to CallInsertTable or CallUpdateTable.
        /// </summary>
        internal static void AddQueryParams(object lib, object parameters, object name, object value)
        {
            ((GlbLibSrv)lib).AddParams((ArrayList)parameters, (string)name, value);
        }
        /// <summary>
        /// InternalDataCollectionBase is the shared base of DataRowCollection, DataColumnCollection
        /// and DataTableCollection, so one helper counts rows, columns or tables.
        /// </summary>
        internal static int GetDataCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }
        /// <summary>
        /// tableName and the parameter list go unchanged to GlbLibSrv.InsertTable, and its return
        /// value comes back as an untyped object.
        /// </summary>
        internal static object CallInsertTable(object lib, object tableName, object parameters)
        {
            return ((GlbLibSrv)lib).InsertTable((string)tableName, (ArrayList)parameters);
        }
        /// <summary>
        /// CurrentRow is null when the grid has no current cell, for example when it is empty.
        /// </summary>
        internal static object GetCurrentGridRow(object grid)
        {
            return ((DataGridView)grid).CurrentRow;
        }
        /// <summary>
        /// Unlike DataRow.Delete, RemoveAt detaches the row at once with no Deleted state, so a
        /// later AcceptChanges or update has nothing to record for it.
        /// </summary>
        internal static void RemoveDataRowAt(object rows, int index)
        {
            ((DataRowCollection)rows).RemoveAt(index);
        }
        /// <summary>
        /// Reading Control.Handle creates the native window if it does not exist yet, so calling
        /// this on an unshown control has that side effect.
        /// </summary>
        internal static IntPtr GetControlHandle(object control)
        {
            return ((Control)control).Handle;
        }
        /// <summary>
        /// Only forwards the handle to GlbLibSrv.LockScreen; pairing it with ReleaseScreenLock is
        /// left to the caller.
        /// </summary>
        internal static void LockScreenHandle(object lib, IntPtr mhandle)
        {
            ((GlbLibSrv)lib).LockScreen(mhandle);
        }
        /// <summary>
        /// RowIndex is -1 when the event comes from the column header row, so callers indexing rows
        /// must check for it.
        /// </summary>
        internal static int GetCellEventRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }
        internal static object GetComboItemAt(object items, int index)
        {
            return ((ComboBox.ObjectCollection)items)[index];
        }
        internal static void SetComboSelectedItem(object combo, object item)
        {
            ((ComboBox)combo).SelectedItem = item;
        }
        /// <summary>
        /// The conversion rule belongs to GlbLibSrv.FieldToInt; the helper only casts the library
        /// object.
        /// </summary>
        internal static int ConvertFieldToInt(object lib, object field)
        {
            return ((GlbLibSrv)lib).FieldToInt(field);
        }
        internal static int GetComboItemCount(object items)
        {
            return ((ComboBox.ObjectCollection)items).Count;
        }
        internal static void ReleaseScreenLock(object lib)
        {
            ((GlbLibSrv)lib).UnLockScreen();
        }
        internal static void SetSplitPanel2Collapsed(object split, bool value)
        {
            ((SplitContainer)split).Panel2Collapsed = value;
        }
        /// <summary>
        /// Passes the table to GlbLibSrv.KayıtVarmi and returns its bool unchanged.
        /// </summary>
        internal static bool RecordExists(object lib, object table)
        {
            return ((GlbLibSrv)lib).KayıtVarmi((DataTable)table);
        }
        internal static void SetTabSelectedIndex(object tabControl, int index)
        {
            ((TabControl)tabControl).SelectedIndex = index;
        }
        /// <summary>
        /// Produces a string[]; array covariance lets AddListBoxItems cast that array to object[]
        /// for AddRange without copying.
        /// </summary>
        internal static object ListToArray(object list)
        {
            return ((List<string>)list).ToArray();
        }
        internal static void AddListBoxItems(object items, object values)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)items).AddRange((object[])values);
        }
        internal static object GetListBoxItemAt(object items, int index)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)items)[index];
        }
        /// <summary>
        /// GetItemText applies the list's DisplayMember and formatting, so the text can differ from
        /// the item's ToString.
        /// </summary>
        internal static object GetListItemText(object list, object item)
        {
            return ((System.Windows.Forms.ListControl)list).GetItemText(item);
        }
        internal static object TrimString(object text)
        {
            return ((string)text).Trim();
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for a null string, throws FormatException for non-numeric text
        /// and OverflowException outside the int range; surrounding spaces are accepted.
        /// </summary>
        internal static int ParseInt(object text)
        {
            return Convert.ToInt32((string)text);
        }
        internal static int GetListBoxItemCount(object items)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)items).Count;
        }
        internal static double ConvertFieldToFloat(object lib, object field)
        {
            return ((GlbLibSrv)lib).FieldToFloat(field);
        }
        /// <summary>
        /// All three arguments must be strings or null; they go to GlbLibSrv.XmlDegerYaz in the
        /// same order.
        /// </summary>
        internal static void WriteXmlValue(object lib, object first, object second, object third)
        {
            ((GlbLibSrv)lib).XmlDegerYaz((string)first, (string)second, (string)third);
        }
        /// <summary>
        /// Like CallInsertTable, with an added condition string passed as the third argument to
        /// GlbLibSrv.UpdateTable.
        /// </summary>
        internal static object CallUpdateTable(object lib, object tableName, object parameters, object condition)
        {
            return ((GlbLibSrv)lib).UpdateTable((string)tableName, (ArrayList)parameters, (string)condition);
        }
        internal static object GetUtf8Encoding()
        {
            return Encoding.UTF8;
        }
        /// <summary>
        /// With the UTF-8 encoding from GetUtf8Encoding, "Hi" becomes the bytes 0x48 0x69, and
        /// ToBase64 then turns them into "SGk=".
        /// </summary>
        internal static object EncodeToBytes(object encoding, object text)
        {
            return ((Encoding)encoding).GetBytes((string)text);
        }
        internal static object ToBase64(object bytes)
        {
            return Convert.ToBase64String((byte[])bytes);
        }
        /// <summary>
        /// Reverses ToBase64; text that is not valid Base64, such as a length not a multiple of
        /// four, throws FormatException.
        /// </summary>
        internal static object FromBase64(object text)
        {
            return Convert.FromBase64String((string)text);
        }
        internal static object DecodeBytes(object encoding, object bytes)
        {
            return ((Encoding)encoding).GetString((byte[])bytes);
        }
        /// <summary>
        /// Replaces every occurrence of the character, not only the first.
        /// </summary>
        internal static object ReplaceChar(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }
        /// <summary>
        /// Returns -1 when the character is absent, which passed directly to SubstringRange as a
        /// start would throw.
        /// </summary>
        internal static int FindCharIndex(object text, char value)
        {
            return ((string)text).IndexOf(value);
        }
        /// <summary>
        /// For "ABCDEF" with start 2 and length 3 the result is "CDE"; start plus length past the
        /// end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringRange(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }
        /// <summary>
        /// For "7" with totalWidth 3 and '0' the result is "007"; a string already at least
        /// totalWidth long is returned unchanged.
        /// </summary>
        internal static object PadLeftChar(object text, int totalWidth, char paddingChar)
        {
            return ((string)text).PadLeft(totalWidth, paddingChar);
        }
        /// <summary>
        /// Uses the string equality operator, an ordinal, case-sensitive value comparison in which
        /// two nulls are equal.
        /// </summary>
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }
        /// <summary>
        /// These StiLocalization setters change static, process-wide settings, so they affect every
        /// Stimulsoft report and designer opened afterwards.
        /// </summary>
        internal static void SetLocalization(object value)
        {
            StiLocalization.Localization = (string)value;
        }
        internal static void SetLocalizationDirectory(object value)
        {
            StiLocalization.DirectoryLocalization = (string)value;
        }
        internal static void SetCultureName(object value)
        {
            StiLocalization.CultureName = (string)value;
        }
        internal static void LoadReportLocalization(object path)
        {
            StiConfig.LoadLocalization((string)path);
        }
        /// <summary>
        /// Loads a report definition from a JSON string into the given StiReport; SaveReportToJson
        /// produces the matching string.
        /// </summary>
        internal static void LoadReportFromJson(object report, object json)
        {
            ((StiReport)report).LoadFromJson((string)json);
        }
        internal static void ClearReportStates(object report)
        {
            ((StiReport)report).ClearAllStates();
        }
        internal static void SetReportCacheAllData(object report, bool value)
        {
            ((StiReport)report).CacheAllData = value;
        }
        internal static void SetTableName(object table, object name)
        {
            ((DataTable)table).TableName = (string)name;
        }
        /// <summary>
        /// A DataTable can belong to only one DataSet, and adding one already owned elsewhere
        /// throws ArgumentException; CopyDataTable returns a detached copy with schema and data
        /// that can be added instead.
        /// </summary>
        internal static object GetDataSetTables(object dataSet)
        {
            return ((DataSet)dataSet).Tables;
        }
        internal static object CopyDataTable(object table)
        {
            return ((DataTable)table).Copy();
        }
        internal static void AddDataTable(object tables, object table)
        {
            ((DataTableCollection)tables).Add((DataTable)table);
        }
        internal static object GetDataRowItem(object row, int index)
        {
            return ((DataRow)row)[index];
        }
        /// <summary>
        /// Registers the DataSet with the report under a name and alias; the report dictionary can
        /// then be synchronized to build data sources from it.
        /// </summary>
        internal static void RegisterReportData(object report, object name, object alias, object dataSet)
        {
            ((StiReport)report).RegData((string)name, (string)alias, (DataSet)dataSet);
        }
        internal static object GetReportDictionary(object report)
        {
            return ((StiReport)report).Dictionary;
        }
        internal static void SynchronizeDictionary(object dictionary)
        {
            ((StiDictionary)dictionary).Synchronize();
        }
        internal static object GetDictionaryDatabases(object dictionary)
        {
            return ((StiDictionary)dictionary).Databases;
        }
        /// <summary>
        /// Accepts any collection deriving from CollectionBase and removes all of its items.
        /// </summary>
        internal static void ClearCollectionBase(object collection)
        {
            ((CollectionBase)collection).Clear();
        }
        internal static void AddDatabase(object databases, object database)
        {
            ((StiDatabaseCollection)databases).Add((StiDatabase)database);
        }
        internal static void SetVariableAlias(object variable, object alias)
        {
            ((StiVariable)variable).Alias = (string)alias;
        }
        internal static void SetVariableName(object variable, object name)
        {
            ((StiVariable)variable).Name = (string)name;
        }
        internal static void SetExpressionValue(object expression, object value)
        {
            ((Stimulsoft.Report.Components.StiExpression)expression).Value = (string)value;
        }
        /// <summary>
        /// Same as typeof on the handle's type; it turns a RuntimeTypeHandle back into a Type for
        /// SetVariableType.
        /// </summary>
        internal static Type ResolveTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
        internal static void SetVariableType(object variable, Type type)
        {
            ((StiVariable)variable).Type = type;
        }
        internal static object GetDictionaryVariables(object dictionary)
        {
            return ((StiDictionary)dictionary).Variables;
        }
        internal static void AddVariable(object variables, object variable)
        {
            ((StiVariablesCollection)variables).Add((StiVariable)variable);
        }
        internal static void SetReportName(object report, object name)
        {
            ((StiReport)report).ReportName = (string)name;
        }
        internal static object GetControlName(object control)
        {
            return ((Control)control).Name;
        }
        /// <summary>
        /// Opens the Stimulsoft designer and returns the DialogResult it closes with.
        /// </summary>
        internal static DialogResult ShowReportDesigner(object report)
        {
            return ((StiReport)report).Design();
        }
        internal static void ShowReportPreview(object report)
        {
            ((StiReport)report).Show();
        }
        /// <summary>
        /// Returns the report currently loaded in a StiDesignerControl, which may differ from the
        /// report first given to it.
        /// </summary>
        internal static object GetDesignerReport(object designer)
        {
            return ((StiDesignerControl)designer).Report;
        }
        internal static object SaveReportToJson(object report)
        {
            return ((StiReport)report).SaveToJsonString();
        }
        /// <summary>
        /// Reads a variable by position; GetVariableName, GetVariableAlias and GetVariableType then
        /// copy its fields into a RaportVariables object through the setters below.
        /// </summary>
        internal static object GetVariableAt(object variables, int index)
        {
            return ((StiVariablesCollection)variables)[index];
        }
        internal static object GetVariableName(object variable)
        {
            return ((StiVariable)variable).Name;
        }
        internal static void SetRaportVariableName(object variable, object name)
        {
            ((RaportVariables)variable).Name = (string)name;
        }
        internal static object GetVariableAlias(object variable)
        {
            return ((StiVariable)variable).Alias;
        }
        internal static void SetRaportVariableAlias(object variable, object alias)
        {
            ((RaportVariables)variable).Alias = (string)alias;
        }
        /// <summary>
        /// Returns a Type, while RaportVariables.VarType is a string; GetMemberInfoName bridges the
        /// two.
        /// </summary>
        internal static Type GetVariableType(object variable)
        {
            return ((StiVariable)variable).Type;
        }
        /// <summary>
        /// Type derives from MemberInfo, so for a variable of type int this yields "Int32", the
        /// short name without namespace, which SetRaportVariableType then stores.
        /// </summary>
        internal static object GetMemberInfoName(object member)
        {
            return ((MemberInfo)member).Name;
        }
        internal static void SetRaportVariableType(object variable, object type)
        {
            ((RaportVariables)variable).VarType = (string)type;
        }
    }
}
