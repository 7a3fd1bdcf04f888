using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace AccountSystem
{
    /// <summary>
    /// A report window as the bill and slip screens open it (X.Default.Show()): its report is
    /// filled anew each time it is shown, with the company heading as DataSet2, and while it is
    /// open the main window's export group acts on it.
    /// </summary>
    public abstract class ReportForm : Form
    {
        private static readonly Dictionary<Type, ReportForm> defaults = new Dictionary<Type, ReportForm>();
        protected readonly ReportViewer reportViewer1 = new ReportViewer { Dock = DockStyle.Fill };

        protected ReportForm(string title, string report)
        {
            Text = title;
            Size = new System.Drawing.Size(800, 600);
            reportViewer1.LocalReport.ReportEmbeddedResource = report;
            Controls.Add(reportViewer1);
            FormClosing += (s, e) => FrmMain.Default.grpExport2.Visible = false;
        }

        /// <summary>One shared form of each kind, made anew once it has been closed.</summary>
        protected static T Shared<T>() where T : ReportForm, new()
        {
            ReportForm form;
            if (!defaults.TryGetValue(typeof(T), out form))
            {
                defaults[typeof(T)] = form = new T();
                form.FormClosed += (s, e) => defaults.Remove(typeof(T));
            }
            return (T)form;
        }

        /// <summary>Sets DataSet1 and the parameters from MyModule's values.</summary>
        protected abstract void Fill();

        protected void SetData(DataTable rows, params ReportParameter[] parameters)
        {
            CompanyLogo company = new CompanyLogo();
            new CompanyLogoTableAdapters.TblCompanyTableAdapter().Fill(company.TblCompany, MyModule.CompID);
            reportViewer1.LocalReport.DataSources.Clear();
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet1", rows));
            reportViewer1.LocalReport.DataSources.Add(new ReportDataSource("DataSet2", company.TblCompany));
            reportViewer1.LocalReport.SetParameters(parameters);
        }

        public new void Show()
        {
            Fill();
            reportViewer1.RefreshReport();
            MyModule.rpt = reportViewer1;
            FrmMain.Default.grpExport2.Visible = true;
            base.Show();
            Activate();
        }
    }
}
