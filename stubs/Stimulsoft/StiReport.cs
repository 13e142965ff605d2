// Stand-in for Stimulsoft Reports.Net's report and designer (NuGet does not serve the library).
// A report designer and renderer is not rebuilt: written from 001's callers, the report keeps its
// text, name and dictionary so the code can read them back, and Design()/Show() open a plain window
// that lists the report's name, databases, data sources and variables. The designer window's Save
// button raises StiDesigner.SavingReport, as the form expects of a designer.
using System;
using System.Data;
using System.Windows.Forms;
using Stimulsoft.Report.Design;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        string reportText = "";

        public StiDictionary Dictionary { get; } = new StiDictionary();
        public string ReportName { get; set; }
        public bool CacheAllData { get; set; }

        public void LoadFromString(string text)
        {
            reportText = text;
        }

        public void LoadFromJson(string json)
        {
            reportText = json;
        }

        public string SaveToJsonString()
        {
            return reportText;
        }

        // There is no report engine behind this stand-in, so there is nothing to compile, render
        // or clear.
        public void Compile()
        {
        }

        public void Render(bool showProgress)
        {
        }

        public void ClearAllStates()
        {
        }

        public void RegData(string name, string alias, DataSet dataSet)
        {
            Dictionary.Register(dataSet);
        }

        public DialogResult Design()
        {
            return new StiDesignerControl(this, true).ShowDialog();
        }

        public void Show()
        {
            new StiDesignerControl(this, false).Show();
        }
    }
}

namespace Stimulsoft.Report.Design
{
    public delegate void StiSavingObjectEventHandler(object sender, StiSavingObjectEventArgs e);
    public delegate void StiLoadingObjectEventHandler(object sender, StiLoadingObjectEventArgs e);

    public class StiSavingObjectEventArgs : EventArgs
    {
    }

    public class StiLoadingObjectEventArgs : EventArgs
    {
    }

    public static class StiDesigner
    {
        public static event StiSavingObjectEventHandler SavingReport;
        public static event StiLoadingObjectEventHandler LoadingReport;

        internal static void OnSavingReport(object sender)
        {
            SavingReport?.Invoke(sender, new StiSavingObjectEventArgs());
        }
    }

    public class StiMainMenuService
    {
        static readonly StiMainMenuService service = new StiMainMenuService();

        public bool ShowFileReportSaveAs { get; set; } = true;
        public bool ShowFileReportNew { get; set; } = true;
        public bool ShowFileReportOpen { get; set; } = true;

        public static StiMainMenuService GetService()
        {
            return service;
        }
    }

    public class StiDesignerControl : Form
    {
        public StiReport Report { get; }

        internal StiDesignerControl(StiReport report, bool design)
        {
            Report = report;
            Text = report.ReportName;
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            list.Items.Add("Report: " + report.ReportName);
            foreach (StiDatabase database in report.Dictionary.Databases)
                list.Items.Add("Database: " + database.Name);
            foreach (StiDataSource dataSource in report.Dictionary.DataSources)
                list.Items.Add("Data source: " + dataSource.Name);
            foreach (StiVariable variable in report.Dictionary.Variables)
                list.Items.Add("Variable: " + variable.Name + " (" + variable.Alias + ", " + variable.Type + ") = " + variable.Value);
            Controls.Add(list);
            if (design)
            {
                Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
                save.Click += (sender, e) => StiDesigner.OnSavingReport(this);
                Controls.Add(save);
            }
            ClientSize = new System.Drawing.Size(420, 300);
        }
    }
}
