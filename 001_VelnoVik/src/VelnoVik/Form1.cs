/*
 * Hosts the main window of a SQL Server desktop tool. On load it connects to the database,
 * retrying through a connection dialog until a connection succeeds or the user cancels. It then
 * creates or extends three tables and binds user rows to a grid. The constructor hooks the
 * Stimulsoft report designer's save and load events. A separate path downloads an image named
 * after FilterBox's text, and LoadLogoImage reads that same file through GetImagePath, recolours
 * it and shows it in colorSwatch; DataService carries the connection and every query these steps
 * share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Microsoft.Data.ConnectionUI;
using Stimulsoft.Report.Design;
using WaitWnd;

namespace VelnoVik
{
    public partial class Form1 : Form
    {
        private CheckedListBox ColumnList = new CheckedListBox();
        /// <summary>
        /// Single data-access object shared by the whole form; HandleConfigureLoad assigns its
        /// ProgramPath before any ini read or connect.
        /// </summary>
        GlbLibSrv DataService = new GlbLibSrv();
        UserAutModel currentUser;
        bool IsLoaded;
        string encodedSql = "";
        /// <summary>
        /// Rows shown in UserGrid; bound as its DataSource at the end of HandleConfigureLoad.
        /// </summary>
        DataTable dtbl_Users;
        DataTable GridTable = new DataTable();
        Dictionary<int, string> MessageByCode = new Dictionary<int, string>();
        MessageRecord CurrentStatus;
        /// <summary>
        /// Wait window closed in the finally block of ImportSettingsFromWeb, so it closes whether
        /// or not the download succeeds.
        /// </summary>
        WaitWndFun waitForm = new WaitWndFun();

        private System.ComponentModel.IContainer components;
        private TabControlExtender tabExtender;
        private TabPage mainPage;
        private TabPage settingsPage;
        private StatusStrip statusBar;
        private SplitContainer MainSplitter;
        private CheckedListBox optionList;
        private TabControl MainTabs;
        private TabPage dataTab;
        private TableLayoutPanel comboLayout;
        private ComboBox PageSelector;
        private Label serverLabel;
        private TabPage gridTab;
        private TableLayoutPanel gridLayout;
        private Label gridLabel;
        private DataGridView UserGrid;
        private Button refreshButton;
        private Label tableLabel;
        private Button browseButton;
        private Label databaseLabel;
        private ComboBox FilterBox;
        private Label userLabel;
        private ComboBox GroupBox;
        private TextBox SearchBox;
        private CheckBox EnabledCheck;
        private TabPage actionTab;
        private Button connectButton;
        private Button testButton;
        private Button saveButton;
        private Button cancelButton;
        private Label hintLabel;
        private Button closeButton;
        private CheckedListBox ParameterList;
        private Label StatusLabel;
        private Panel topPanel;
        private Panel middlePanel;
        private Panel bottomPanel;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private Panel filterPanel;
        private ComboBox TypeBox;
        private TabPage logPage;
        private CheckBox ShowDeletedCheck;
        private CheckBox ShowArchivedCheck;
        private Button exportButton;
        private TableLayoutPanel detailLayoutPanel;
        private Panel searchPanel;
        private TextBox searchTextBox;
        private Button browseExportButton;
        private DataGridView ResultGrid;
        private Button clearLogButton;
        private Button reloadButton;
        private Label logCountLabel;
        private Label logTitleLabel;
        private CheckBox NotifyCheck;
        private Panel logoPanel;
        private PictureBox colorSwatch;
        private Panel headerPanel;
        private Panel DetailsPanel;
        private Label headerLabel;
        private TextBox AmountTextBox;
        private Panel footerPanel;
        private Button footerButton;
        private TextBox filterTextBox;
        private Label footerLabel;
        private Label versionLabel;
        private ComboBox CategoryComboBox;
        private ToolStripSplitButton moreSplitButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewCheckBoxColumn selectedColumn;
        private Button helpButton;
        private ToolStripStatusLabel statusLabel;
        private ToolStrip toolBar;
        private ContextMenuStrip toolContextMenu;
        private ToolStripMenuItem toolMenuItem;
        private DataGridViewTextBoxColumn keyColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private DataGridViewCheckBoxColumn enabledColumn;
        private CheckBox ReadOnlyCheck;
        private Label filterLabel;
        private TextBox NoteTextBox;
        private Button applyButton;
        private Button checkButton;
        private Label portLabel;
        private TextBox portBox;
        private Label timeoutLabel;
        private TextBox timeoutBox;

        public Form1()
        {
            InitializeComponent();

            // Saving in the report designer goes to OnSavingReport; loading goes to EmptyHandler.
            StiDesigner.SavingReport += new StiSavingObjectEventHandler(OnSavingReport);
            StiDesigner.LoadingReport += new StiLoadingObjectEventHandler(EmptyHandler);

            // The menu service object is fetched once and passed to three setters, each with
            // false.
            object StatusSapID = GetMainMenuService();
            SetShowFileReportSaveAs(StatusSapID, false);
            SetShowFileReportNew(StatusSapID, false);
            SetShowFileReportOpen(StatusSapID, false);
        }

        private void ImportSettingsFromWeb()
        {
            // The settings folder is created before the try, so a failure here is not swallowed by
            // the empty catch below.
            string folder = Application.StartupPath + "<settings folder>";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            };

            try
            {
                WebClient client = new WebClient();
                // FilterBox.Text, after one fixed substitution, becomes the name query parameter
                // of the request.
                string result = client.DownloadString("http://203.0.113.4:81/app/install_settings.php?name="
                    + FilterBox.Text.Replace("<url search>", "<url replace>"));

                HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                document.LoadHtml(result);
                // Only the first table is read; a page with no table makes SelectSingleNode return
                // null, and the resulting exception is caught with nothing downloaded.
                foreach (HtmlAgilityPack.HtmlNode row in document.DocumentNode.SelectSingleNode("//table").SelectNodes("tr"))
                {
                    foreach (HtmlAgilityPack.HtmlNode cell in row.SelectNodes("td"))
                    {
                        string[] aa = cell.InnerText.Split('=');

                        // Removing 'amp;' turns HTML-escaped '&amp;' back into '&'; the target
                        // path comes from GetImagePath, which throws for names that resolve
                        // outside the startup folder.
                        client.DownloadFile(aa[1].Replace("amp;", "").Replace("<url cleanup>", "")
                            , GetImagePath(FilterBox.Text));
                        // Together with the outer break, this limits the work to the first cell of
                        // the first row, so at most one file is downloaded.
                        break;
                    }
                    break;
                };
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs after success and after any caught exception alike.
                waitForm.Close();
            };
        }

        /// <summary>
        /// Wraps the name in a fixed prefix and extension, resolves it with Path.GetFullPath and
        /// throws ArgumentException unless the result lies under the startup folder; e.g. a name
        /// with '..' segments that climb above that folder is rejected. basePath ends in a
        /// separator, so a sibling folder whose name merely begins with the startup folder's name
        /// does not pass.
        /// </summary>
        private static string GetImagePath(string name)
        {
            string basePath = Path.GetFullPath(Application.StartupPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Application.StartupPath + "<image prefix>" + name + "<image extension>");
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Invalid image name.", "name");
            }
            return fullPath;
        }

        /// <summary>
        /// Recolours the bitmap in place: it is wrapped in a LockBitmap and locked once for the
        /// whole row-by-row scan rather than per pixel.
        /// </summary>
        private static void ReplaceBitmapColor(object image, Color oldColor, Color newColor)
        {
            LockBitmap bitmap = new LockBitmap((Bitmap)image);
            bitmap.LockBits();
            for (int row = 0; row < bitmap.Height; row++)
            {
                for (int column = 0; column < bitmap.Width; column++)
                {
                    Color pixel = bitmap.GetPixel(column, row);
                    // Matching is by Color.Name, so only pixels whose name equals this fixed
                    // string are overwritten with newColor.
                    if (pixel.Name == "<color name>")
                    {
                        bitmap.SetPixel(column, row, newColor);
                    }
                }
            }
            bitmap.UnlockBits();
        }

        private void LoadLogoImage(object sender, EventArgs e)
        {
            // Any failure, such as a missing file or a name rejected by GetImagePath, is swallowed
            // and colorSwatch keeps its previous image.
            try
            {
                Bitmap logo;
                // GDI+ keeps a file locked while a Bitmap loaded from it lives, so the image is
                // copied and the file-backed bitmap disposed at once.
                using (Bitmap source = new Bitmap(GetImagePath(FilterBox.Text)))
                {
                    logo = new Bitmap(source);
                }
                // Pixels matching the fixed colour name take the details panel's background
                // colour.
                ReplaceBitmapColor(logo, Color.FromArgb(0, 0, 0, 0), DetailsPanel.BackColor);
                // The old image is disposed only after the new one is assigned, so the PictureBox
                // never holds a disposed image.
                Image previous = colorSwatch.Image;
                colorSwatch.Image = logo;
                if (previous != null)
                {
                    previous.Dispose();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// If no connection is made, the application exits before any table is touched or any data
        /// is read.
        /// </summary>
        private void HandleConfigureLoad(object sender, EventArgs e)
        {
            Stimulsoft.Base.StiLicense.Key = "<STIMULSOFT_LICENSE_KEY>";

            // Flat buttons with a fixed item height of one pixel leave the tab headers practically
            // invisible.
            MainTabs.Appearance = TabAppearance.FlatButtons;
            MainTabs.ItemSize = new Size(0, 1);
            MainTabs.SizeMode = TabSizeMode.Fixed;

            DataService.ProgramPath = Application.StartupPath;

            bool connected;
            // Each pass re-runs GetSystemIni and Connectdb; after a failure the user is told and
            // shown the connection dialog, whose OK writes new settings and leads to another pass,
            // while any other result ends the loop with connected false.
            while (true)
            {
                DataService.GetSystemIni();
                connected = DataService.Connectdb();
                if (connected)
                {
                    break;
                }

                MessageBox.Show("<connection failed message>");
                if (ShowConnectionDialog() != DialogResult.OK)
                {
                    break;
                }
            }

            if (connected)
            {
                // Table A is only created when missing; an existing one is left unchanged.
                if (!DataService.TabloVarmi("<table A>"))
                {
                    DataService.RunCommand("<create table A>", null);
                }

                // An existing table B gets six columns through AddColumn, while a missing one is
                // created whole; table C follows the same pattern with two columns.
                if (DataService.TabloVarmi("<table B>"))
                {
                    DataService.AddColumn("<table B>", "<column B1>", "<type 1>");
                    DataService.AddColumn("<table B>", "<column B2>", "<type 2>");
                    DataService.AddColumn("<table B>", "<column B3>", "<type 3>");
                    DataService.AddColumn("<table B>", "<column B4>", "<type 3>");
                    DataService.AddColumn("<table B>", "<column B5>", "<type 4>");
                    DataService.AddColumn("<table B>", "<column B6>", "<type 4>");
                }
                else
                {
                    DataService.RunCommand("<create table B>", null);
                }

                if (DataService.TabloVarmi("<table C>"))
                {
                    DataService.AddColumn("<table C>", "<column C1>", "<type 5>");
                    DataService.AddColumn("<table C>", "<column C2>", "<type 5>");
                }
                else
                {
                    DataService.RunCommand("<create table C>", null);
                }

                DataService.ComboDoldur(PageSelector, "<page query>");
            }
            else
            {
                // Application.Exit does not end this method, so the return keeps it from reaching
                // the queries below.
                Application.Exit();
                return;
            }

            dtbl_Users = DataService.GetDataTable("<users query>");
            GridTable = DataService.GetDataTable("<grid query>");
            // With AutoGenerateColumns off, the grid shows only columns already defined on it, not
            // every column of dtbl_Users.
            UserGrid.AutoGenerateColumns = false;
            UserGrid.DataSource = dtbl_Users;
            LoadMessageTypes();
        }

        /// <summary>
        /// Offers only the SQL data source, prefilled with the current connection string; Cancel is
        /// returned whenever the user does not confirm, which ends the retry loop in
        /// HandleConfigureLoad.
        /// </summary>
        private DialogResult ShowConnectionDialog()
        {
            DataConnectionDialog dialog = new DataConnectionDialog();
            dialog.DataSources.Add(DataSource.SqlDataSource);
            dialog.Title = "<dialog title>";
            dialog.ShowIcon = true;
            dialog.Icon = this.Icon;
            dialog.HeaderLabel = "<dialog header>";
            dialog.ChooseDataSourceTitle = "<choose source title>";
            dialog.ChooseDataSourceHeaderLabel = "<choose source header>";
            dialog.ChooseDataSourceAcceptText = "<choose source accept>";
            dialog.ChangeDataSourceTitle = "<change source title>";
            dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
            dialog.ConnectionString = DataService.dbGlobal.ConnectionString;
            dialog.TopMost = true;

            if (DataConnectionDialog.Show(dialog) != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }

            // On OK the chosen string is parsed, and only its server, database, user ID and
            // password are written to the XML settings; any other options in it are not stored
            // here.
            DataStorage.XmlSettingsStore settings = new DataStorage.XmlSettingsStore();
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.ConnectionString = dialog.ConnectionString;
            settings.WriteSetting("<connection section>", "<server key>", builder.DataSource);
            settings.WriteSetting("<connection section>", "<database key>", builder.InitialCatalog);
            settings.WriteSetting("<connection section>", "<user key>", builder.UserID);
            settings.WriteSetting("<connection section>", "<password key>", builder.Password);
            return DialogResult.OK;
        }
    }
}
