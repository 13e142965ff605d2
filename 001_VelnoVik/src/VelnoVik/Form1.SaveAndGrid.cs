/*
 * Keeps a per-user menu and permission table in step with the grid and the data service.
 * OnSaveClick turns the checked options into a UserAutModel and stores it as JSON in a row of
 * UserMenuTable. It then runs a command keyed by the selected user id and sends every table row to
 * the stored procedure, one call per row. ExportGridRows and CollectColumnValues send the rows the
 * same way. MarkLoaded sets IsLoaded, which OnFormLoad and OnSaveChanges check before they reload
 * the table from the service.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace VelnoVik {
    public partial class Form1 : System.Windows.Forms.Form {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveClick(object o, EventArgs p) {
            Form1.UserAutModel model;
            string message;
            DataRow row;
            DataRow[] matches;
            string menuName;
            ArrayList parameters;
            int rowIndex;
            int columnIndex;
            // A FilterBox selection is required because its text becomes the VALOR_LIMITE column
            // below.
            if (this.FilterBox.SelectedIndex == -1) {
                MessageBox.Show(ResourceText(21090));
                return;
            }
            model = new Form1.UserAutModel();
            // Items 0 to 2 always map to Add, Delete and Edit, while item 3 feeds a different
            // property depending on the current status key.
            model.Add = this.optionList.GetItemChecked(0);
            model.Delete = this.optionList.GetItemChecked(1);
            model.Edit = this.optionList.GetItemChecked(2);
            // The color string is copied only when the panel carries a Tag, so otherwise the model
            // keeps its default.
            if (this.DetailsPanel.Tag != null) {
                model.buttonhtmlcolor = this.DetailsPanel.Tag.ToString();
            }
            message = "";
            // TryGetValue sets message to null when the key is absent, which is why the next line
            // checks for null.
            this.MessageByCode.TryGetValue(this.CurrentStatus.Key, out message);
            // When the key both matches this text and is 99999 or 301, item 3 is written to two
            // properties.
            if (message != null && message.Contains(ResourceText(20754))) {
                model.isCanDiscount = this.optionList.GetItemChecked(3);
                model.isAbleChangePrice = this.optionList.GetItemChecked(4);
            }
            if (this.CurrentStatus.Key == 99999) {
                model.CRMAllAct = this.optionList.GetItemChecked(3);
            }
            if (this.CurrentStatus.Key == 301) {
                model.BuyPriceView = this.optionList.GetItemChecked(3);
            }
            model.Folder = this.TypeBox.Text;
            // A detached new row is used unless Select finds an existing row for this status key
            // and user id, for example key 301 and user 7.
            row = this.UserMenuTable.NewRow();
            matches = this.UserMenuTable.Select(string.Concat(new string[] {
                ResourceText(20976),
                this.CurrentStatus.Key.ToString(),
                ResourceText(20992),
                Convert.ToInt32(this.PageSelector.SelectedValue).ToString(),
                ResourceText(84) }));
            if (matches.Length != 0) {
                row = matches[0];
            }
            // These columns are overwritten in both cases, so saving again for the same key and
            // user replaces the earlier values.
            row["ID_USUARIO"] = Convert.ToInt32(this.PageSelector.SelectedValue);
            row["ID_EMPRESA"] = this.CurrentStatus.Key;
            row["INICIAL_FILTRO"] = this.EnabledCheck.Checked;
            row[ResourceText(21186)] = this.SearchBox.Text;
            menuName = "";
            // menuName becomes null when the key has no message, which leaves NOME_MENU_P null.
            this.MessageByCode.TryGetValue(this.CurrentStatus.Key, out menuName);
            row["NOME_MENU_P"] = menuName;
            row["VALOR_LIMITE"] = this.FilterBox.Text;
            row["AUTHORIZATIONS"] = JsonConvert.SerializeObject(model, Formatting.None);
            // A new row must be added to the table, while an edited existing row is already in it,
            // and AcceptChanges then marks every row unchanged.
            if (matches.Length == 0) {
                this.UserMenuTable.Rows.Add(row);
            } else {
                this.UserMenuTable.AcceptChanges();
            }
            // The command runs before the rows are sent again, so the whole table is rewritten for
            // the selected user.
            this.DataService.RunCommand(ResourceText(21232) + Convert.ToInt32(this.PageSelector.SelectedValue).ToString(), null);
            parameters = new ArrayList();
            for (rowIndex = 0; rowIndex < this.UserMenuTable.Rows.Count; rowIndex++) {
                parameters.Clear();
                for (columnIndex = 0; columnIndex < this.UserMenuTable.Columns.Count; columnIndex++) {
                    string columnName = this.UserMenuTable.Columns[columnIndex].ColumnName;
                    // The list is cleared for each row, and DBNull or empty values give "" from
                    // ToString, so those columns are left out of that row's parameters.
                    if (this.UserMenuTable.Rows[rowIndex][columnName].ToString() != "") {
                        this.DataService.AddParams(parameters, columnName, this.UserMenuTable.Rows[rowIndex][columnName]);
                    }
                }
                // The stored procedure runs once per row with only that row's non-empty columns.
                this.DataService.InsertTable("sp_webadmin_grava_menu_filhos2", parameters);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ExportGridRows(object o, EventArgs p) {
            ArrayList parameters;
            int rowIndex;
            int columnIndex;
            // The method stops if the table has no rows or the grid has no current row index.
            if (this.UserMenuTable.Rows == null) {
                return;
            }
            if (this.UserMenuTable.Rows.Count <= 0) {
                return;
            }
            if (this.UserGrid.CurrentRow.Index == -1) {
                return;
            }
            // The grid's current row index is used directly as the table row index. The remaining
            // rows are then rewritten just as in OnSaveClick.
            this.UserMenuTable.Rows.RemoveAt(this.UserGrid.CurrentRow.Index);
            this.DataService.RunCommand(ResourceText(21232) + Convert.ToInt32(this.PageSelector.SelectedValue).ToString(), null);
            parameters = new ArrayList();
            for (rowIndex = 0; rowIndex < this.UserMenuTable.Rows.Count; rowIndex++) {
                parameters.Clear();
                for (columnIndex = 0; columnIndex < this.UserMenuTable.Columns.Count; columnIndex++) {
                    string columnName = this.UserMenuTable.Columns[columnIndex].ColumnName;
                    if (this.UserMenuTable.Rows[rowIndex][columnName].ToString() != "") {
                        this.DataService.AddParams(parameters, columnName, this.UserMenuTable.Rows[rowIndex][columnName]);
                    }
                }
                this.DataService.InsertTable("sp_webadmin_grava_menu_filhos2", parameters);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MarkLoaded(object o, EventArgs p) {
            // Until this flag is set, OnFormLoad keeps the existing table and OnSaveChanges does
            // nothing.
            this.IsLoaded = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CollectColumnValues(object o, EventArgs p) {
            ArrayList parameters = new ArrayList();
            int rowIndex;
            int columnIndex;
            // Unlike the save and remove handlers, this method sends the rows without running the
            // preceding command first.
            for (rowIndex = 0; rowIndex < this.UserMenuTable.Rows.Count; rowIndex++) {
                parameters.Clear();
                for (columnIndex = 0; columnIndex < this.UserMenuTable.Columns.Count; columnIndex++) {
                    string columnName = this.UserMenuTable.Columns[columnIndex].ColumnName;
                    if (this.UserMenuTable.Rows[rowIndex][columnName].ToString() != "") {
                        this.DataService.AddParams(parameters, columnName, this.UserMenuTable.Rows[rowIndex][columnName]);
                    }
                }
                this.DataService.InsertTable("sp_webadmin_grava_menu_filhos2", parameters);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFormLoad(object o, EventArgs p) {
            // A reload happens only after MarkLoaded has run; otherwise the grid is rebound to the
            // current table.
            if (this.IsLoaded) {
                this.UserMenuTable = this.DataService.GetDataTable(ResourceText(21308) + Convert.ToInt32(this.PageSelector.SelectedValue).ToString());
            }
            this.UserGrid.DataSource = this.UserMenuTable;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridCellContentClick(object o, DataGridViewCellEventArgs p) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnGridCellClick(object o, DataGridViewCellEventArgs p) {
            int index;
            int code;
            // The screen stays locked during the search and is released at the end of the method.
            this.DataService.LockScreen(this.Handle);
            if (p.RowIndex > -1) {
                // Each item is selected in turn before CurrentStatus.Key is read and compared with
                // the clicked row's ID_EMPRESA. On the first match, HandleRefresh runs and the
                // loop stops. With no match, the last item stays selected.
                for (index = 0; index < this.GroupBox.Items.Count; index++) {
                    this.GroupBox.SelectedItem = this.GroupBox.Items[index];
                    code = this.CurrentStatus.Key;
                    if (this.DataService.FieldToInt(this.UserMenuTable.Rows[p.RowIndex]["ID_EMPRESA"]) == code) {
                        this.GroupBox.SelectedIndex = index;
                        this.HandleRefresh(this.GroupBox, p);
                        break;
                    }
                }
            }
            this.DataService.UnLockScreen();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMainTabChanged(object o, EventArgs p) {
            // The splitter is hidden only when there is exactly one tab.
            this.MainSplitter.Visible = this.MainTabs.TabCount != 1;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSaveChanges(object o, EventArgs p) {
            int userId;
            if (!this.IsLoaded) {
                return;
            }
            userId = Convert.ToInt32(this.PageSelector.SelectedValue);
            // The table is fetched again for the selected user and rebound before the parameter
            // list is rebuilt.
            this.UserMenuTable = this.DataService.GetDataTable(ResourceText(21308) + userId.ToString());
            this.UserGrid.DataSource = this.UserMenuTable;
            userId = Convert.ToInt32(this.PageSelector.SelectedValue);
            using (DataTable parameterTable = this.DataService.GetDataTable(string.Concat(ResourceText(21388), userId.ToString(), ResourceText(21528)))) {
                // ParameterList is cleared and refilled only when KayıtVarmi returns true. Each
                // entry joins two column values with the ResourceText(226) separator.
                if (this.DataService.KayıtVarmi(parameterTable)) {
                    this.ParameterList.Items.Clear();
                    for (int index = 0; index < parameterTable.Rows.Count; index++) {
                        this.ParameterList.Items.Add(string.Concat(
                            parameterTable.Rows[index][ResourceText(21568)].ToString(),
                            ResourceText(226),
                            parameterTable.Rows[index][ResourceText(21588)].ToString()));
                    }
                }
            }
            this.MainTabs.SelectedIndex = 1;
            // ColumnList is not cleared first, so each call appends the current parameter entries
            // again.
            this.ColumnList.Items.AddRange(this.ParameterList.Items.Cast<string>().ToList().ToArray());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnShowStatus(object o, EventArgs p) {
            this.MainTabs.SelectedIndex = 2;
            // The selected user's text is shown with a fixed resource suffix on the third tab.
            this.StatusLabel.Text = this.PageSelector.Text + ResourceText(21604);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectLastTab(object o, EventArgs p) {
            // With, say, 4 tabs this selects index 3, and with no tabs the index becomes -1.
            this.MainTabs.SelectedIndex = this.MainTabs.TabCount - 1;
        }
    }
}
