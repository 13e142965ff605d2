/*
 * Handles three actions of the main form and its cleanup. An export builds one string from the
 * strings that SqlHelper_.GenerateInsert returns for [Update] and [Conexao], and writes it to a
 * time-stamped .sql file in the startup folder. An import runs the whole text of a chosen file
 * through DataService.RunCommand. On each tab change, the controls are filled or moved according
 * to tabExtender.IndexByTab.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Util;

namespace VelnoVik
{
    public partial class Form1 {
        /// <summary>
        /// The strings are joined with nothing added between them. Each DataTable gets its
        /// TableName before GenerateInsert receives it, and it is disposed when its using block
        /// ends.
        /// </summary>
        private void ExportInsertScripts(object o, EventArgs p) {
            string query = "";
            DateTime date = DateTime.Now;

            // The file name is the current date and time as yyyy-MM-dd HH.mm.ss (no '/' or ':') plus
            // ".sql"; each Replace only removes its exact text when that text appears.
            string fileName = date.ToString("yyyy-MM-dd HH.mm.ss").Replace("01/10/2014 00:00:00", "").Replace("1/10/2014 00:00:00", "") + ".sql";

            DataTable dtUp = DataService.GetDataTable("SELECT * FROM [Update]");

            using (dtUp) {
                dtUp.TableName = "Update";
                List<string> ListaUp = SqlHelper_.GenerateInsert(dtUp);
                for (int i = 0; i < ListaUp.Count; i++) {
                    query += ListaUp[i];
                }
                // The header is added in front only after the loop ends, so it sits above the
                // first block alone. Later blocks are appended after it without a header of their
                // own.
                query = $"{Environment.NewLine}-- Update{Environment.NewLine}{query}";
            }

            DataTable dtIl = DataService.GetDataTable("SELECT * FROM [Update]");

            using (dtIl) {
                dtIl.TableName = "Update";
                List<string> ListaII = SqlHelper_.GenerateInsert(dtIl);
                for (int i = 0; i < ListaII.Count; i++) {
                    query = $"{query}{ListaII[i]}";
                }
            }

            DataTable dtInsert = DataService.GetDataTable("SELECT * FROM [Conexao]");

            using (dtInsert) {
                dtInsert.TableName = "Conexao";
                List<string> ListaI = SqlHelper_.GenerateInsert(dtInsert);
                for (int i = 0; i < ListaI.Count; i++) {
                    query = $"{query}{ListaI[i]}";
                }
            }

            // WriteAllText overwrites any file with the same name, so two exports within the same
            // second leave only the second one.
            File.WriteAllText(Application.StartupPath + "\\" + fileName, query);
            MessageBox.Show("Arquivo gerado em: " + Application.StartupPath + "\\" + fileName);
        }

        /// <summary>
        /// Cancelling the dialog does nothing. Any exception from reading the file or running it is
        /// caught and shown with its full text.
        /// </summary>
        void BrowseAndImportFile(object o, EventArgs p) {
            try {
                using (OpenFileDialog dlg = new OpenFileDialog()) {
                    if (dlg.ShowDialog() == DialogResult.OK) {
                        if (File.Exists(dlg.FileName)) {
                            string script = File.ReadAllText(dlg.FileName);
                            // The whole file goes to RunCommand as a single string, with null as
                            // its second argument.
                            DataService.RunCommand(script, null);
                        } else {
                            MessageBox.Show("O Arquivo não existe ou não foi possível identificar as informações");
                        }
                    }
                }
            } catch (Exception e) {
                MessageBox.Show($"ERRO: {e}");
            }
        }

        void UpdateTabControls(object o, EventArgs p) {
            // The box is checked only while tab 1 is shown and unchecked on every other tab.
            NotifyCheck.Checked = (tabExtender.IndexByTab == 1);

            if (tabExtender.IndexByTab == 2) { //ABA DE GERENCIAR
                NoteTextBox.Text = DataService.XmlDegerAl("Update", "DataUltimaInsercao");

                DataTable v = DataService.GetDataTable("SELECT * FROM [Conexao]");
                try {
                    // Only the first row is read. The finally block disposes the table even if a
                    // conversion throws, or if PORTA gives an index outside the combo box's items,
                    // which makes SelectedIndex throw.
                    if (DataService.KayıtVarmi(v)) {
                        ShowArchivedCheck.Checked = DataService.FieldToBoolean(v.Rows[0]["TABELAICOES"]);
                        ShowDeletedCheck.Checked = DataService.FieldToBoolean(v.Rows[0]["USADACREATE"]);
                        ReadOnlyCheck.Checked = DataService.FieldToBoolean(v.Rows[0]["INTEGRADO"]);
                        AmountTextBox.Text = (DataService.FieldToFloat(v.Rows[0]["SERVER"])).ToString();

                        CategoryComboBox.SelectedIndex = DataService.FieldToInt(v.Rows[0]["PORTA"]);
                    } else {
                        CategoryComboBox.SelectedIndex = 0;
                    }
                } finally {
                    v?.Dispose();
                }
            }

            if (tabExtender.IndexByTab == 1) { //ABA de ATUALIZAR
                // GroupBox is moved between layouts when the tab changes, and its selection is
                // reset to the first item each time.
                SetControlParent(GroupBox, detailLayoutPanel);
                GroupBox.SelectedIndex = 0;
            }

            if (tabExtender.IndexByTab == 0) { //ABA de conexoes
                SetControlParent(GroupBox, gridLayout);
                GroupBox.SelectedIndex = 0;
            }
        }

        protected override void Dispose(bool disposing) {
            // The designer components are released only on an explicit Dispose. The base call runs
            // in both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
