/*
 * Stores string settings as key and value rows in a DataSet XML file in the application's startup
 * folder, encrypting each value with a key taken from the string table. WriteSetting encrypts and
 * then updates or appends a row and writes the file. ReadSetting finds the row and decrypts its
 * value, falling back to the raw text.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;

namespace DataStorage
{
    partial class XmlSettingsStore
    {
        string encryptionKey;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadSetting(string fileName, string key)
        {
            // Stays empty unless exactly one row matches, so a missing key or a duplicated key is
            // read as empty text.
            string value = string.Empty;
            DataSet dataSet = new DataSet();
            string path = GetStartupPath() + LookupString(16) + fileName;
            if (File.Exists(path))
            {
                dataSet.ReadXml(path);
            }
            else
            {
                // With no file, a one-table schema is built in memory so the Select below still
                // works; nothing is written to disk here.
                dataSet.Tables.Add(LookupString(22));
                dataSet.Tables[0].Columns.Add(LookupString(42), typeof(string));
                dataSet.Tables[0].Columns.Add(LookupString(52), typeof(string));
            }
            // The key is inserted between two looked-up strings to form the filter expression.
            DataRow[] rows = dataSet.Tables[LookupString(22)].Select(LookupString(66) + key + LookupString(84));
            if (rows.Length == 1)
            {
                value = rows[0][LookupString(52)].ToString();
            }
            try
            {
                return (string)StringCrypEnCryp.Decrypt(value, encryptionKey);
            }
            catch (Exception)
            {
                // If decryption throws, the stored text is returned unchanged.
                return value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteSetting(string fileName, string key, string value)
        {
            // The value is encrypted before the file is read, so the file only receives encrypted
            // text.
            value = (string)StringCrypEnCryp.Encrypt(value, encryptionKey);
            DataSet dataSet = new DataSet();
            string path = GetStartupPath() + LookupString(16) + fileName;
            if (File.Exists(path))
            {
                dataSet.ReadXml(path);
            }
            else
            {
                dataSet.Tables.Add(LookupString(22));
                dataSet.Tables[0].Columns.Add(LookupString(42), typeof(string));
                dataSet.Tables[0].Columns.Add(LookupString(52), typeof(string));
            }
            DataRow[] rows = dataSet.Tables[0].Select(LookupString(66) + key + LookupString(84));
            // A single match is overwritten in place; zero matches, or more than one, append a new
            // row.
            if (rows.Length == 1)
            {
                rows[0][LookupString(52)] = value;
            }
            else
            {
                DataRow row = dataSet.Tables[LookupString(22)].NewRow();
                row[LookupString(42)] = key;
                row[LookupString(52)] = value;
                dataSet.Tables[LookupString(22)].Rows.Add(row);
            }
            // Rewrites the whole file, which also creates it on the first write.
            dataSet.WriteXml(path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public XmlSettingsStore()
        {
            Initialize();
            // The key is assigned before StartupHook receives this instance.
            encryptionKey = LookupString(90);
            StartupHook(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LookupString(int index)
        {
            return VelnoVik.ResourceLoader.GetString(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            App.Startup.Bootstrapper.Initialize();
        }
    }
}
