/*
 * Converts a DataTable to and from one JSON object with four properties: TableName, a Columns
 * array of column settings, a Rows array with one value array per row, and a PrimaryKey array of
 * column names. WriteJson always writes all four properties. ReadJson builds a fresh DataTable in
 * a fixed order: columns first, then rows, then the key. Rows are matched to columns by position,
 * and key names are looked up among columns already added. Rows that are deleted or detached are
 * left out of the output.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Collections.Generic;

namespace Serialization
{
    public class DataTableConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches DataTable and any subclass, but ReadJson always builds a plain DataTable
            // whatever objectType is.
            return typeof(DataTable).IsAssignableFrom(objectType);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Loading the whole object first lets properties be read by name in any order, not in
            // the order they appear in the stream.
            JObject jTable = (JObject)JObject.Load(reader);

            DataTable table = new DataTable();

            if (jTable["TableName"] != null)
                table.TableName = jTable["TableName"].ToString();

            // Without Columns, the table comes back with at most its name; Rows and PrimaryKey are
            // not read, because both depend on the columns.
            if (jTable["Columns"] == null)
                return table;

            // Each element is cast to JObject, so a non-object entry in Columns throws
            // InvalidCastException.
            foreach (JObject jColumn in (IEnumerable<JToken>)jTable["Columns"])
            {
                DataColumn column = new DataColumn();

                // Every column setting is optional; an absent one keeps the DataColumn default.
                if (jColumn.SelectToken("AllowNull") != null)
                    column.AllowDBNull = jColumn.SelectToken("AllowNull").Value<bool>();
                if (jColumn.SelectToken("AutoIncrement") != null)
                    column.AutoIncrement = jColumn.SelectToken("AutoIncrement").Value<bool>();
                if (jColumn.SelectToken("AutoIncrementSeed") != null)
                    column.AutoIncrementSeed = jColumn.SelectToken("AutoIncrementSeed").Value<long>();
                if (jColumn.SelectToken("AutoIncrementStep") != null)
                    column.AutoIncrementStep = jColumn.SelectToken("AutoIncrementStep").Value<long>();
                if (jColumn.SelectToken("Caption") != null)
                    column.Caption = jColumn.SelectToken("Caption").Value<string>();
                if (jColumn.SelectToken("ColumnName") != null)
                    column.ColumnName = jColumn.SelectToken("ColumnName").Value<string>();
                if (jColumn.SelectToken("DataType") != null)
                {
                    // Only Type.Name is written, so for example "Int32" becomes "System.Int32" for
                    // lookup, and "Byte[]" is mapped directly to typeof(byte[]).
                    string columnType = jColumn.SelectToken("DataType").Value<string>();
                    if (columnType == "Byte[]")
                        column.DataType = typeof(byte[]);
                    else
                        column.DataType = Type.GetType("System." + columnType);
                }
                if (jColumn.SelectToken("DateTimeMode") != null)
                    column.DateTimeMode = (DataSetDateTime)Enum.Parse(typeof(DataSetDateTime), jColumn.SelectToken("DateTimeMode").Value<string>());
                // DataType is read before this step so the switch parses against the right type;
                // if DataType is absent the column keeps its default string type. Auto-increment
                // columns are given no default.
                if (!column.AutoIncrement && jColumn.SelectToken("DefaultValue") != null)
                {
                    // The token text is parsed with the current culture, for example an Int32
                    // column with DefaultValue 5 gives "5" and then the int 5. If parsing fails,
                    // the default stays unset; a null token gives empty text, which none of the
                    // numeric, date or Guid parses accept.
                    string defaultValue = jColumn.SelectToken("DefaultValue").ToString();
                    switch (column.DataType.Name)
                    {
                        case "Boolean": { bool parsed; if (bool.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Byte": { byte parsed; if (byte.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Char": { char parsed; if (char.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "DateTime": { DateTime parsed; if (DateTime.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Decimal": { decimal parsed; if (decimal.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Double": { double parsed; if (double.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Guid": { Guid parsed; if (Guid.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Int16": { short parsed; if (short.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Int32": { int parsed; if (int.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Int64": { long parsed; if (long.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "SByte": { sbyte parsed; if (sbyte.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "Single": { float parsed; if (float.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "String": column.DefaultValue = defaultValue; break;
                        case "TimeSpan": { TimeSpan parsed; if (TimeSpan.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "UInt16": { ushort parsed; if (ushort.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "UInt32": { uint parsed; if (uint.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        case "UInt64": { ulong parsed; if (ulong.TryParse(defaultValue, out parsed)) column.DefaultValue = parsed; break; }
                        // Defaults for byte-array columns are dropped.
                        case "Byte[]": break;
                    }
                }
                if (jColumn.SelectToken("MaxLength") != null)
                    column.MaxLength = jColumn.SelectToken("MaxLength").Value<int>();
                if (jColumn.SelectToken("ReadOnly") != null)
                    column.ReadOnly = jColumn.SelectToken("ReadOnly").Value<bool>();
                if (jColumn.SelectToken("Unique") != null)
                    column.Unique = jColumn.SelectToken("Unique").Value<bool>();

                // Columns are added in array order, and that order sets their ordinals; the
                // Ordinal value that was written is never read, so row values line up by this
                // order.
                table.Columns.Add(column);
            }

            if (jTable["Rows"] != null)
            {
                foreach (JToken jRow in (IEnumerable<JToken>)jTable["Rows"])
                {
                    JArray jRowArray = (JArray)jRow;
                    DataRow row = table.NewRow();
                    // JSON token types decide the CLR values here, for example integers come back
                    // as long; converting them to the column type is left to the ItemArray
                    // assignment.
                    object[] values = jRowArray.ToObject<object[]>();
                    // Byte arrays are written as base64 text, so they are decoded back here.
                    for (int i = 0; i < values.Length && i < table.Columns.Count; i++)
                        if (table.Columns[i].DataType == typeof(byte[]) && values[i] is string)
                            values[i] = Convert.FromBase64String((string)values[i]);
                    // A row array shorter than the column count fills only the leading columns.
                    row.ItemArray = values;
                    // Rows added here are in the Added state, not Unchanged.
                    table.Rows.Add(row);
                }
            }

            if (jTable["PrimaryKey"] != null)
            {
                List<DataColumn> PrimaryKeyColumns = new List<DataColumn>();
                foreach (JToken jColumn in (IEnumerable<JToken>) jTable["PrimaryKey"])
                {
                    // The indexer returns null for an unknown name, so a missing key column is
                    // reported with a clear exception rather than failing later.
                    DataColumn column = (DataColumn)table.Columns[((JValue)jColumn).ToString()];
                    if (column == null)
                        throw new ApplicationException("Column does not exist in the table.");
                    PrimaryKeyColumns.Add(column);
                }
                // Setting the key adds a uniqueness constraint that is checked against the rows
                // already loaded, so duplicate key values in Rows make this assignment throw.
                table.PrimaryKey = PrimaryKeyColumns.ToArray();
            }

            return table;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // value must be a DataTable; anything else leaves table null and fails at the first
            // member access.
            DataTable table = value as DataTable;
            writer.WriteStartObject();

            writer.WritePropertyName("TableName");
            writer.WriteValue(table.TableName);
            writer.WritePropertyName("Columns");
            writer.WriteStartArray();
            foreach (DataColumn column in table.Columns)
            {
                writer.WriteStartObject();
                    writer.WritePropertyName("AllowNull");
                    writer.WriteValue(column.AllowDBNull);
                    writer.WritePropertyName("AutoIncrement");
                    writer.WriteValue(column.AutoIncrement);
                    writer.WritePropertyName("AutoIncrementSeed");
                    writer.WriteValue(column.AutoIncrementSeed);
                    writer.WritePropertyName("AutoIncrementStep");
                    writer.WriteValue(column.AutoIncrementStep);
                    writer.WritePropertyName("Caption");
                    writer.WriteValue(column.Caption);
                    writer.WritePropertyName("ColumnName");
                    writer.WriteValue(column.ColumnName);
                    writer.WritePropertyName("DataType");
                    // Only the short type name is written, and ReadJson resolves it under the
                    // System namespace.
                    writer.WriteValue(column.DataType.Name);
                    writer.WritePropertyName("DateTimeMode");
                    writer.WriteValue(column.DateTimeMode.ToString());
                    writer.WritePropertyName("DefaultValue");
                    // A column with no default has DBNull, which the writer emits as JSON null.
                    writer.WriteValue(column.DefaultValue);
                    writer.WritePropertyName("MaxLength");
                    writer.WriteValue(column.MaxLength);
                    writer.WritePropertyName("Ordinal");
                    // Ordinal is for readers only; ReadJson uses the position in the Columns array
                    // instead.
                    writer.WriteValue(column.Ordinal);
                    writer.WritePropertyName("ReadOnly");
                    writer.WriteValue(column.ReadOnly);
                    writer.WritePropertyName("Unique");
                    writer.WriteValue(column.Unique);
                writer.WriteEndObject();
            }
            writer.WriteEndArray();
            writer.WritePropertyName("Rows");
            writer.WriteStartArray();
            foreach(DataRow row in table.Rows)
            {
                // Current values of a deleted row cannot be read, so pending deletions are not
                // carried over and the reader sees only rows that still exist.
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    writer.WriteStartArray();
                    for (int i = 0; i <= table.Columns.Count - 1; i++)
                    {
                        // Values are written in column order. Byte arrays come out as base64 text
                        // and DBNull as null.
                        writer.WriteValue(row[i]);
                    }
                    writer.WriteEndArray();
                }
            }
            writer.WriteEndArray();
            writer.WritePropertyName("PrimaryKey");
            writer.WriteStartArray();
            // A table without a key still gets an empty array, which gives the rebuilt table an
            // empty PrimaryKey.
            if(table.PrimaryKey != null && table.PrimaryKey.Length > 0)
            {
                foreach(DataColumn column in table.PrimaryKey)
                {
                    writer.WriteValue(column.ColumnName);
                }
            }
            writer.WriteEndArray();
            writer.WriteEndObject();
        }
    }
}
