using System.Data;
using System.Windows.Forms;
using Stimulsoft.Report.Design;

namespace VelnoVik
{
    // Form1's members that its handlers and InitializeComponent use and no other file declares.
    public partial class Form1
    {
        private TabPage optionsPage;
        private Button importButton;

        // The permission rows of the user chosen in PageSelector, shown in UserGrid and
        // written back row by row.
        DataTable UserMenuTable;

        /// <summary>
        /// The designer's Save (StiDesigner.SavingReport): the designed report becomes the form's
        /// current report, Base64 as the report list's column holds it, so the next design or
        /// preview (BuildReport) opens it.
        /// </summary>
        private void OnSavingReport(object sender, StiSavingObjectEventArgs e)
        {
            encodedSql = Base64Encode(((StiDesignerControl)sender).Report.SaveToJsonString());
        }
    }
}
