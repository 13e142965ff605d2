using System.Windows.Forms;

namespace VelnoVik
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        internal static void RunEnvironmentSetup()
        {
            App.Startup.Bootstrapper.Initialize();
        }

        internal static void AddSavingReportHandler(object o)
        {
            Stimulsoft.Report.Design.StiDesigner.SavingReport += (Stimulsoft.Report.Design.StiSavingObjectEventHandler)o;
        }

        internal static void AddLoadingReportHandler(object o)
        {
            Stimulsoft.Report.Design.StiDesigner.LoadingReport += (Stimulsoft.Report.Design.StiLoadingObjectEventHandler)o;
        }

        internal static object GetMainMenuService()
        {
            return Stimulsoft.Report.Design.StiMainMenuService.GetService();
        }

        internal static void SetShowFileReportSaveAs(object o, bool p)
        {
            ((Stimulsoft.Report.Design.StiMainMenuService)o).ShowFileReportSaveAs = p;
        }

        internal static void SetShowFileReportNew(object o, bool p)
        {
            ((Stimulsoft.Report.Design.StiMainMenuService)o).ShowFileReportNew = p;
        }

        internal static void SetShowFileReportOpen(object o, bool p)
        {
            ((Stimulsoft.Report.Design.StiMainMenuService)o).ShowFileReportOpen = p;
        }

        internal static bool AlwaysTrue()
        {
            return true;
        }

        internal static bool AlwaysFalse()
        {
            return false;
        }

        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }

        internal static object GetLocalizedText(int o)
        {
            return ResourceLoader.GetString(o);
        }

        internal static object ConcatStrings(object o, object p)
        {
            return (string)o + (string)p;
        }

        internal static bool DirectoryExists(object o)
        {
            return System.IO.Directory.Exists((string)o);
        }

        internal static object CreateDirectory(object o)
        {
            return System.IO.Directory.CreateDirectory((string)o);
        }

        internal static object GetControlText(object o)
        {
            return ((System.Windows.Forms.Control)o).Text;
        }

        internal static object ReplaceText(object o, object p, object v)
        {
            return ((string)o).Replace((string)p, (string)v);
        }

        internal static object DownloadString2(object o, object p)
        {
            return ((System.Net.WebClient)o).DownloadString((string)p);
        }

        internal static void LoadHtml2(object o, object p)
        {
            ((HtmlAgilityPack.HtmlDocument)o).LoadHtml((string)p);
        }

        internal static object GetDocumentNode(object o)
        {
            return ((HtmlAgilityPack.HtmlDocument)o).DocumentNode;
        }

        internal static object SelectSingleHtmlNode(object o, object p)
        {
            return ((HtmlAgilityPack.HtmlNode)o).SelectSingleNode((string)p);
        }

        internal static object SelectHtmlNodes(object o, object p)
        {
            return ((HtmlAgilityPack.HtmlNode)o).SelectNodes((string)p);
        }

        internal static object GetInnerHtml(object o)
        {
            return ((HtmlAgilityPack.HtmlNode)o).InnerHtml;
        }

        internal static object SplitText(object o, object p)
        {
            return ((string)o).Split((char[])p);
        }

        internal static object ConcatFourStrings(object o, object p, object v, object w)
        {
            return (string)o + (string)p + (string)v + (string)w;
        }

        internal static void DownloadFile2(object o, object p, object v)
        {
            ((System.Net.WebClient)o).DownloadFile((string)p, (string)v);
        }

        internal static bool MoveNextEnumerator(object o)
        {
            return ((System.Collections.IEnumerator)o).MoveNext();
        }

        internal static void DisposeObject(object o)
        {
            ((System.IDisposable)o).Dispose();
        }

        internal static void CloseWaitWindow(object o)
        {
            ((WaitWnd.WaitWndFun)o).Close();
        }

        internal static void LockBitmapBits(object o)
        {
            ((LockBitmap)o).LockBits();
        }

        internal static System.Drawing.Color GetBitmapPixel(object o, int x, int y)
        {
            return ((LockBitmap)o).GetPixel(x, y);
        }

        internal static bool IsNotEqualText(object o, object p)
        {
            return (string)o != (string)p;
        }

        internal static void SetBitmapPixel(object o, int x, int y, System.Drawing.Color color)
        {
            ((LockBitmap)o).SetPixel(x, y, color);
        }

        internal static int GetBitmapWidth(object o)
        {
            return ((LockBitmap)o).Width;
        }

        internal static int GetBitmapHeight(object o)
        {
            return ((LockBitmap)o).Height;
        }

        internal static void UnlockBitmapBits(object o)
        {
            ((LockBitmap)o).UnlockBits();
        }

        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }

        internal static System.Drawing.Color ColorFromArgb(int o, int p, int v, int w)
        {
            return System.Drawing.Color.FromArgb(o, p, v, w);
        }

        internal static System.Drawing.Color GetControlBackColor(object o)
        {
            return ((System.Windows.Forms.Control)o).BackColor;
        }

        internal static void ApplyBackColor(object o, System.Drawing.Color p, System.Drawing.Color v)
        {
            ReplaceBitmapColor(o, p, v);
        }

        internal static void SetPictureBoxImage(object o, object p)
        {
            ((System.Windows.Forms.PictureBox)o).Image = (System.Drawing.Image)p;
        }

        internal static void SetLicenseKey(object o)
        {
            Stimulsoft.Base.StiLicense.Key = (string)o;
        }

        internal static void SetTabAppearance(object o, System.Windows.Forms.TabAppearance p)
        {
            ((System.Windows.Forms.TabControl)o).Appearance = p;
        }

        internal static void SetTabItemSize(object o, System.Drawing.Size p)
        {
            ((System.Windows.Forms.TabControl)o).ItemSize = p;
        }

        internal static void SetTabSizeMode(object o, System.Windows.Forms.TabSizeMode p)
        {
            ((System.Windows.Forms.TabControl)o).SizeMode = p;
        }

        internal static bool ReadSystemIni(object o)
        {
            return ((GlbLibSrv)o).GetSystemIni();
        }

        internal static bool ConnectDatabase(object o)
        {
            return ((GlbLibSrv)o).Connectdb();
        }

        internal static bool TableExists(object o, object p)
        {
            return ((GlbLibSrv)o).TabloVarmi((string)p);
        }

        internal static object RunSqlCommand(object o, object p, object v)
        {
            return ((GlbLibSrv)o).RunCommand((string)p, (System.Collections.ArrayList)v);
        }

        internal static void AddTableColumn(object o, object p, object v, object w)
        {
            ((GlbLibSrv)o).AddColumn((string)p, (string)v, (string)w);
        }

        internal static void FillComboBox(object o, object p, object v)
        {
            ((GlbLibSrv)o).ComboDoldur((System.Windows.Forms.ComboBox)p, (string)v);
        }

        internal static System.Windows.Forms.DialogResult ShowMessage(object o)
        {
            return System.Windows.Forms.MessageBox.Show((string)o);
        }

        internal static void ExitApplication()
        {
            System.Windows.Forms.Application.Exit();
        }

        internal static object GetDataTable2(object o, object p)
        {
            return ((GlbLibSrv)o).GetDataTable((string)p);
        }

        internal static void SetAutoGenerateColumns(object o, bool p)
        {
            ((System.Windows.Forms.DataGridView)o).AutoGenerateColumns = p;
        }

        internal static void SetDataSource(object o, object p)
        {
            ((System.Windows.Forms.DataGridView)o).DataSource = p;
        }

        internal static object GetSqlDataSource()
        {
            return Microsoft.Data.ConnectionUI.DataSource.SqlDataSource;
        }

        internal static void SetControlText(object o, object p)
        {
            ((System.Windows.Forms.Control)o).Text = (string)p;
        }

        internal static void SetControlBox(object o, bool p)
        {
            ((System.Windows.Forms.Form)o).ControlBox = p;
        }

        internal static object GetFormIcon(object o)
        {
            return ((System.Windows.Forms.Form)o).Icon;
        }

        internal static void SetFormIcon(object o, object p)
        {
            ((System.Windows.Forms.Form)o).Icon = (System.Drawing.Icon)p;
        }

        internal static void SetAcceptButtonText(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).AcceptButtonText = (string)p;
        }

        internal static void SetCancelButtonText(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).CancelButtonText = (string)p;
        }

        internal static void SetTestConnectionButton(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).TestConnectionButton = (string)p;
        }

        internal static void SetChangeDataSourceButton(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).ChangeDataSourceButton = (string)p;
        }

        internal static void SetAdvancedButton(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).AdvancedButton = (string)p;
        }

        internal static void SetFormBorderStyle(object o, System.Windows.Forms.FormBorderStyle p)
        {
            ((System.Windows.Forms.Form)o).FormBorderStyle = p;
        }

        internal static object GetConnectionString(object o)
        {
            return ((System.Data.Common.DbConnection)o).ConnectionString;
        }

        internal static void SetDialogConnectionString(object o, object p)
        {
            ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).ConnectionString = (string)p;
        }

        internal static object GetControls(object o)
        {
            return ((System.Windows.Forms.Control)o).Controls;
        }

        internal static int GetArrangedCount(object o)
        {
            return ((System.Windows.Forms.Layout.ArrangedElementCollection)o).Count;
        }

        internal static void SetShowIcon(object o, bool p)
        {
            ((System.Windows.Forms.Form)o).ShowIcon = p;
        }

        internal static System.Windows.Forms.DialogResult ShowDataConnectionDialog(object o)
        {
            return Microsoft.Data.ConnectionUI.DataConnectionDialog.Show((Microsoft.Data.ConnectionUI.DataConnectionDialog)o);
        }

        internal static object GetDialogConnectionString(object o)
        {
            return ((Microsoft.Data.ConnectionUI.DataConnectionDialog)o).ConnectionString;
        }

        internal static void SetBuilderConnectionString(object o, object p)
        {
            ((System.Data.Common.DbConnectionStringBuilder)o).ConnectionString = (string)p;
        }

        internal static object GetBuilderDataSource(object o)
        {
            return ((System.Data.SqlClient.SqlConnectionStringBuilder)o).DataSource;
        }

        internal static void RunWithParameters(object o, object p, object v, object w)
        {
            ((DataStorage.XmlSettingsStore)o).WriteSetting((string)p, (string)v, (string)w);
        }

        internal static object GetInitialCatalog(object o)
        {
            return ((System.Data.SqlClient.SqlConnectionStringBuilder)o).InitialCatalog;
        }

        internal static object GetUserId(object o)
        {
            return ((System.Data.SqlClient.SqlConnectionStringBuilder)o).UserID;
        }

        internal static object GetPassword(object o)
        {
            return ((System.Data.SqlClient.SqlConnectionStringBuilder)o).Password;
        }

        internal static object GetComboItems(object o)
        {
            return ((System.Windows.Forms.ComboBox)o).Items;
        }

        internal static int AddComboItem(object o, object p)
        {
            return ((System.Windows.Forms.ComboBox.ObjectCollection)o).Add(p);
        }

        internal static object GetSelectedComboItem(object o)
        {
            return ((System.Windows.Forms.ComboBox)o).SelectedItem;
        }

        internal static object GetPairValue(object o)
        {
            return ((MessageRecord)o).Value;
        }

        internal static int GetSelectedTabIndex(object o)
        {
            return ((System.Windows.Forms.TabControl)o).SelectedIndex;
        }

        internal static int GetPairKey(object o)
        {
            return ((MessageRecord)o).Key;
        }

        internal static System.Windows.Forms.DialogResult ShowMessageWithButtons(object o, object p, System.Windows.Forms.MessageBoxButtons v, System.Windows.Forms.MessageBoxIcon w)
        {
            return System.Windows.Forms.MessageBox.Show((string)o, (string)p, v, w);
        }

        internal static void SetSelectedIndex(object o, int p)
        {
            ((System.Windows.Forms.ListControl)o).SelectedIndex = p;
        }

        internal static object ConcatThreeStrings(object o, object p, object v)
        {
            return (string)o + (string)p + (string)v;
        }

        internal static void SetEnabled(object o, bool p)
        {
            ((System.Windows.Forms.Control)o).Enabled = p;
        }

        internal static object GetCheckedListItems(object o)
        {
            return ((System.Windows.Forms.CheckedListBox)o).Items;
        }

        internal static void ClearListItems(object o)
        {
            ((System.Windows.Forms.ListBox.ObjectCollection)o).Clear();
        }

        internal static int AddListItem(object o, object p)
        {
            return ((System.Windows.Forms.ListBox.ObjectCollection)o).Add(p);
        }

        internal static bool StringContains(object o, object p)
        {
            return ((string)o).Contains((string)p);
        }

        internal static object NewDataRow(object o)
        {
            return ((System.Data.DataTable)o).NewRow();
        }

        internal static object GetSelectedValue(object o)
        {
            return ((System.Windows.Forms.ListControl)o).SelectedValue;
        }

        internal static int ToInt32(object o)
        {
            return System.Convert.ToInt32(o);
        }

        internal static object ConcatStringArray(object o)
        {
            return string.Concat((string[])o);
        }

        internal static object SelectDataRows(object o, object p)
        {
            return ((System.Data.DataTable)o).Select((string)p);
        }

        internal static object GetDataRows(object o)
        {
            return ((System.Data.DataTable)o).Rows;
        }

        internal static int GetRowIndex(object o, object p)
        {
            return ((System.Data.DataRowCollection)o).IndexOf((System.Data.DataRow)p);
        }

        internal static object GetGridRows(object o)
        {
            return ((System.Windows.Forms.DataGridView)o).Rows;
        }

        internal static object GetGridRowAt(object o, int p)
        {
            return ((System.Windows.Forms.DataGridViewRowCollection)o)[p];
        }

        internal static void SetBandSelected(object o, bool p)
        {
            ((System.Windows.Forms.DataGridViewBand)o).Selected = p;
        }

        internal static object GetSelectedGridRows(object o)
        {
            return ((System.Windows.Forms.DataGridView)o).SelectedRows;
        }

        internal static object GetSelectedRowAt(object o, int p)
        {
            return ((System.Windows.Forms.DataGridViewSelectedRowCollection)o)[p];
        }

        internal static int GetBandIndex(object o)
        {
            return ((System.Windows.Forms.DataGridViewBand)o).Index;
        }

        internal static void SetFirstDisplayedRowIndex(object o, int p)
        {
            ((System.Windows.Forms.DataGridView)o).FirstDisplayedScrollingRowIndex = p;
        }

        internal static object GetRowValue(object o, object p)
        {
            return ((System.Data.DataRow)o)[(string)p];
        }

        internal static bool GetUserAddFlag(object o)
        {
            return ((Form1.UserAutModel)o).Add;
        }

    }
}
