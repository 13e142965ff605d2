/*
 * Event handlers for the main form. Several of them send stored-procedure calls through
 * DataService, building the SQL text from text boxes, the clipboard or CurrentStatus, and then
 * rebind ResultGrid or report the outcome in a message box. Others only change UI state: filtering
 * ParameterList from ColumnList, recolouring panels, or writing a number derived from the clock
 * into statusLabel. The unauthorized-user editor reads a Base64-encoded JSON list from one
 * procedure, shows it as a checked list in a dialog, and writes the edited list back through
 * another procedure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        void LoadUsers(object o, EventArgs p)
        {
            if(MessageBox.Show("Отменить операцию "+searchTextBox.Text+"?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Single quotes in the search text are doubled so the value stays inside the
                // quoted pDate literal.
                string vSQL = "PReciepHDR_SEL @pUserID = "+CurrentStatus.ToString()+", @pDate = '"+searchTextBox.Text.Replace("'", "''")+"'";
                DataService.RunCommand(vSQL, null);
                // After the command runs, the grid is reloaded for the same user with a NULL date,
                // and GridTable is replaced rather than merged.
                GridTable = DataService.GetDataTable("PReciepHDR_Sel @pUserID = " + CurrentStatus.ToString() + ", @pDate = NULL");
                ResultGrid.DataSource = GridTable;
            }
        }

        void OnNoOpClick(object o, EventArgs p)
        {
        }

        void ProcessComboItems(object o, EventArgs p)
        {
            for (int i = 0; i < FilterBox.Items.Count; i++)
            {
                // Assigning each index in turn raises the combo's selection-change handling once
                // per item and leaves the last item selected; with no items nothing happens.
                FilterBox.SelectedIndex = i;
            }
        }

        void OnNoOpPaint(object o, PaintEventArgs p)
        {
        }

        void PickDetailsColor(object o, EventArgs p)
        {
            ColorDialog MyDialog = new ColorDialog();
            if (MyDialog.ShowDialog() == DialogResult.OK)
            {
                DetailsPanel.BackColor = MyDialog.Color;
                // Tag keeps the chosen colour as an ARGB integer, so it can be stored or compared
                // without the Color struct.
                DetailsPanel.Tag = MyDialog.Color.ToArgb();
                // LoadLogoImage is called with FilterBox as the sender and the original event
                // args.
                LoadLogoImage(FilterBox, p);
            }
        }

        void ToggleSwatchColor(object o, EventArgs p)
        {
            // Any colour other than orange, including the starting one, becomes orange, and orange
            // becomes white, so repeated clicks alternate between the two.
            colorSwatch.BackColor = (colorSwatch.BackColor != System.Drawing.Color.FromArgb(255, 128, 0)) ? System.Drawing.Color.FromArgb(255, 128, 0) : Color.White;
        }

        void FilterParameterList(object o, EventArgs p)
        {
            List<string> items = ColumnList.Items.Cast<string>().ToList();
            // BeginUpdate and EndUpdate suppress redrawing while the list is cleared and refilled.
            ParameterList.BeginUpdate();
            ParameterList.Items.Clear();
            if (string.IsNullOrEmpty(filterTextBox.Text))
            {
                ParameterList.Items.Clear();
                ParameterList.Items.AddRange(ColumnList.Items.Cast<string>().ToList().ToArray());
            }
            else
            {
                foreach (string item in items)
                {
                    // string.Contains is ordinal and case-sensitive, so a filter of "ab" does not
                    // match an item "AB".
                    if (item.Contains(filterTextBox.Text))
                        ParameterList.Items.Add(item);
                }
            }
            ParameterList.EndUpdate();
        }

        void ConfirmAndApply(object o, EventArgs p)
        {
            if (ShowConnectionDialog() == DialogResult.OK)
            {
                Application.Restart();
            }
        }

        void SaveUserChanges(object o, EventArgs p)
        {
            string vSQL = "";
            vSQL = "SET NOCOUNT ON" + Environment.NewLine;
            vSQL = vSQL + "SET XACT_ABORT ON" + Environment.NewLine;
            vSQL = vSQL + "SET DATEFORMAT ymd" + Environment.NewLine;
            // The clipboard text is read before either confirmation. It runs after three session
            // settings: XACT_ABORT makes a runtime error abort the whole batch, and DATEFORMAT ymd
            // fixes how date strings are parsed.
            vSQL = vSQL + Clipboard.GetText();
            if (MessageBox.Show("Сохранить данные?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (MessageBox.Show("Вы уверены?", "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // An empty string from RunCommand counts as success; any other return value shows the
            // error box.
            if (DataService.RunCommand(vSQL, null) == "")
            {
                MessageBox.Show("Данные сохранены", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show("Ошибка сохранения данных", "Сообщение", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        void UpdateStatusClock(object o, EventArgs p)
        {
            double total;
            DateTime dteStart = DateTime.Now;

            string vYear = dteStart.ToString("yyyy");
            dteStart = DateTime.Now;
            string vMonth = dteStart.ToString("MM");
            dteStart = DateTime.Now;
            string vDay = dteStart.ToString("dd");
            dteStart = DateTime.Now;
            // The year, month, day and hour digits are joined into one ten-digit number, which is
            // divided by 8739 and rounded to a whole number for the label. Each part reads
            // DateTime.Now again.
            total = Convert.ToDouble(vYear + vMonth + vDay + dteStart.ToString("HH")) / 8739d;

            statusLabel.Text = Math.Round(total, 0).ToString();
        }

        void EditUnauthorizedUsers(object o, EventArgs p)
        {
            DataTable vUnAutUserList = null;

            ModelUnAutUser vData = new ModelUnAutUser();
            vUnAutUserList = DataService.GetDataTable("PSettings4PrintCheck_UnAutUsers_SEL @pDate = '" + searchTextBox.Text.Replace("'", "''") + "'");

            try
            {
                if (DataService.KayıtVarmi(vUnAutUserList))
                {
                    // Only the first row is used. Its ExID column holds Base64 text that decodes
                    // to the JSON of a ModelUnAutUser.
                    string vdData = vUnAutUserList.Rows[0]["ExID"].ToString();
                    vData = JsonConvert.DeserializeObject<ModelUnAutUser>(Base64Decode(vdData));
                    frmUnAutUsers vUnAutUsers = new frmUnAutUsers();

                    try
                    {
                        vUnAutUsers.SrvLib = DataService;
                        vUnAutUsers.KullaniciYukle();

                        for (int i = 0; i < vUnAutUsers.chkDestUserList.Items.Count; i++)
                        {
                            // A null model, such as one deserialized from the JSON literal null,
                            // leaves every user checked.
                            if (vData == null)
                                vUnAutUsers.chkDestUserList.SetItemChecked(i, true);
                            else
                            {
                                // Item text is split on '=' and the second piece is the user id. A
                                // box is checked only when that id is absent from the unauthorized
                                // list.
                                string[] vItem = vUnAutUsers.chkDestUserList.Items[i].ToString().Split('=');
                                string searc = vItem[1];
                                if (vData.UnAutUserList.Find(s => s.UserId == searc) == null)
                                {
                                    vUnAutUsers.chkDestUserList.SetItemChecked(i, true);
                                    continue;
                                }
                                vUnAutUsers.chkDestUserList.SetItemChecked(i, false);
                            }
                        }

                        if (vUnAutUsers.ShowDialog() == DialogResult.OK)
                        {
                            vData = new ModelUnAutUser();
                            vData.UnAutUserList = new List<UnAutUser>();
                            UnAutUser vUnAutUserListDataList;

                            for (int i = 0; i < vUnAutUsers.chkDestUserList.Items.Count; i++)
                            {
                                vUnAutUserListDataList = new UnAutUser();
                                // Checked users are skipped, so only the unchecked ones form the
                                // new unauthorized list.
                                if (vUnAutUsers.chkDestUserList.GetItemChecked(i))
                                    continue;
                                vUnAutUserListDataList.UserId = vUnAutUsers.chkDestUserList.Items[i].ToString().Split('=')[1];
                                vData.UnAutUserList.Add(vUnAutUserListDataList);
                            }

                            string vData2xx = JsonConvert.SerializeObject(vData, Formatting.None);
                            // The new list is written back as Base64-encoded JSON, together with
                            // the UserID from the same first row that was read.
                            DataService.RunCommand("PUnAutUserListType004_UPD @pExID = '" + Base64Encode(vData2xx) + "', @pUserID = " + vUnAutUserList.Rows[0]["UserID"].ToString(), null);
                        }
                    }
                    finally
                    {
                        if (vUnAutUsers != null)
                        {
                            vUnAutUsers.Dispose();
                        }
                    }
                }
            }
            finally
            {
                // The dialog and the DataTable are both disposed in finally blocks, so they are
                // released even if decoding, deserialization or the update throws.
                if (vUnAutUserList != null)
                {
                    vUnAutUserList.Dispose();
                }
            }
        }

        void OnIdleTick(object o, EventArgs p)
        {
        }
    }
}
