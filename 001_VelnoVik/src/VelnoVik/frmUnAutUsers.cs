using System.Data;
using System.Windows.Forms;

namespace VelnoVik
{
    /// <summary>
    /// The picker of Form1's unauthorised users (EditUnauthorizedUsers): KullaniciYukle lists the
    /// program's users as "name=id" items; the caller checks the authorised ones, and OK hands the
    /// list back.
    /// </summary>
    public class frmUnAutUsers : Form
    {
        public GlbLibSrv SrvLib;

        public CheckedListBox chkDestUserList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public frmUnAutUsers()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button accept = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { cancel, accept });
            Controls.AddRange(new Control[] { chkDestUserList, buttons });
            AcceptButton = accept;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 360);
        }

        /// <summary>
        /// Fills the list from the program's users table (the one 002 reads its users from).
        /// </summary>
        public void KullaniciYukle()
        {
            chkDestUserList.Items.Clear();
            DataTable users = SrvLib.GetDataTable("SELECT NAME, ID FROM NEWPORTAL.dbo.USERS ORDER BY NAME");
            if (SrvLib.KayıtVarmi(users))
            {
                foreach (DataRow user in users.Rows)
                {
                    chkDestUserList.Items.Add(user["NAME"] + "=" + user["ID"]);
                }
            }
        }
    }
}
