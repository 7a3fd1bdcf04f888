// Stands in for the Microsoft ReportViewer (Microsoft.Reporting.WinForms): a plain stand-in, not a renderer.
// The control shows the current report's parameter values in a label and one DataGridView per
// shown tablix; a click on a drillthrough cell opens the target report, PerformBack returns.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly LocalReport main = new LocalReport();
        readonly List<LocalReport> drilled = new List<LocalReport>();
        readonly Label parameters = new Label { Dock = DockStyle.Top, AutoSize = true };
        readonly Panel body = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public ReportViewer()
        {
            ShowBackButton = ShowExportButton = ShowFindControls = ShowRefreshButton = ShowStopButton = true;
            CurrentStatus = new ReportViewerStatus(false);
            Controls.Add(body);
            Controls.Add(parameters);
        }

        public event DrillthroughEventHandler Drillthrough;
        public event ReportPrintEventHandler Print;
        public event EventHandler<EventArgs> StatusChanged;

        /// <summary>The report shown: the last drillthrough target, else the main report.</summary>
        public LocalReport LocalReport { get { return drilled.Count > 0 ? drilled[drilled.Count - 1] : main; } }

        public bool ShowBackButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowFindControls { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowStopButton { get; set; }

        public DisplayMode DisplayMode { get { return DisplayMode.Normal; } }

        /// <summary>CanPrint is false while a refresh runs and true once the report is shown.</summary>
        public ReportViewerStatus CurrentStatus { get; private set; }

        public void RefreshReport()
        {
            SetStatus(false);
            LocalReport report = LocalReport;
            parameters.Text = string.Join(Environment.NewLine, report.GetParameters().Select(p => p.Name + ": " + string.Join(", ", p.Values)));
            body.Controls.Clear();
            foreach (LocalReport.Table table in report.Tables())
            {
                var grid = new DataGridView
                {
                    Dock = DockStyle.Top, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                    RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                };
                for (int i = 0; i < table.Headers.Length; i++) grid.Columns.Add("Column" + i, table.Headers[i]);
                foreach (string[] row in table.Cells) grid.Rows.Add(row);
                grid.Height = Math.Min(400, grid.ColumnHeadersHeight + table.Cells.Count * grid.RowTemplate.Height + 4);
                grid.CellClick += (s, e) =>
                {
                    if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && table.Drills[e.ColumnIndex] != null)
                        Drill(report.DrillTarget(table, e.RowIndex, e.ColumnIndex));
                };
                body.Controls.Add(grid);
                grid.BringToFront();
            }
            SetStatus(true);
        }

        /// <summary>Returns from a drillthrough report to its parent.</summary>
        public void PerformBack()
        {
            if (drilled.Count == 0) return;
            drilled.RemoveAt(drilled.Count - 1);
            RefreshReport();
        }

        /// <summary>Raises Print; there is no printer, so nothing more happens.</summary>
        public void PrintDialog()
        {
            if (Print != null) Print(this, new ReportPrintEventArgs());
        }

        void Drill(LocalReport target)
        {
            var e = new DrillthroughEventArgs(target);
            if (Drillthrough != null) Drillthrough(this, e);
            if (e.Cancel) return;
            drilled.Add(target);
            RefreshReport();
        }

        void SetStatus(bool canPrint)
        {
            CurrentStatus = new ReportViewerStatus(canPrint);
            if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
        }
    }
}
