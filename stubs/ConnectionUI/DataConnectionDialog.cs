// Stand-in for Microsoft.Data.ConnectionUI (DataConnectionDialog, DataSource), which NuGet does not
// serve. Written from 001's callers (Form1.ShowConnectionDialog and its helpers): a plain WinForms
// dialog that edits a SQL Server connection string (server, database, user, password) and hands it
// back in ConnectionString. Only the SQL Server data source exists; the captions the form sets for
// the data-source steps and the extra buttons are kept but have no step or button to show on.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public class DataSource
    {
        public static readonly DataSource SqlDataSource = new DataSource();
    }

    public class DataConnectionDialog : Form
    {
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 40 };
        readonly TextBox server = new TextBox(), database = new TextBox(), user = new TextBox();
        readonly TextBox password = new TextBox { UseSystemPasswordChar = true };
        readonly Button accept = new Button { Text = "OK", DialogResult = DialogResult.OK };
        readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        string connectionString = "";

        public List<DataSource> DataSources { get; } = new List<DataSource>();
        public string ChooseDataSourceTitle { get; set; }
        public string ChooseDataSourceHeaderLabel { get; set; }
        public string ChooseDataSourceAcceptText { get; set; }
        public string ChangeDataSourceTitle { get; set; }
        public string TestConnectionButton { get; set; }
        public string ChangeDataSourceButton { get; set; }
        public string AdvancedButton { get; set; }
        public string Title { get => Text; set => Text = value; }
        public string HeaderLabel { get => header.Text; set => header.Text = value; }
        public string AcceptButtonText { get => accept.Text; set => accept.Text = value; }
        public string CancelButtonText { get => cancel.Text; set => cancel.Text = value; }

        public DataConnectionDialog()
        {
            TableLayoutPanel grid = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            AddRow(grid, "Server", server);
            AddRow(grid, "Database", database);
            AddRow(grid, "User", user);
            AddRow(grid, "Password", password);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { cancel, accept });
            Controls.AddRange(new Control[] { grid, buttons, header });
            AcceptButton = accept;
            CancelButton = cancel;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 200);
        }

        static void AddRow(TableLayoutPanel grid, string caption, TextBox box)
        {
            box.Width = 220;
            grid.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            grid.Controls.Add(box);
        }

        // Keywords other than the four edited ones (application name, workstation id ...) are kept.
        public string ConnectionString
        {
            get
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                builder.DataSource = server.Text;
                builder.InitialCatalog = database.Text;
                builder.UserID = user.Text;
                builder.Password = password.Text;
                return builder.ConnectionString;
            }
            set
            {
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(value);
                connectionString = value ?? "";
                server.Text = builder.DataSource;
                database.Text = builder.InitialCatalog;
                user.Text = builder.UserID;
                password.Text = builder.Password;
            }
        }

        public static DialogResult Show(DataConnectionDialog dialog)
        {
            return dialog.ShowDialog();
        }
    }
}
