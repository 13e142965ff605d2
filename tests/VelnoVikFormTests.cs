using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Stimulsoft.Report.Design;
using VelnoVik;
using Xunit;

// Form1's jobs, each through the handler its control raises, with the
// form's GlbLibSrv pointed at the SQL Server stand-in as Connectdb reads its fields (Db.Glb). The form
// is created, not shown; its controls need a display (tests/run.sh runs the tests under Xvfb). A job
// whose SQL or names are hidden shows where it stops at the marker: GlbLibSrv logs a failed query and
// gives null, and throws on a failed command.
public class VelnoVikFormTests : IDisposable
{
    const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
    readonly Form1 form = new Form1();
    readonly GlbLibSrv lib = Db.Glb();
    readonly string dir = Path.Combine(Path.GetTempPath(), "velnovik-" + Guid.NewGuid().ToString("N"));
    readonly List<string> shown = new List<string>();

    // The tables that the options tab and the script export read (the start-up's blanked SQL makes them).
    static VelnoVikFormTests()
    {
        GlbLibSrv db = Db.Glb();
        db.RunCommand("CREATE TABLE [Update] (ID int, NAME nvarchar(40))", null);
        db.RunCommand("INSERT INTO [Update] VALUES (1, N'Kasa ''A''')", null);
        db.RunCommand("CREATE TABLE Conexao (TABELAICOES bit, USADACREATE bit, INTEGRADO bit, SERVER float, PORTA int)", null);
        db.RunCommand("INSERT INTO Conexao VALUES (1, 0, 1, 2.5, 1)", null);
    }

