/*
 * Wraps single .NET Framework calls (image drawing and saving, DataTable access, configuration
 * reads and writes, string and number conversion, ADO.NET commands and transactions, stack-frame
 * inspection) in internal static methods that take most reference arguments as object and cast
 * them back to the concrete type before the call. The NoInlining attribute on each method keeps it
 * a real call frame, so the JIT cannot merge it into its caller. The methods keep no state of
 * their own: anything one call produces, such as a Graphics, a configuration object or an
 * enumerator, goes back to the caller, who passes it into the next wrapper. Some methods only work
 * in a set order, such as opening a configuration before saving it, or calling MoveNext before
 * Current. A wrong argument type fails at the cast with InvalidCastException, and a null target
 * usually fails at the member access with NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Configuration;
using System.Collections.Specialized;
using System.Web.Services;
using System.Text;
using System.Net.Mail;
using System.IO;
using Newtonsoft.Json;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ServiceModel;
namespace CyraRia.WinSvc;

public partial class LorvilioLibSrv
{

    #region fonksiyon tanýmlarý




    /// <summary>
    /// Because inlining is off, the caller only gets the constant true by making the call; the JIT
    /// cannot fold it into the caller as a literal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ReturnTrue()
    {
        return true;
    }



    /// <summary>
    /// Counterpart of ReturnTrue, built the same way, so the constant false is only known once the
    /// call returns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool ReturnFalse()
    {
        return false;
    }



    /// <summary>
    /// Returns the GIF ImageFormat boxed as object, so it can be passed straight into
    /// SaveImageToStream as the format argument.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetGifFormat()
    {
        return System.Drawing.Imaging.ImageFormat.Gif;
    }



    /// <summary>
    /// Casts a to Image, e to Stream and f to ImageFormat, then encodes the image into the stream
    /// at the stream's current position. Passing a format from GetGifFormat writes GIF bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveImageToStream(object a, object e, object f)
    {
        ((System.Drawing.Image)a).Save((System.IO.Stream)e, (System.Drawing.Imaging.ImageFormat)f);
    }



    /// <summary>
    /// ToArray copies the whole stream contents into a new array whatever the current Position is,
    /// so after SaveImageToStream the result is the full encoded image without rewinding first.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object MemoryStreamToArray(object a)
    {
        return ((System.IO.MemoryStream)a).ToArray();
    }



    /// <summary>
    /// Resolution is in dots per inch; together with GetVerticalResolution it lets a caller carry
    /// the source DPI over to a new bitmap through SetBitmapResolution.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static float GetHorizontalResolution(object a)
    {
        return ((System.Drawing.Image)a).HorizontalResolution;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static float GetVerticalResolution(object a)
    {
        return ((System.Drawing.Image)a).VerticalResolution;
    }



    /// <summary>
    /// Needs a Bitmap, not just any Image, because SetResolution is defined only on Bitmap; e is
    /// horizontal DPI and f vertical DPI.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetBitmapResolution(object a, float e, float f)
    {
        ((System.Drawing.Bitmap)a).SetResolution(e, f);
    }



    /// <summary>
    /// The Graphics returned here holds native resources and draws into the image passed in, so it
    /// should be released through DisposeObject when drawing is finished.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GraphicsFromImage(object a)
    {
        return System.Drawing.Graphics.FromImage((System.Drawing.Image)a);
    }



    /// <summary>
    /// This setter and the four after it each change one rendering setting on the same Graphics,
    /// and each one only affects drawing calls made after it is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCompositingMode(object a, System.Drawing.Drawing2D.CompositingMode e)
    {
        ((System.Drawing.Graphics)a).CompositingMode = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCompositingQuality(object a, System.Drawing.Drawing2D.CompositingQuality e)
    {
        ((System.Drawing.Graphics)a).CompositingQuality = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetInterpolationMode(object a, System.Drawing.Drawing2D.InterpolationMode e)
    {
        ((System.Drawing.Graphics)a).InterpolationMode = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetSmoothingMode(object a, System.Drawing.Drawing2D.SmoothingMode e)
    {
        ((System.Drawing.Graphics)a).SmoothingMode = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetPixelOffsetMode(object a, System.Drawing.Drawing2D.PixelOffsetMode e)
    {
        ((System.Drawing.Graphics)a).PixelOffsetMode = e;
    }



    /// <summary>
    /// Works on ImageAttributes, not on Graphics. The wrap mode decides which pixels are sampled
    /// past the source edges while an image is scaled, which matters at the borders of a resized
    /// image.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetImageWrapMode(object a, System.Drawing.Drawing2D.WrapMode e)
    {
        ((System.Drawing.Imaging.ImageAttributes)a).SetWrapMode(e);
    }



    /// <summary>
    /// Width and height are in pixels, so they can be used directly as the source rectangle size in
    /// DrawImageWithAttributes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetImageWidth(object a)
    {
        return ((System.Drawing.Image)a).Width;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetImageHeight(object a)
    {
        return ((System.Drawing.Image)a).Height;
    }



    /// <summary>
    /// Draws the source region given by i, j, o, p (x, y, width, height in unit s) scaled into the
    /// destination rectangle f, applying attributes x. For example, a source of 0,0,800,600 drawn
    /// into a 400 by 300 rectangle halves the image on both axes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DrawImageWithAttributes(object a, object e, System.Drawing.Rectangle f, int i, int j, int o, int p, System.Drawing.GraphicsUnit s, object x)
    {
        ((System.Drawing.Graphics)a).DrawImage((System.Drawing.Image)e, f, i, j, o, p, s, (System.Drawing.Imaging.ImageAttributes)x);
    }



    /// <summary>
    /// Takes any IDisposable, such as a Graphics, ImageAttributes, Image or stream; a null argument
    /// fails with NullReferenceException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeObject(object a)
    {
        ((System.IDisposable)a).Dispose();
    }



    /// <summary>
    /// Null elements of the array are treated as empty strings, but a null array throws
    /// ArgumentNullException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatStringArray(object a)
    {
        return String.Concat((string[])a);
    }



    /// <summary>
    /// The DataRowCollection returned here can be passed to GetRowAt for indexed access and to
    /// GetCollectionCount for the row count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableRows(object a)
    {
        return ((System.Data.DataTable)a).Rows;
    }



    /// <summary>
    /// The index is zero-based; one outside 0 to Count-1 throws IndexOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowAt(object a, int e)
    {
        return ((System.Data.DataRowCollection)a)[e];
    }



    /// <summary>
    /// An unknown column name throws ArgumentException, and a database null comes back as
    /// DBNull.Value, not as null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowValueByName(object a, object e)
    {
        return ((System.Data.DataRow)a)[(string)e];
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetTableColumns(object a)
    {
        return ((System.Data.DataTable)a).Columns;
    }



    /// <summary>
    /// Zero-based column index; pair it with GetColumnName to list a table's column names in column
    /// order.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnAt(object a, int e)
    {
        return ((System.Data.DataColumnCollection)a)[e];
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetColumnName(object a)
    {
        return ((System.Data.DataColumn)a).ColumnName;
    }



    /// <summary>
    /// InternalDataCollectionBase is the base of both DataRowCollection and DataColumnCollection,
    /// so this one count works on the results of both GetTableRows and GetTableColumns.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetCollectionCount(object a)
    {
        return ((System.Data.InternalDataCollectionBase)a).Count;
    }



    /// <summary>
    /// The collection returned is cached by ConfigurationManager; values written later through
    /// SaveConfiguration only show up here after RefreshConfigurationSection has run for that
    /// section.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetAppSettings()
    {
        return System.Configuration.ConfigurationManager.AppSettings;
    }



    // Returns the value associated with the given key. If the specified
    // key is not found, returns null.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSettingValue(object a, object e)
    {
        // If the same key appears more than once in the collection, Get returns the values joined
        // with commas.
        return ((System.Collections.Specialized.NameValueCollection)a).Get((string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringEquals(object a, object e)
    {
        // The string == operator compares ordinally and is case-sensitive: "Abc" and "abc" differ,
        // and two nulls compare equal. AreStringsEqual has the same body.
        return (string)a == (string)e;
    }



    // Opens the configuration file for the current application as
    // a Configuration object.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object OpenExeConfigurationFile(System.Configuration.ConfigurationUserLevel a)
    {
        // Opening the configuration is the first step of the write path: then
        // GetConfigurationAppSettings, GetSettingsCollection, AddSetting, SaveConfiguration, and
        // finally RefreshConfigurationSection so that readers see the change.
        return System.Configuration.ConfigurationManager.OpenExeConfiguration(a);
    }



    // Gets the application settings section of the current
    // application configuration.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetConfigurationAppSettings(object a)
    {
        return ((System.Configuration.Configuration)a).AppSettings;
    }



    // Gets the settings key collection.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSettingsCollection(object a)
    {
        // AddSetting changes this collection. Adding a key that already exists appends the new
        // value to the old one after a comma instead of replacing it, so repeated adds of the same
        // key grow the stored value.
        return ((System.Configuration.AppSettingsSection)a).Settings;
    }



    // Adds a key/value pair to the System.Configuration.KeyValueConfigurationCollection.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void AddSetting(object a, object e, object f)
    {
        ((System.Configuration.KeyValueConfigurationCollection)a).Add((string)e, (string)f);
    }



    // Writes the contents of this configuration object to the file
    // from which it was read. 
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SaveConfiguration(object a, System.Configuration.ConfigurationSaveMode e)
    {
        ((System.Configuration.Configuration)a).Save(e);
    }



    // Refreshes the named section so the next time that it is
    // retrieved it will be re-read from disk.
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RefreshConfigurationSection(object a)
    {
        // Without this call, GetAppSettings keeps returning the values that were cached before
        // SaveConfiguration wrote the file.
        System.Configuration.ConfigurationManager.RefreshSection((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static char GetCharAt(object a, int e)
    {
        // Zero-based; an index outside 0 to Length-1 throws IndexOutOfRangeException.
        return ((string)a)[e];
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatTwo(object a, object e)
    {
        // Null operands count as empty strings, so ConcatTwo(null, "x") gives "x".
        return String.Concat((string)a, (string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetStringLength(object a)
    {
        return ((string)a).Length;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetSubstring(object a, int e, int f)
    {
        // e is the start index and f the length, not the end index: GetSubstring("abcdef", 2, 3)
        // gives "cde". If e plus f exceeds the length, it throws ArgumentOutOfRangeException.
        return ((string)a).Substring(e, f);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDefaultEncoding()
    {
        // Encoding.Default depends on the runtime and, on .NET Framework, on the machine's code
        // page, so bytes from GetEncodedBytes can differ between hosts for non-ASCII text.
        return System.Text.Encoding.Default;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEncodedBytes(object a, object e)
    {
        return ((System.Text.Encoding)a).GetBytes((string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ReadReaderLine(object a)
    {
        // Returns the next line without its line terminator, and null once the input is exhausted,
        // so a read loop can stop on null.
        return ((System.IO.TextReader)a).ReadLine();
    }



    /// <summary>
    /// For a StreamReader, Close also closes the underlying stream, so the stream cannot be read
    /// after this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseReader(object a)
    {
        ((System.IO.TextReader)a).Close();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatThree(object a, object e, object f)
    {
        return String.Concat((string)a, (string)e, (string)f);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int IndexOfString(object a, object e)
    {
        // Returns -1 when e is not found and 0 when e is empty. This overload compares using the
        // current culture, not ordinally.
        return ((string)a).IndexOf((string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ReplaceString(object a, object e, object f)
    {
        // Replaces every occurrence, not just the first; an empty e throws ArgumentException, and
        // a null f removes the matches.
        return ((string)a).Replace((string)e, (string)f);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsEndOfStream(object a)
    {
        // Needs a StreamReader, unlike ReadReaderLine and CloseReader, which accept any
        // TextReader; testing this before each ReadReaderLine avoids reading past the end.
        return ((System.IO.StreamReader)a).EndOfStream;
    }



    /// <summary>
    /// Clear sets Count to zero but leaves Capacity unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ClearArrayList(object a)
    {
        ((System.Collections.ArrayList)a).Clear();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringNotEquals(object a, object e)
    {
        // Exact negation of StringEquals: ordinal and case-sensitive, with null differing from any
        // non-null string.
        return (string)a != (string)e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object IntToString(int a)
    {
        // Formats with the current culture, so the negative sign follows culture settings.
        return System.Convert.ToString(a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static char StringToChar(object a)
    {
        // The string must be exactly one character long: "A" gives 'A', while "AB" or "" throws
        // FormatException and null throws ArgumentNullException.
        return System.Convert.ToChar((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object CallGetSifre(object a, object e)
    {
        // Passes both arguments on as strings to GetSifre and returns its result without changing
        // it.
        return GetSifre((string)a, (string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsNullOrWhiteSpaceString(object a)
    {
        // True for null, "" and whitespace-only text such as "  ", whereas IsNullOrEmptyString
        // returns false for "  ".
        return String.IsNullOrWhiteSpace((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object FormatThree(object a, object e, object f, object i)
    {
        // The format string may use only {0}, {1} and {2}: FormatThree("{0}-{1}-{2}", 1, 2, 3)
        // gives "1-2-3", and {3} throws FormatException.
        return String.Format((string)a, e, f, i);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetRowValueAt(object a, int e)
    {
        // Zero-based column ordinal; the column order matches GetColumnAt on the same table.
        return ((System.Data.DataRow)a)[e];
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool IsNullOrEmptyString(object a)
    {
        return String.IsNullOrEmpty((string)a);
    }



    /// <summary>
    /// The value must be convertible to the column's DataType, otherwise the assignment throws; an
    /// unknown column name throws ArgumentException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetRowValue(object a, object e, object f)
    {
        ((System.Data.DataRow)a)[(string)e] = f;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ConcatFour(object a, object e, object f, object i)
    {
        // Same null handling as ConcatTwo: each null part contributes nothing.
        return String.Concat((string)a, (string)e, (string)f, (string)i);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LogInfo(object a)
    {
        // Hands the argument to LorvilioLogger.Info unchanged.
        LorvilioLogger.Info(a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static Guid CreateNewGuid()
    {
        // Each call returns a new random GUID, so two calls never share a value in practice.
        return System.Guid.NewGuid();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AreStringsEqual(object a, object e)
    {
        // Identical to StringEquals: ordinal, case-sensitive, and two nulls are equal.
        return (string)a == (string)e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int ObjectToInt32(object a)
    {
        // A null argument gives 0, while DBNull.Value throws InvalidCastException. Fractional
        // values round to the nearest even number, so 2.5 becomes 2 and 3.5 becomes 4.
        return Convert.ToInt32(a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double ObjectToDouble(object a)
    {
        // A null argument gives 0.0; strings are parsed with the current culture.
        return Convert.ToDouble(a);
    }



    /// <summary>
    /// MarshalByValueComponent is the base of DataTable, DataSet, DataColumn and DataView, so this
    /// accepts those but not arbitrary IDisposable objects.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void DisposeComponent(object a)
    {
        ((System.ComponentModel.MarshalByValueComponent)a).Dispose();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static DateTime GetNow()
    {
        // Local time with Kind set to Local; the DateGreaterOrEqual and DateLessOrEqual
        // comparisons look only at ticks and ignore Kind.
        return DateTime.Now;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetExceptionMessage(object a)
    {
        return ((System.Exception)a).Message;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static DateTime StringToDateTime(object a)
    {
        // Parsed with the current culture, so "03/04/2020" means different days under different
        // cultures; null gives DateTime.MinValue.
        return Convert.ToDateTime((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringContains(object a, object e)
    {
        // Ordinal and case-sensitive; an empty e returns true and a null e throws
        // ArgumentNullException.
        return ((string)a).Contains((string)e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool TimeSpanLess(TimeSpan a, TimeSpan e)
    {
        // Strict comparison by ticks. Used with TimeSpanGreaterOrEqual it gives a half-open
        // window: with a start of 08:00 and an end of 17:00, 17:00 itself falls outside.
        return a < e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool TimeSpanGreaterOrEqual(TimeSpan a, TimeSpan e)
    {
        // Inclusive comparison: TimeSpanGreaterOrEqual(08:00, 08:00) is true.
        return a >= e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool TimeSpanLessOrEqual(TimeSpan a, TimeSpan e)
    {
        // Inclusive upper bound: together with TimeSpanGreaterOrEqual, 08:00 to 17:00 includes
        // both 08:00 and 17:00.
        return a <= e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool DateGreaterOrEqual(DateTime a, DateTime e)
    {
        // Compares ticks only, so a UTC value and a local value with the same clock reading count
        // as equal.
        return a >= e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool DateLessOrEqual(DateTime a, DateTime e)
    {
        return a <= e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object FormatWithArray(object a, object e)
    {
        // e must be an object array; a string array also passes the cast through array covariance.
        // Its elements fill {0}, {1} and so on in order.
        return String.Format((string)a, (object[])e);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ClearConnectionPool(object a)
    {
        // Empties the pool for this connection's connection string; connections from that pool
        // still in use are discarded when closed, not returned to the pool.
        System.Data.SqlClient.SqlConnection.ClearPool((System.Data.SqlClient.SqlConnection)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static System.Data.ConnectionState GetConnectionState(object a)
    {
        // Check this before OpenDbConnection, because opening a connection that is already open
        // throws InvalidOperationException.
        return ((System.Data.Common.DbConnection)a).State;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void OpenDbConnection(object a)
    {
        ((System.Data.Common.DbConnection)a).Open();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetDbConnectionString(object a)
    {
        // After the connection is opened, the returned string can lack the password unless the
        // connection string allows keeping security info.
        return ((System.Data.Common.DbConnection)a).ConnectionString;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static double StringToDouble(object a)
    {
        // Culture-dependent: "1,5" reads as 1.5 in a culture that uses a decimal comma but as 15
        // in one that uses a comma as a group separator. Null gives 0.
        return System.Convert.ToDouble((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static decimal StringToDecimal(object a)
    {
        // Same culture rules as StringToDouble, but with decimal precision, so "0.1" stays exactly
        // 0.1.
        return System.Convert.ToDecimal((string)a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static decimal DoubleToDecimal(double a)
    {
        // Rounds to at most 15 significant digits; NaN, infinities and values beyond the decimal
        // range throw OverflowException.
        return System.Convert.ToDecimal(a);
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetStackFrames(object a)
    {
        // Frames run from the innermost call outward, so index 0 is the method where the
        // StackTrace was captured.
        return ((System.Diagnostics.StackTrace)a).GetFrames();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFrameFileName(object a)
    {
        // File name, line and column are present only when the trace was captured with file
        // information and symbols are available; otherwise the name is null and the numbers are 0.
        return ((System.Diagnostics.StackFrame)a).GetFileName();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetFrameMethod(object a)
    {
        // Returns a MethodBase, which GetMemberName can read because MethodBase derives from
        // MemberInfo.
        return ((System.Diagnostics.StackFrame)a).GetMethod();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetMemberName(object a)
    {
        return ((System.Reflection.MemberInfo)a).Name;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetFrameLineNumber(object a)
    {
        return ((System.Diagnostics.StackFrame)a).GetFileLineNumber();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int GetFrameColumnNumber(object a)
    {
        return ((System.Diagnostics.StackFrame)a).GetFileColumnNumber();
    }



    /// <summary>
    /// Accepts "True" or "false" in any letter case, with surrounding whitespace; null gives false,
    /// and "1" or "yes" throws FormatException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool StringToBoolean(object a)
    {
        return System.Convert.ToBoolean((string)a);
    }



    /// <summary>
    /// Null gives 0; "12.5" throws FormatException and values outside the Int32 range throw
    /// OverflowException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int StringToInt32(object a)
    {
        return System.Convert.ToInt32((string)a);
    }



    /// <summary>
    /// SqlCommandBuilder builds its INSERT, UPDATE and DELETE statements from this select command,
    /// so it has to be set before any GetBuilder call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAdapterSelectCommand(object a, object e)
    {
        ((System.Data.SqlClient.SqlDataAdapter)a).SelectCommand = (System.Data.SqlClient.SqlCommand)e;
    }



    /// <summary>
    /// Gets a <see cref="T:System.Data.SqlClient.SqlCommand"/> object generated by
    /// the dynamic SQL generation logic of the <see
    /// cref="T:System.Data.SqlClient.SqlCommandBuilder"/> object this SqlCommandBuilder
    /// is associated with.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBuilderInsertCommand(object a)
    {
        // The builder needs a select command on its adapter to build this from; without one it
        // throws InvalidOperationException.
        return ((System.Data.SqlClient.SqlCommandBuilder)a).GetInsertCommand();
    }



    /// <summary>
    /// Sets the command the adapter runs for rows in the Added state during an update.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAdapterInsertCommand(object a, object e)
    {
        ((System.Data.SqlClient.SqlDataAdapter)a).InsertCommand = (System.Data.SqlClient.SqlCommand)e;
    }



    /// <summary>
    /// Gets a <see cref="T:System.Data.SqlClient.SqlCommand"/> object generated by
    /// the dynamic SQL generation logic of the <see
    /// cref="T:System.Data.SqlClient.SqlCommandBuilder"/> object this SqlCommandBuilder
    /// is associated with.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBuilderUpdateCommand(object a)
    {
        // Building UPDATE needs the select command to return a primary key or unique column;
        // otherwise the builder throws InvalidOperationException.
        return ((System.Data.SqlClient.SqlCommandBuilder)a).GetUpdateCommand();
    }



    /// <summary>
    /// Sets or gets a System.Data.SqlClient.SqlCommand object used during an update
    /// operation.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAdapterUpdateCommand(object a, object e)
    {
        ((System.Data.SqlClient.SqlDataAdapter)a).UpdateCommand = (System.Data.SqlClient.SqlCommand)e;
    }



    /// <summary>
    /// Gets a <see cref="T:System.Data.SqlClient.SqlCommand"/> object generated by
    /// the dynamic SQL generation logic of the <see
    /// cref="T:System.Data.SqlClient.SqlCommandBuilder"/> object this SqlCommandBuilder
    /// is associated with.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetBuilderDeleteCommand(object a)
    {
        // Like the update command, DELETE can only be built when the select returns a key column.
        return ((System.Data.SqlClient.SqlCommandBuilder)a).GetDeleteCommand();
    }



    /// <summary>
    /// Sets the command the adapter runs for rows in the Deleted state during an update.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetAdapterDeleteCommand(object a, object e)
    {
        ((System.Data.SqlClient.SqlDataAdapter)a).DeleteCommand = (System.Data.SqlClient.SqlCommand)e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int FillDataSet(object a, object e, object f)
    {
        // Fills or creates the table named f in the DataSet and returns the number of rows added.
        // If the connection is closed, Fill opens and closes it around the query.
        return ((System.Data.Common.DbDataAdapter)a).Fill((System.Data.DataSet)e, (string)f);
    }



    /// <summary>
    /// Returns a pooled connection to the pool; closing a connection that is already closed does
    /// nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CloseDbConnection(object a)
    {
        ((System.Data.Common.DbConnection)a).Close();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetArrayListEnumerator(object a)
    {
        // Changing the ArrayList while this enumerator is in use makes the next MoveNext throw
        // InvalidOperationException.
        return ((System.Collections.ArrayList)a).GetEnumerator();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetEnumeratorCurrent(object a)
    {
        // Valid only after EnumeratorMoveNext has returned true; reading Current before the first
        // MoveNext or after it returns false throws InvalidOperationException.
        return ((System.Collections.IEnumerator)a).Current;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetParameterName(object a)
    {
        return ((System.Data.Common.DbParameter)a).ParameterName;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool EnumeratorMoveNext(object a)
    {
        // Returns false once the items are used up; this result is the loop condition for reading
        // Current.
        return ((System.Collections.IEnumerator)a).MoveNext();
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetParameterName(object a, object e)
    {
        ((System.Data.Common.DbParameter)a).ParameterName = (string)e;
    }



    /// <summary>
    /// For a database null, pass DBNull.Value; a value of the wrong type fails only when the
    /// command runs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetParameterValue(object a, object e)
    {
        ((System.Data.Common.DbParameter)a).Value = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static int AddToArrayList(object a, object e)
    {
        // Returns the zero-based index where the item was placed, which equals the previous Count.
        return ((System.Collections.ArrayList)a).Add(e);
    }



    /// <summary>
    /// For variable-length types, this limits how many characters or bytes of the value are sent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetParameterSize(object a, int e)
    {
        ((System.Data.Common.DbParameter)a).Size = e;
    }



    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object BeginSqlTransaction(object a)
    {
        // The connection must already be open, and SqlCommands run on it while the transaction is
        // active need their Transaction set, otherwise they throw InvalidOperationException.
        return ((System.Data.SqlClient.SqlConnection)a).BeginTransaction();
    }



    /// <summary>
    /// Once committed, the transaction cannot be used again, and a later RollbackDbTransaction on
    /// it throws InvalidOperationException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CommitDbTransaction(object a)
    {
        ((System.Data.Common.DbTransaction)a).Commit();
    }



    /// <summary>
    /// Undoes the work done under the transaction; like Commit, it leaves the transaction object
    /// finished.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void RollbackDbTransaction(object a)
    {
        ((System.Data.Common.DbTransaction)a).Rollback();
    }



    /// <summary>
    /// The timeout is in seconds; 0 means wait with no limit, and a negative value throws
    /// ArgumentException.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCommandTimeout(object a, int e)
    {
        ((System.Data.Common.DbCommand)a).CommandTimeout = e;
    }



    /// <summary>
    /// With StoredProcedure, the command text is read as a procedure name; with Text, it is read as
    /// a SQL statement.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCommandType(object a, CommandType e)
    {
        ((System.Data.Common.DbCommand)a).CommandType = e;
    }



    /// <summary>
    /// The command runs on this SqlConnection, which has to be open, or opened by the adapter,
    /// before execution.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void SetCommandConnection(object a, object e)
    {
        ((System.Data.SqlClient.SqlCommand)a).Connection = (System.Data.SqlClient.SqlConnection)e;
    }

    #endregion
}
