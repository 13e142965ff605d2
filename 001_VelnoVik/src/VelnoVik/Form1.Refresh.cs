/*
 * Fills a selection list and a code-to-text lookup with the same numeric message codes. When the
 * selection changes, it rebuilds a checkable option list and fills it and other controls from the
 * matching row of a user menu table. LoadMessageTypes has to run first, because HandleRefresh
 * reads the selected MessageRecord and looks up its key in MessageByCode. On tab index 1 the
 * handler also reloads ResultGrid from DataService with a query built around the key. Per-code
 * permissions come from a JSON column deserialized into UserAutModel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Both collections get the same 25 codes, in different orders, so the display order of
		/// GroupBox does not depend on the order of the lookup.
		/// </summary>
		private void LoadMessageTypes()
		{
			GroupBox.Items.Add(new MessageRecord(301, GetString(18794)));
			GroupBox.Items.Add(new MessageRecord(401, GetString(18818)));
			GroupBox.Items.Add(new MessageRecord(302, GetString(18842)));
			GroupBox.Items.Add(new MessageRecord(303, GetString(18876)));
			GroupBox.Items.Add(new MessageRecord(304, GetString(18910)));
			GroupBox.Items.Add(new MessageRecord(325, GetString(18950)));
			GroupBox.Items.Add(new MessageRecord(101, GetString(18994)));
			GroupBox.Items.Add(new MessageRecord(102, GetString(19026)));
			GroupBox.Items.Add(new MessageRecord(103, GetString(19062)));
			GroupBox.Items.Add(new MessageRecord(104, GetString(19094)));
			GroupBox.Items.Add(new MessageRecord(120, GetString(19118)));
			GroupBox.Items.Add(new MessageRecord(111, GetString(19164)));
			GroupBox.Items.Add(new MessageRecord(201, GetString(19194)));
			GroupBox.Items.Add(new MessageRecord(202, GetString(19234)));
			GroupBox.Items.Add(new MessageRecord(203, GetString(19274)));
			GroupBox.Items.Add(new MessageRecord(204, GetString(19312)));
			GroupBox.Items.Add(new MessageRecord(220, GetString(19344)));
			GroupBox.Items.Add(new MessageRecord(328, GetString(19398)));
			GroupBox.Items.Add(new MessageRecord(99999, GetString(19422)));
			GroupBox.Items.Add(new MessageRecord(99998, GetString(19432)));
			GroupBox.Items.Add(new MessageRecord(406, GetString(19452)));
			GroupBox.Items.Add(new MessageRecord(605, GetString(19484)));
			GroupBox.Items.Add(new MessageRecord(403, GetString(19520)));
			GroupBox.Items.Add(new MessageRecord(606, GetString(19546)));
			GroupBox.Items.Add(new MessageRecord(8092, GetString(19576)));

			MessageByCode.Add(301, GetString(19596));
			MessageByCode.Add(302, GetString(19620));
			MessageByCode.Add(303, GetString(19660));
			MessageByCode.Add(304, GetString(19700));
			MessageByCode.Add(325, GetString(19740));
			MessageByCode.Add(328, GetString(19774));
			MessageByCode.Add(101, GetString(19806));
			MessageByCode.Add(102, GetString(19846));
			MessageByCode.Add(103, GetString(19886));
			MessageByCode.Add(104, GetString(19926));
			MessageByCode.Add(120, GetString(19966));
			MessageByCode.Add(111, GetString(20006));
			MessageByCode.Add(201, GetString(20046));
			MessageByCode.Add(202, GetString(20086));
			MessageByCode.Add(203, GetString(20126));
			MessageByCode.Add(204, GetString(20166));
			MessageByCode.Add(220, GetString(20206));
			MessageByCode.Add(401, GetString(20246));
			MessageByCode.Add(406, GetString(20274));
			MessageByCode.Add(605, GetString(20312));
			MessageByCode.Add(403, GetString(20350));
			MessageByCode.Add(606, GetString(20382));
			MessageByCode.Add(99999, GetString(20414));
			MessageByCode.Add(99998, GetString(20426));
			MessageByCode.Add(8092, GetString(20454));
		}

		private void HandleRefresh(object o, EventArgs p)
		{
			string text = null;
			DataRow[] rows = null;
			int rowIndex = 0;
			try
			{
				CurrentStatus = GroupBox.SelectedItem as MessageRecord;
				SearchBox.Text = CurrentStatus.Value;
				if (tabExtender.SelectedIndex == 1)
				{
					// On tab 1, codes 99999 and 8092 show a message and put the selection back on
					// the first item (code 301), returning before the grid is reloaded.
					if (CurrentStatus.Key == 99999 || CurrentStatus.Key == 8092)
					{
						MessageBox.Show(CurrentStatus.Value + GetString(20476), GetString(20546), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						GroupBox.SelectedIndex = 0;
						return;
					}
					ResultGrid.AutoGenerateColumns = false;
					// The selected key is joined between two fixed strings to form the query, and
					// the grid shows the returned table.
					GridTable = DataService.GetDataTable(GetString(20560) + CurrentStatus.Key.ToString() + GetString(20642));
					ResultGrid.DataSource = GridTable;
					searchTextBox.Text = "";
					searchTextBox.Enabled = true;
					// For code 401 the search box gets fixed text and is locked, while every other
					// code leaves it empty and editable.
					if (CurrentStatus.Key == 401)
					{
						searchTextBox.Text = GetString(20672);
						searchTextBox.Enabled = false;
					}
				}

				text = "";
				// The looked-up description decides below whether option positions 3 and 4 are
				// created and filled.
				MessageByCode.TryGetValue(CurrentStatus.Key, out text);

				// Positions 0 to 2 always exist and map to Add, Delete and Edit. Position 3 is
				// added for code 99999, for code 301, or when the description contains the fixed
				// marker, which also adds position 4.
				optionList.Items.Clear();
				optionList.Items.Add(GetString(20714));
				optionList.Items.Add(GetString(20726));
				optionList.Items.Add(GetString(20736));
				if (text.Contains(GetString(20754)))
				{
					optionList.Items.Add(GetString(20784));
					optionList.Items.Add(GetString(20824));
				}
				if (CurrentStatus.Key == 99999)
				{
					optionList.Items.Add(GetString(20870));
				}
				if (CurrentStatus.Key == 301)
				{
					optionList.Items.Add(GetString(20926));
				}

				UserMenuTable.AcceptChanges();
				// The filter is built from the key and the page selector's value. For key 301 and
				// page 5 the result is fixed text, then "301", then fixed text, then "5", then
				// closing text.
				rows = UserMenuTable.Select(string.Concat(new string[5]
				{
					GetString(20976),
					CurrentStatus.Key.ToString(),
					GetString(20992),
					Convert.ToInt32(PageSelector.SelectedValue).ToString(),
					GetString(84)
				}));
				// With no matching row, the rebuilt options stay unchecked and the remaining
				// fields keep their previous contents.
				if (rows.Length == 0)
				{
					return;
				}

				// The table's row index is reused as the grid row index, so UserGrid rows must
				// stay in the same order as UserMenuTable rows.
				rowIndex = UserMenuTable.Rows.IndexOf(rows[0]);
				UserGrid.Rows[rowIndex].Selected = true;
				UserGrid.FirstDisplayedScrollingRowIndex = UserGrid.SelectedRows[0].Index;

				currentUser = JsonConvert.DeserializeObject<UserAutModel>(rows[0][GetString(21026)].ToString());
				optionList.SetItemChecked(0, currentUser.Add);
				optionList.SetItemChecked(1, currentUser.Delete);
				optionList.SetItemChecked(2, currentUser.Edit);
				TypeBox.Text = currentUser.Folder;

				// A null or empty colour falls back to a fixed default. Tag keeps the HTML string
				// that was applied, so it always mirrors BackColor.
				if (currentUser.buttonhtmlcolor == null || currentUser.buttonhtmlcolor == "")
				{
					DetailsPanel.BackColor = ColorTranslator.FromHtml(GetString(21036));
					DetailsPanel.Tag = GetString(21036);
				}
				else
				{
					DetailsPanel.BackColor = ColorTranslator.FromHtml(currentUser.buttonhtmlcolor);
					DetailsPanel.Tag = currentUser.buttonhtmlcolor;
				}

				// Position 3 holds a different permission depending on which case created it
				// above.
				if (CurrentStatus.Key == 99999)
				{
					optionList.SetItemChecked(3, currentUser.CRMAllAct);
				}
				if (CurrentStatus.Key == 301)
				{
					optionList.SetItemChecked(3, currentUser.BuyPriceView);
				}
				if (text.Contains(GetString(20754)))
				{
					optionList.SetItemChecked(3, currentUser.isCanDiscount);
					optionList.SetItemChecked(4, currentUser.isAbleChangePrice);
				}

				// The filter text and the enabled flag come from two separate columns of the same
				// matched row.
				FilterBox.Text = rows[0][GetString(21058)].ToString();
				EnabledCheck.Checked = DataService.FieldToBoolean(rows[0][GetString(21070)]);
			}
			catch
			{
			}
		}
    }
}
