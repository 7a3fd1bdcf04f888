/*
 * Shows fee payments for the date range chosen in two pickers. ShowRpt fills the fee table and
 * company table, sets two report parameters (a payment total read by a SQL query and a range
 * caption), then refreshes the viewer. Loading runs it once and shows the main form's export
 * group, and closing hides that group again.
 */
using System;
using System.Globalization;
using System.Windows.Forms;


namespace AccountSystem
{
    public partial class FeeRptClass2 : Form
    {
        MyModule Fn = new MyModule();

        /// <summary>
        /// Replaced on each ShowRpt call and passed to the report, so it holds no state between
        /// calls.
        /// </summary>
        Microsoft.Reporting.WinForms.ReportParameter param1 = new Microsoft.Reporting.WinForms.ReportParameter();
        public FeeRptClass2()
        {
            InitializeComponent();
            // A form created directly becomes the shared instance when none exists yet, and is
            // cleared from it on close like one that Default creates.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
            }
        }
        static FeeRptClass2 defaultInstance;
        /// <summary>
        /// Creates the form lazily on first access and returns the same instance until that form
        /// closes.
        /// </summary>
        public static FeeRptClass2 Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FeeRptClass2();

                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);

                }

                return defaultInstance;
            }
        }
        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        private void AccountChart_Load(object sender, EventArgs e)
        {
            ShowRpt();
            // Stores this viewer in the shared MyModule.rpt field after the first fill.
            MyModule.rpt = reportViewer1;
            FrmMain.Default.grpExport2.Visible = true;
        }

        private void AccountChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmMain.Default.grpExport2.Visible = false;
        }
        private void reportViewer1_Drillthrough(object sender, Microsoft.Reporting.WinForms.DrillthroughEventArgs e)
        {

        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ShowRpt();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void ShowRpt()
        {
            // Date drops the time of day, so both ends of the range are whole days;
            // ClearBeforeFill replaces the rows from an earlier refresh.
            DataTable3TableAdapter.Fill(FeeReportDS.DataTable3, dateTimePicker1.Value.Date, dateTimePicker2.Value.Date);
            TblCompanyTableAdapter.Fill(this.CompanyLogo.TblCompany, MyModule.CompID);
            // SQL Server's CONVERT style 102 reads yyyy.mm.dd, so the invariant format keeps the
            // query independent of the user's culture.
            string fromDate = dateTimePicker1.Value.Date.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
            string toDate = dateTimePicker2.Value.Date.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
            // Only the first element of the GetRecords result is used as the total.
            param1 = new Microsoft.Reporting.WinForms.ReportParameter("ReportParameter1", Fn.GetRecords("SELECT SUM(Payment) AS Paym FROM tblFee AS tblFee_1 WHERE (DOP BETWEEN CONVERT(DATETIME, '" + fromDate + "', 102) AND CONVERT(DATETIME, '" + toDate + "',   102))")[0], false);
            reportViewer1.LocalReport.SetParameters(param1);

            // Uses the pickers' displayed text, so the caption follows their "dd MMMM yyyy"
            // format.
            param1 = new Microsoft.Reporting.WinForms.ReportParameter("ReportParameter2", "Between " + dateTimePicker1.Text + " and " + dateTimePicker2.Text, false);
            reportViewer1.LocalReport.SetParameters(param1);
            reportViewer1.RefreshReport();
        }
    }
}