    public VelnoVikFormTests()
    {
        Directory.CreateDirectory(dir);
        lib.ProgramPath = dir + "/";
        typeof(Form1).GetField("DataService", Own).SetValue(form, lib);
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    T Get<T>(string field) => (T)typeof(Form1).GetField(field, Own).GetValue(form);

    void Set(string field, object value) => typeof(Form1).GetField(field, Own).SetValue(form, value);

    string Log => File.ReadAllText(dir + "/hataKaydi.txt");

    void Call(string handler, EventArgs args = null)
    {
        MethodInfo method = typeof(Form1).GetMethods(Own).Single(m => m.Name == handler);
        try
        {
            method.Invoke(form, method.GetParameters().Length == 0 ? null : new object[] { form, args ?? EventArgs.Empty });
        }
        catch (TargetInvocationException e)
        {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
    }

    // Answers every modal window that opens meanwhile (message boxes, dialogs) with the result, and
    // keeps the message boxes' texts (the dialogs' titles) in shown; given a file, an open dialog gets
    // its folder, then its name typed and Open pressed, once (Mono's dialog may start in a remembered
    // folder that is gone, and asks again while it is).
    void Answering(DialogResult result, Action action, string file = null)
    {
        using (Timer timer = new Timer { Interval = 50 })
        {
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    Label name = open.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
                    if (file != null && name != null)
                    {
                        ComboBox box = open.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - name.Top)).First();
                        Button openButton = open.Controls.OfType<Button>().First(b => b.Text == "Open");
                        string chosen = file;
                        file = null;
                        box.Text = Path.GetDirectoryName(chosen);
                        openButton.PerformClick();
                        box.Text = chosen;
                        openButton.PerformClick();
                        continue;
                    }
                    shown.Add(open.GetType().GetField("msgbox_text", Own)?.GetValue(open) as string ?? open.Text);
                    open.DialogResult = result;
                }
            };
            timer.Start();
            action();
        }
    }

    // As a click on a side tab: the tab control raises its change once it has a window.
    void SelectSideTab(int index)
    {
        TabControl tabs = Get<TabControl>("tabExtender");
        _ = tabs.Handle;
        tabs.SelectedIndex = index;
    }

    void SelectFirstKind()
    {
        Call("LoadMessageTypes");
        Get<ComboBox>("GroupBox").SelectedIndex = 0;
    }

    // The constructor turns the designer's file menu off; the start-up reads the connection through
    // GetSystemIni, which stops at the settings store's hidden names.
    [Fact]
    public void StartUpStopsAtTheSettingsStoresHiddenNames()
    {
        Assert.False(StiMainMenuService.GetService().ShowFileReportOpen);
        var error = Assert.Throws<SyntaxErrorException>(() => Call("HandleConfigureLoad"));
        Assert.Contains("':' at position 7", error.Message);
        Assert.Equal(TabAppearance.FlatButtons, Get<TabControl>("MainTabs").Appearance);
    }

    // The connection dialog's OK saves through the same store, which stops at the same place.
    [Fact]
    public void ConnectionDialogSaveStopsAtTheSettingsStoresHiddenNames()
    {
        var error = Assert.Throws<SyntaxErrorException>(() => Answering(DialogResult.OK, () => Call("ConfirmAndApply")));
        Assert.Contains("':' at position 7", error.Message);
    }

    // A chosen user's permission rows are reloaded only once the window was activated; their
    // query is hidden.
    [Fact]
    public void SelectingAUserQueriesTheHiddenPermissionRows()
    {
        Call("OnFormLoad");
        Assert.False(File.Exists(dir + "/hataKaydi.txt"));
        Call("MarkLoaded");
        Call("OnFormLoad");
        Assert.Null(Get<DataTable>("UserMenuTable"));
        Assert.Contains("SQLString:hidden:213080", Log);
    }

    // The copy tab reads the user's parameters (hidden query) and opens its tab.
    [Fact]
    public void CopyTabQueriesTheHiddenParametersAndOpensItsTab()
    {
        Call("MarkLoaded");
        Call("OnSaveChanges");
        Assert.Equal(1, Get<TabControl>("MainTabs").SelectedIndex);
        Assert.Contains("SQLString:hidden:213880hidden:21528", Log);
    }

    // Switching to the reports tab: it takes the kind list over and selects the first kind, which
    // fills the kind's options and queries its report list (hidden).
    [Fact]
    public void ReportsTabLoadsTheFirstKindsHiddenReportList()
    {
        Call("LoadMessageTypes");
        SelectSideTab(1);
        ComboBox kinds = Get<ComboBox>("GroupBox");
        Assert.Same(Get<Control>("detailLayoutPanel"), kinds.Parent);
        Assert.Equal(301, ((MessageRecord)kinds.SelectedItem).Key);
        Assert.Equal("hidden:18794", Get<TextBox>("SearchBox").Text);
        Assert.Equal(4, Get<CheckedListBox>("optionList").Items.Count);
        Assert.Contains("SQLString:hidden:20560301hidden:20642", Log);
    }

    // A click on a permission row selects the row's document kind.
    [Fact]
    public void ClickingAPermissionRowSelectsItsKind()
    {
        Call("LoadMessageTypes");
        DataTable rows = new DataTable();
        rows.Columns.Add("ID_EMPRESA", typeof(int));
        rows.Rows.Add(202);
        Set("UserMenuTable", rows);
        Call("OnGridCellClick", new DataGridViewCellEventArgs(0, 0));
        Assert.Equal(202, ((MessageRecord)Get<ComboBox>("GroupBox").SelectedItem).Key);
    }

    // Without an icon chosen nothing is saved; with one, the user's row for the kind is looked up
    // through a hidden row filter.
    [Fact]
    public void SavingPermissionsStopsAtTheHiddenRowFilter()
    {
        Answering(DialogResult.OK, () => Call("OnSaveClick"));
        Assert.Equal(new[] { "hidden:21090" }, shown);
        SelectFirstKind();
        Get<ComboBox>("FilterBox").SelectedIndex = 0;
        Set("UserMenuTable", new DataTable());
        var error = Assert.Throws<SyntaxErrorException>(() => Call("OnSaveClick"));
        Assert.Contains("':'", error.Message);
    }

    // Deleting a permission row removes it, then rewrites the user's rows after a hidden command.
    [Fact]
    public void DeletingAPermissionRowStopsAtTheHiddenCommand()
    {
        DataTable rows = new DataTable();
        rows.Columns.Add("ID_EMPRESA", typeof(int));
        rows.Rows.Add(301);
        rows.Rows.Add(401);
        Set("UserMenuTable", rows);
        Call("OnFormLoad");
        Assert.Throws<Exception>(() => Call("ExportGridRows"));
        Assert.Equal(401, rows.Rows.Cast<DataRow>().Single()["ID_EMPRESA"]);
        Assert.Contains("Commands:hidden:212320", Log);
    }

    // Copying to the checked users writes the chosen value into a column whose name is hidden.
    [Fact]
    public void CopyingToUsersStopsAtTheHiddenColumn()
    {
        DataTable rows = new DataTable();
        rows.Rows.Add();
        Set("UserMenuTable", rows);
        CheckedListBox users = Get<CheckedListBox>("ParameterList");
        users.Items.Add("Ayşe = 12", true);
        var error = Assert.Throws<ArgumentException>(() => Call("SaveSelectedRows"));
        Assert.Contains("hidden:21158", error.Message);
    }

    // The tab buttons switch the inner tabs.
    [Fact]
    public void TabButtonsSwitchTheInnerTabs()
    {
        TabControl tabs = Get<TabControl>("MainTabs");
        Call("OnShowStatus");
        Assert.Equal(2, tabs.SelectedIndex);
        Assert.EndsWith("hidden:21604", Get<Label>("StatusLabel").Text);
        tabs.SelectedIndex = 0;
        Call("OnSelectLastTab");
        Assert.Equal(2, tabs.SelectedIndex);
    }

    // The picked colour is kept for the details panel; the kind's icon stays empty, as
    // its file name is a blanked placeholder.
    [Fact]
    public void PickedColourIsKeptForTheDetailsPanel()
    {
        Answering(DialogResult.OK, () => Call("PickDetailsColor"));
        Panel panel = Get<Panel>("DetailsPanel");
        Assert.Equal(panel.BackColor.ToArgb(), panel.Tag);
        Assert.Null(Get<PictureBox>("colorSwatch").Image);
    }

    // Check all options, the swatch's colour toggle, selecting every icon, the status code.
    [Fact]
    public void SmallClickJobsChangeTheirControls()
    {
        CheckedListBox options = Get<CheckedListBox>("optionList");
        options.Items.AddRange(new object[] { "a", "b" });
        Call("CheckAllOptions");
        Assert.Equal(2, options.CheckedItems.Count);
        Call("ToggleSwatchColor");
        Assert.Equal(Color.FromArgb(255, 128, 0), Get<PictureBox>("colorSwatch").BackColor);
        Call("ToggleSwatchColor");
        Assert.Equal(Color.White, Get<PictureBox>("colorSwatch").BackColor);
        ComboBox icons = Get<ComboBox>("FilterBox");
        Call("ProcessComboItems");
        Assert.Equal(icons.Items.Count - 1, icons.SelectedIndex);
        Call("UpdateStatusClock");
        Assert.Equal(Math.Round(double.Parse(DateTime.Now.ToString("yyyyMMddHH")) / 8739d).ToString(), Get<ToolStripStatusLabel>("statusLabel").Text);
    }

    // Picking a report reads its name, flag and report from columns whose names are blanked.
    [Fact]
    public void PickingAReportStopsAtTheBlankedColumnNames()
    {
        DataTable reports = new DataTable();
        reports.Columns.Add("NAME");
        reports.Rows.Add("Sales");
        Set("GridTable", reports);
        var error = Assert.Throws<ArgumentException>(() => Call("OnGridCellClick2", new DataGridViewCellEventArgs(0, 0)));
        Assert.Contains("''", error.Message);
    }

    // A report's header is looked up, then inserted into a table whose name is hidden.
    [Fact]
    public void SavingAReportHeaderStopsAtTheHiddenTable()
    {
        SelectFirstKind();
        Assert.Throws<Exception>(() => Call("LoadReport"));
        Assert.Contains("SQLString:hidden:21910301hidden:21996", Log);
        Assert.Contains("Commands:Insert into hidden:17870", Log);
    }

    // Designing or previewing a report first reads its data, whose queries are hidden or blanked.
    [Fact]
    public void BuildingAReportStopsAtItsHiddenQueries()
    {
        SelectFirstKind();
        Get<TextBox>("searchTextBox").Text = "Sales";
        Assert.Throws<NullReferenceException>(() => Call("BuildReport"));
        Assert.Contains("SQLString:hidden:14514", Log);
    }

    // Cancelling an operation runs the procedure PReciepHDR_SEL, which the stand-in cannot hold.
    [Fact]
    public void CancellingAnOperationStopsAtItsProcedure()
    {
        SelectFirstKind();
        var error = Assert.Throws<Exception>(() => Answering(DialogResult.Yes, () => Call("LoadUsers")));
        Assert.Contains("PReciepHDR_SEL", error.Message);
    }

    // The unauthorised users come from the procedure PSettings4PrintCheck_UnAutUsers_SEL, which
    // the stand-in cannot hold, so the picker does not open.
    [Fact]
    public void UnauthorisedUsersStopAtTheirProcedure()
    {
        Answering(DialogResult.OK, () => Call("EditUnauthorizedUsers"));
        Assert.Empty(shown);
        Assert.Contains("SQLString:PSettings4PrintCheck_UnAutUsers_SEL", Log);
    }

    // Switching to the options tab: it shows the options row of Conexao (and the note of the settings
    // file Update, here none).
    [Fact]
    public void OptionsTabShowsTheStoredOptions()
    {
        SelectSideTab(2);
        Assert.Equal("", Get<TextBox>("NoteTextBox").Text);
        Assert.True(Get<CheckBox>("ShowArchivedCheck").Checked);
        Assert.False(Get<CheckBox>("ShowDeletedCheck").Checked);
        Assert.True(Get<CheckBox>("ReadOnlyCheck").Checked);
        Assert.Equal(2.5.ToString(), Get<TextBox>("AmountTextBox").Text);
        Assert.Equal(1, Get<ComboBox>("CategoryComboBox").SelectedIndex);
    }

    // Saving the options first runs a hidden command.
    [Fact]
    public void SavingOptionsStopsAtItsHiddenCommand()
    {
        Assert.Throws<Exception>(() => Call("SaveFilterSettings"));
        Assert.Contains("Commands:hidden:21726", Log);
    }

    // The clipboard's SQL runs after two confirmations.
    [Fact]
    public void ClipboardScriptRunsAfterTwoConfirmations()
    {
        lib.RunCommand("CREATE TABLE ClipboardRuns (ID int)", null);
        Clipboard.SetText("INSERT INTO ClipboardRuns VALUES (7)");
        Answering(DialogResult.Yes, () => Call("SaveUserChanges"));
        Assert.Equal(7, lib.GetDataTable("SELECT ID FROM ClipboardRuns").Rows[0][0]);
        Assert.Equal(new[] { "Сохранить данные?", "Вы уверены?", "Данные сохранены" }, shown);
    }

    // The INSERT script of the tables Update and Conexao is written beside the program.
    [Fact]
    public void InsertScriptIsWrittenBesideTheProgram()
    {
        Answering(DialogResult.OK, () => Call("ExportInsertScripts"));
        string file = shown.Single().Substring("Arquivo gerado em: ".Length);
        string script = File.ReadAllText(file);
        File.Delete(file);
        Assert.Contains("INSERT INTO [Update] ([ID], [NAME]) VALUES (1, N'Kasa ''A''');", script);
        Assert.Contains("INSERT INTO [Conexao] ([TABELAICOES], [USADACREATE], [INTEGRADO], [SERVER], [PORTA]) VALUES (1, 0, 1, 2.5, 1);", script);
    }

    // The script chosen in the open dialog (such as the INSERT script above) runs on the database.
    [Fact]
    public void ImportRunsTheChosenScript()
    {
        lib.RunCommand("CREATE TABLE ImportRuns (ID int)", null);
        string file = Path.Combine(dir, "import.sql");
        File.WriteAllText(file, Environment.NewLine + "-- ImportRuns" + Environment.NewLine + "INSERT INTO [ImportRuns] ([ID]) VALUES (7);" + Environment.NewLine + "INSERT INTO [ImportRuns] ([ID]) VALUES (8);" + Environment.NewLine);
        Answering(DialogResult.OK, () => Call("BrowseAndImportFile"), file);
        Assert.Empty(shown);
        Assert.Equal(2, lib.GetDataTable("SELECT ID FROM ImportRuns").Rows.Count);
    }
}
