/*
 * These event handlers and helpers let Form1 save and load report settings through DataService,
 * building each statement from ResourceLoader strings and collecting column values with
 * AddQueryParams before CallInsertTable or CallUpdateTable runs. SaveSelectedRows and LoadReport
 * use shared form state: UserMenuTable, which SaveSelectedRows edits in place, and GridTable,
 * which LoadReport replaces and binds to ResultGrid. GetStatusMessage maps numeric codes to text.
 * The Base64 helpers give back their input unchanged when conversion fails.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections;
using System.Text;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Each checked ParameterList item is handled in turn, and the confirmation message appears
        /// once at the end, even when no item is checked.
        /// </summary>
        private void SaveSelectedRows(object o, EventArgs p)
        {
            string text;
            DataTable dataTable;
            ArrayList arrayList;
            for (int number = 0; number < ParameterList.Items.Count; number++)
            {
                if (!ParameterList.GetItemChecked(number))
                {
                    continue;
                }
                dataTable = UserMenuTable;
                // Takes the part after the first '=', so an item reading "Id = 7" yields "7". An
                // item with no '=' throws here.
                text = ParameterList.GetItemText(ParameterList.Items[number]).Split('=')[1].Trim();
                // Writes the value into every row of the shared UserMenuTable first, so each row
                // inserted below carries it and the table keeps it after the handler returns.
                for (int count = 0; count < dataTable.Rows.Count; count++)
                {
                    dataTable.Rows[count][ResourceLoader.GetString(21158)] = text;
                }
                // Convert.ToInt32 throws on non-numeric text, which stops the whole loop. This
                // command runs before any row for this value is inserted.
                RunSqlCommand(DataService, ResourceLoader.GetString(21232) + Convert.ToInt32(text).ToString(), null);
                arrayList = new ArrayList();
                for (int row = 0; row < dataTable.Rows.Count; row++)
                {
                    // One list is reused for every row, so it must be cleared or earlier columns
                    // would be added again.
                    arrayList.Clear();
                    for (int num = 0; num < dataTable.Columns.Count; num++)
                    {
                        string columnName = dataTable.Columns[num].ColumnName;
                        // Null cells are DBNull, whose ToString gives "", so only columns holding
                        // text reach the insert.
                        if (dataTable.Rows[row][columnName].ToString() != "")
                        {
                            AddQueryParams(DataService, arrayList, columnName, dataTable.Rows[row][columnName]);
                        }
                    }
                    CallInsertTable(DataService, ResourceLoader.GetString(17050), arrayList);
                }
            }
            MessageBox.Show(ResourceLoader.GetString(21688));
        }

        private void CheckAllOptions(object o, EventArgs p)
        {
            for (int i = 0; i < optionList.Items.Count; i++)
            {
                optionList.SetItemChecked(i, true);
            }
        }

        private void SaveFilterSettings(object o, EventArgs p)
        {
            // Runs the command first, then inserts one row holding the three checkboxes, the
            // amount and the category. The note is stored apart through WriteXmlValue.
            ArrayList arrayList = new ArrayList();
            RunSqlCommand(DataService, ResourceLoader.GetString(21726), null);
            AddQueryParams(DataService, arrayList, ResourceLoader.GetString(21782), ShowArchivedCheck.Checked);
            AddQueryParams(DataService, arrayList, ResourceLoader.GetString(21804), ShowDeletedCheck.Checked);
            AddQueryParams(DataService, arrayList, ResourceLoader.GetString(17752), ReadOnlyCheck.Checked);
            AddQueryParams(DataService, arrayList, ResourceLoader.GetString(17654), ConvertFieldToFloat(DataService, AmountTextBox.Text));
            // SelectedIndex is -1 when nothing is selected, and that value is stored as it is.
            AddQueryParams(DataService, arrayList, ResourceLoader.GetString(17690), CategoryComboBox.SelectedIndex);
            CallInsertTable(DataService, ResourceLoader.GetString(17364), arrayList);
            WriteXmlValue(DataService, ResourceLoader.GetString(2002), ResourceLoader.GetString(21830), NoteTextBox.Text);
            MessageBox.Show(ResourceLoader.GetString(21862), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void LoadReport(object o, EventArgs p)
        {
            // Doubles each single quote so the text can sit inside a quoted literal in the lookup
            // and update conditions. The parameter list below gets the raw text.
            string searchText = searchTextBox.Text.Replace("'", "''");
            using (DataTable existing = (DataTable)GetDataTable2(DataService, ResourceLoader.GetString(21910) + GetPairKey(CurrentStatus).ToString() + ResourceLoader.GetString(21996) + searchText + ResourceLoader.GetString(84)))
            {
                ArrayList arrayList = new ArrayList();
                arrayList.Clear();
                AddQueryParams(DataService, arrayList, ResourceLoader.GetString(21174), GetPairKey(CurrentStatus));
                AddQueryParams(DataService, arrayList, ResourceLoader.GetString(22040), NotifyCheck.Checked);
                AddQueryParams(DataService, arrayList, ResourceLoader.GetString(21186), searchTextBox.Text);
                // Updates the record matching the status key and search text if one exists, and
                // inserts it otherwise, so each pair is stored only once.
                if (RecordExists(DataService, existing))
                {
                    CallUpdateTable(DataService, ResourceLoader.GetString(17870), arrayList, ResourceLoader.GetString(22056) + GetPairKey(CurrentStatus).ToString() + ResourceLoader.GetString(21996) + searchText + ResourceLoader.GetString(84));
                }
                else
                {
                    CallInsertTable(DataService, ResourceLoader.GetString(17870), arrayList);
                }
            }
            // Reloads the grid for the current status after the save, so the new or updated record
            // is shown.
            GridTable = (DataTable)GetDataTable2(DataService, ResourceLoader.GetString(20560) + GetPairKey(CurrentStatus).ToString() + ResourceLoader.GetString(22074));
            ResultGrid.DataSource = GridTable;
        }

        /// <summary>
        /// Codes that share a case group get the same message, for example 102 and 220. Any code
        /// not listed returns an empty string.
        /// </summary>
        private string GetStatusMessage(int o)
        {
            string p = "";
            switch (o)
            {
                case 101:
                case 104:
                case 201:
                case 204:
                    p = ResourceLoader.GetString(22138);
                    break;
                case 102:
                case 120:
                case 202:
                case 220:
                    p = ResourceLoader.GetString(22102);
                    break;
                case 103:
                case 203:
                    p = ResourceLoader.GetString(22122);
                    break;
                case 301:
                    p = ResourceLoader.GetString(14514);
                    break;
                case 302:
                case 303:
                    p = ResourceLoader.GetString(22156);
                    break;
                case 304:
                    p = ResourceLoader.GetString(22184);
                    break;
                case 325:
                    p = ResourceLoader.GetString(22214);
                    break;
                case 401:
                    p = ResourceLoader.GetString(7808);
                    break;
                case 403:
                case 406:
                    p = ResourceLoader.GetString(22238);
                    break;
                case 605:
                case 606:
                    p = ResourceLoader.GetString(22262);
                    break;
                case 99998:
                    p = ResourceLoader.GetString(22288);
                    break;
            }
            return p;
        }

        /// <summary>
        /// If encoding fails, the input comes back unencoded, so callers can't tell success from
        /// failure by the return type.
        /// </summary>
        public string Base64Encode(string metin)
        {
            try
            {
                byte[] o = ((Encoding)GetUtf8Encoding()).GetBytes(metin);
                return Convert.ToBase64String(o);
            }
            catch
            {
                return metin;
            }
        }

        /// <summary>
        /// Text that is not valid Base64 makes FromBase64String throw, and the catch then returns
        /// the input unchanged.
        /// </summary>
        public string Base64Decode(string sifreliMetin)
        {
            try
            {
                byte[] bytes = Convert.FromBase64String(sifreliMetin);
                return ((Encoding)GetUtf8Encoding()).GetString(bytes);
            }
            catch
            {
                return sifreliMetin;
            }
        }
    }
}
