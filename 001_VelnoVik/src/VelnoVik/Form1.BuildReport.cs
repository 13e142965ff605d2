/*
 * Builds and opens a Stimulsoft report for the row picked in a grid. A grid click stores the
 * report name, a notify flag and a Base64-encoded report template in form state. BuildReport then
 * loads that template, collects query results into a DataSet according to the current status, and
 * binds either that DataSet or a direct SQL connection. Depending on which button was pressed, it
 * opens the designer or a preview.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Stimulsoft.Base;
using Stimulsoft.Base.Localization;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads the searchTextBox text and the encodedSql field, both set by OnGridCellClick2, so
        /// a grid row must be picked before this handler runs.
        /// </summary>
        private void BuildReport(object sender, EventArgs e)
        {
            // Leaves before any licensing, template loading or query when the search box text
            // matches the guard value.
            if (searchTextBox.Text == "")
            {
                return;
            }

            string status = GetStatusMessage(CurrentStatus.Key);
            // The key column name depends on the status and is used both to build the first query
            // and to read its first row.
            string keyColumn = "";
            if (status == "")
            {
                keyColumn = "";
            }

            // Sets the licence, the extra font and the localization globally before the report
            // object is built.
            StiLicense.LoadFromFile("");
            StiLicense.Key = "";
            StiFontCollection.AddFontFile("");
            StiLocalization.Load("");

            StiReport report = new StiReport();
            // Decodes the stored template from Base64, compiles it and renders it with no progress
            // window. Without a stored template the report stays blank.
            if (encodedSql != "")
            {
                report.LoadFromString(Base64Decode(encodedSql));
                report.Compile();
                report.Render(false);
            }

            DataSet dataSet = new DataSet();
            DataTable table;

            if (status != "" && status != "" && status != "")
            {
                string keyValue = "";
                string groupValue = "";

                // Each query result is given a table name and added as a copy, because a DataTable
                // can belong to only one DataSet and the table variable is reused.
                table = DataService.GetDataTable(string.Concat(new string[] { "", status, "", keyColumn, "" }));
                table.TableName = "";
                // keyValue and groupValue stay empty unless DataService.KayıtVarmi accepts the
                // first table, so later filters then receive an empty value.
                if (DataService.KayıtVarmi(table))
                {
                    // Only the first row is read. For example, if that row's key column holds 42,
                    // then "42" is appended to the filters of the following queries.
                    keyValue = table.Rows[0][keyColumn].ToString();
                }
                if (status != "" && status != "" && status != "" && DataService.KayıtVarmi(table))
                {
                    groupValue = table.Rows[0][""].ToString();
                }
                dataSet.Tables.Add(table.Copy());

                table = DataService.GetDataTable("");
                table.TableName = "";
                dataSet.Tables.Add(table.Copy());

                table = DataService.GetDataTable(string.Concat(new string[] { "", status, "", keyColumn, "", keyValue }));
                table.TableName = "";
                dataSet.Tables.Add(table.Copy());

                if (status != "" && status != "" && status != "")
                {
                    // These three queries depend only on groupValue, which comes from the first
                    // row of the first query.
                    table = DataService.GetDataTable("" + groupValue);
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());

                    table = DataService.GetDataTable("" + groupValue);
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());

                    table = DataService.GetDataTable("" + groupValue);
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());
                }

                if (status != "" && status != "" && status != "")
                {
                    table = DataService.GetDataTable(string.Concat(new string[] { "", status, "", keyColumn, "", keyValue, "" }));
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());

                    table = DataService.GetDataTable("");
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());

                    table = DataService.GetDataTable("");
                    table.TableName = "";
                    dataSet.Tables.Add(table.Copy());
                }
            }

            if (status == "")
            {
                DataTable extraTable = DataService.GetDataTable("" + status);
                extraTable.TableName = "";
                dataSet.Tables.Add(extraTable.Copy());

                extraTable = DataService.GetDataTable("");
                extraTable.TableName = "";
                dataSet.Tables.Add(extraTable.Copy());

                extraTable = DataService.GetDataTable("");
                extraTable.TableName = "";
                dataSet.Tables.Add(extraTable.Copy());
            }

            if (status == "")
            {
                int recordId = 0;
                DataTable detailTable = DataService.GetDataTable("" + status);
                // Takes the first cell of the first row as the id for the next three queries. This
                // needs at least one row, because an empty result throws here.
                recordId = DataService.FieldToInt(detailTable.Rows[0][0]);
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());

                detailTable = DataService.GetDataTable("" + recordId.ToString());
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());

                detailTable = DataService.GetDataTable("" + recordId.ToString());
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());

                detailTable = DataService.GetDataTable("" + recordId.ToString());
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());

                detailTable = DataService.GetDataTable("");
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());

                detailTable = DataService.GetDataTable("");
                detailTable.TableName = "";
                dataSet.Tables.Add(detailTable.Copy());
            }

            if (status == "")
            {
                // For this status the report queries the database itself through
                // DataService.strcon and gets two integer variables, so the DataSet built above is
                // not registered.
                report.Dictionary.Databases.Clear();
                report.Dictionary.Databases.Add(new StiSqlDatabase("", DataService.strcon));

                StiVariable variable = new StiVariable();
                variable.Name = "";
                variable.Alias = "";
                variable.Value = "";
                variable.Type = typeof(int);
                report.Dictionary.Variables.Add(variable);

                variable = new StiVariable();
                variable.Name = "";
                variable.Alias = "";
                variable.Value = "";
                variable.Type = typeof(int);
                report.Dictionary.Variables.Add(variable);
            }
            else
            {
                // Registers the DataSet and synchronizes the dictionary so its tables show up as
                // report data sources.
                report.RegData("", "", dataSet);
                report.Dictionary.Synchronize();
            }

            report.ReportName = searchTextBox.Text;
            // The sender must be a Button, since any other sender makes the cast null and the Name
            // access throws.
            if ((sender as Button).Name == "")
            {
                report.Design();
                return;
            }
            report.Show();
        }

        private static void EmptyHandler(object sender, object e)
        {
        }

        /// <summary>
        /// Keeps the screen locked while the form state is refilled from the clicked row.
        /// </summary>
        private void OnGridCellClick2(object sender, DataGridViewCellEventArgs e)
        {
            DataService.LockScreen(Handle);
            // Clears the template first, so a header click (RowIndex -1) leaves no template from
            // an earlier row.
            encodedSql = "";
            if (e.RowIndex > -1)
            {
                searchTextBox.Text = GridTable.Rows[e.RowIndex][""].ToString();
                NotifyCheck.Checked = DataService.FieldToBoolean(GridTable.Rows[e.RowIndex][""]);
                encodedSql = GridTable.Rows[e.RowIndex][""].ToString();
            }
            DataService.UnLockScreen();
        }
    }
}
