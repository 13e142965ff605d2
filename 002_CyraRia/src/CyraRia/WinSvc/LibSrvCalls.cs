/*
 * Provides static helpers that take every argument as object, cast it to its real type and forward
 * to a LorvilioLibSrv instance or to a DataTable, DataRow, string, ArrayList or Math member. The
 * service arrives as srv on each call, and no helper keeps state. A typical flow goes from
 * GetDataTable or GetDataTableParam to GetRows, GetRowAt and GetRowValue, then to the FieldTo or
 * StrTo converters. A wrong argument type fails at run time with InvalidCastException instead of
 * at compile time.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using CyraRia.WinSvc;

namespace CyraRia.WinSvc
{
    internal partial class LibSrvCalls
    {
        /// <summary>
        /// NoInlining keeps each helper as its own call that the JIT never folds into the caller,
        /// and every member below has the same attribute.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CompanyWhere(object srv)
        {
            return ((LorvilioLibSrv)srv).CompanyWhere();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatArray(object values)
        {
            // string.Concat treats null elements as empty, so {"a", null, "b"} gives "ab", but a
            // null array throws ArgumentNullException.
            return string.Concat((string[])values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTable(object srv, object sql)
        {
            // The SQL text is passed on exactly as given. GetDataTableParam takes an ArrayList
            // instead, the same kind that AddParams fills.
            return ((LorvilioLibSrv)srv).GetDataTable((string)sql);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowAt(object rows, int index)
        {
            // The DataRowCollection indexer throws IndexOutOfRangeException outside 0 to Count-1,
            // so check the index against GetCount on the same rows.
            return ((DataRowCollection)rows)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValue(object row, object columnName)
        {
            // An unknown column name throws ArgumentException here, while ColumnIndexOf returns -1
            // for it and can be used as a test first.
            return ((DataRow)row)[(string)columnName];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int StrToInt(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).StrToInt((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime StrToDateTime(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).StrToDateTime((string)value);
        }

        /// <summary>
        /// Appends to the caller's ArrayList in place. That same list can then go to
        /// GetDataTableParam, RunCommand, InsertTable or UpdateTable, and ClearList empties it for
        /// reuse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddParams(object srv, object paramList, object paramName, object paramValue)
        {
            ((LorvilioLibSrv)srv).AddParams((ArrayList)paramList, (string)paramName, paramValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataTableParam(object srv, object commandText, object paramList)
        {
            return ((LorvilioLibSrv)srv).GetDataTableParam((string)commandText, (ArrayList)paramList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double StrToFloat(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).StrToFloat((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double FieldToFloat(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).FieldToFloat(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumns(object table)
        {
            return ((DataTable)table).Columns;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ColumnIndexOf(object columns, object columnName)
        {
            return ((DataColumnCollection)columns).IndexOf((string)columnName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object left, object right)
        {
            // The string == operator compares ordinally by value, so null equals null and "A"
            // differs from "a".
            return (string)left == (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FieldToInt(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).FieldToInt(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Format(object format, object arg0, object arg1, object arg2)
        {
            // Only three arguments are supplied, so a {3} placeholder throws FormatException, and
            // null arguments print as empty text.
            return string.Format((string)format, arg0, arg1, arg2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool KayitVarmi(object srv, object table)
        {
            return ((LorvilioLibSrv)srv).KayitVarmi((DataTable)table);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetCount(object collection)
        {
            // Casting to InternalDataCollectionBase lets one helper count both the
            // DataRowCollection from GetRows and the DataColumnCollection from GetColumns.
            return ((InternalDataCollectionBase)collection).Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Round(double value, int digits)
        {
            // Math.Round with no mode rounds a midpoint to the even digit, so Round(0.125, 2)
            // gives 0.12 while Round(0.375, 2) gives 0.38.
            return Math.Round(value, digits);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime FieldToDateTime(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).FieldToDateTime(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Concat(object left, object right)
        {
            // A null on either side counts as empty, so Concat(null, "x") gives "x".
            return string.Concat((string)left, (string)right);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object left, object right)
        {
            return (string)left != (string)right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowTable(object row)
        {
            return ((DataRow)row).Table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FieldToBoolean(object srv, object value)
        {
            return ((LorvilioLibSrv)srv).FieldToBoolean(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRowValueAt(object row, int index)
        {
            // This is the positional form of GetRowValue, and an index outside the columns throws
            // IndexOutOfRangeException.
            return ((DataRow)row)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object RunCommand(object srv, object spName, object paramList)
        {
            return ((LorvilioLibSrv)srv).RunCommand((string)spName, (ArrayList)paramList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetDateTime(object srv)
        {
            return ((LorvilioLibSrv)srv).GetDateTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertTable(object srv, object tableName, object paramList)
        {
            return ((LorvilioLibSrv)srv).InsertTable((string)tableName, (ArrayList)paramList);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearList(object list)
        {
            ((ArrayList)list).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring(object text, int startIndex, int length)
        {
            // For "ABCDE", Substring(t, 1, 3) gives "BCD", but Substring(t, 3, 3) runs past the
            // end and throws ArgumentOutOfRangeException, so compare against GetLength first.
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime GetDate(object srv)
        {
            return ((LorvilioLibSrv)srv).GetDate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTableMaxValue(object srv, object tableName, object columnName)
        {
            return ((LorvilioLibSrv)srv).GetTableMaxValue((string)tableName, (string)columnName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Dispose(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UpdateTable(object srv, object tableName, object paramList, object where)
        {
            return ((LorvilioLibSrv)srv).UpdateTable((string)tableName, (ArrayList)paramList, (string)where);
        }
    }
}
