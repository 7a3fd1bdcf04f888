/*
 * Builds a defaulter report in a ReportViewer from a payment cutoff date, a fee-month cutoff and a
 * class filter. On load and on Refresh, two totals are computed with inline SQL and passed as
 * hidden report parameters, and DataTable5 is refilled with the same three inputs. Drillthrough
 * clicks either attach company data to a sub-report, open a withdrawal form, queue an SMS row, or
 * fill DataTable6 for a detail report. A third parameter is toggled between "true" and "false" as
 * the viewer enters and leaves print layout or prints. While open, the viewer is shared through
 * MyModule.rpt and the main form's export group is shown.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using AccountSystem.FeeReportDSTableAdapters;

namespace AccountSystem {
    public partial class FeeRptDefaulter : Form {

        /// <summary>
        /// The first instance built by any route becomes the shared default, even if Default was
        /// never used.
        /// </summary>
        public FeeRptDefaulter() {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        /// <summary>
        /// Shared instance behind Default; it is cleared only by the FormClosed handler that
        /// Default attaches.
        /// </summary>
        private static FeeRptDefaulter defaultInstance;

        /// <summary>
        /// Lazily creates the form on first access, so every caller gets the same window until it
        /// closes.
        /// </summary>
        public static FeeRptDefaulter Default {
            get {
                if (defaultInstance == null) {
                    defaultInstance = new FeeRptDefaulter();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        /// <summary>
        /// Clearing the field lets the next Default access build a fresh form instead of returning
        /// a disposed one.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e) {
            defaultInstance = null;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example
        /// ab'c becomes ab''c. A null value converts to an empty string.
        /// </summary>
        private static string SqlText(object value) {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// The combo must be filled before the table adapter runs, because its selected value feeds
        /// both the fill and both totals.
        /// </summary>
        private void AccountChart_Load(object sender, EventArgs e) {

            // The union adds a row whose first column is '%'; when that is the selected value,
            // every LIKE filter below matches every class name.
            Fn.fillCombo(comboBox1, "SELECT Class_Name,Class_Name FROM tblClass union select '%','ALL'");
            
            // DataTable5 takes the payment date with its time dropped, the class pattern, and the
            // date that LastDayOfMonthFromDateTime returns for the fee-month picker.
            this.DataTable5TableAdapter.Fill(this.FeeReportDS.DataTable5, dateTimePicker1.Value.Date,comboBox1.SelectedValue.ToString(),Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value));
            // Fills the company table that the report reads as DataSet2.
            TblCompanyTableAdapter.Fill(this.CompanyLogo.TblCompany, MyModule.CompID);
            
            // Hidden total of payments: per student, payments dated on or before the payment
            // cutoff or with no date, joined by INNER JOIN to billed fees up to the fee-month
            // cutoff, kept only where fees exceed payments. Students with no payment group are
            // dropped by the inner join.
            param1 = new ReportParameter("ReportParameter1", this.Fn.GetRecords(@"SELECT SUM(Pym.Paym) AS Expr1 FROM (SELECT SUM(tblFee_1.Payment) AS Paym, tblStudentRecord.Std_ID 
FROM            tblFee AS tblFee_1 LEFT OUTER JOIN
                         tblClass INNER JOIN
                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                         tblClassStudent ON tblClassDetail.Class_det_ID = tblClassStudent.Class_det_ID INNER JOIN
                         tblStudentRecord INNER JOIN
                         tblCategory ON tblStudentRecord.Category_ID = tblCategory.Category_ID ON tblClassStudent.Std_ID = tblStudentRecord.Std_ID ON 
                         tblFee_1.Std_ID = tblStudentRecord.Std_ID WHERE (tblFee_1.DOP <= CONVERT(DATETIME, '" + dateTimePicker1.Value.Date.ToString("dd MMM yyyy") + @"', 102)) OR
                          (tblFee_1.DOP IS NULL) GROUP BY tblStudentRecord.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE '" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Pym INNER JOIN
                             (SELECT        SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Std_ID
                               FROM            tblFee_DTL INNER JOIN
                                                         tblFee AS tblFee_1 ON tblFee_DTL.Fee_ID = tblFee_1.Fee_ID INNER JOIN
                                                         tblClassDetail ON tblFee_1.Class_ID = tblClassDetail.Class_det_ID INNER JOIN
                                                         tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE        (tblFee_1.Fee_Month <= CONVERT(DATETIME, '" + Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value).ToString("dd MMM yyyy") + @"', 102))  GROUP BY tblFee_1.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE '" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Rec ON Pym.Std_ID = Rec.Std_ID WHERE        (Rec.Expr1 - Pym.Paym > 0)")[0], false);
            // Hidden total of billed fees, excluding fee type 9. The RIGHT OUTER JOIN keeps
            // students with no matching payment group, whose difference is NULL, so they count as
            // defaulters here but not in the payment total above.
            param2 = new ReportParameter("ReportParameter2", this.Fn.GetRecords(@"SELECT SUM(Rec.Expr1) AS Expr1 FROM (SELECT SUM(tblFee_1.Payment) AS Paym, tblStudentRecord.Std_ID 
FROM            tblFee AS tblFee_1 LEFT OUTER JOIN
                         tblClass INNER JOIN
                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                         tblClassStudent ON tblClassDetail.Class_det_ID = tblClassStudent.Class_det_ID INNER JOIN
                         tblStudentRecord INNER JOIN
                         tblCategory ON tblStudentRecord.Category_ID = tblCategory.Category_ID ON tblClassStudent.Std_ID = tblStudentRecord.Std_ID ON 
                         tblFee_1.Std_ID = tblStudentRecord.Std_ID WHERE        (tblFee_1.DOP <= CONVERT(DATETIME, '" + dateTimePicker1.Value.Date.ToString("dd MMM yyyy") + @"', 102)) OR
                          (tblFee_1.DOP IS NULL) GROUP BY tblStudentRecord.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name like N'" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Pym RIGHT OUTER JOIN
                             (SELECT        SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Std_ID
                               FROM            tblClass INNER JOIN
                                                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                                                         tblFee_DTL INNER JOIN
                                                         tblFee AS tblFee_1 ON tblFee_DTL.Fee_ID = tblFee_1.Fee_ID ON 
                                                         tblClassDetail.Class_det_ID = tblFee_1.Class_ID WHERE(tblFee_1.Fee_Month <= CONVERT(DATETIME, '" + Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value).ToString("dd MMM yyyy") + @"', 102)) AND (tblFee_DTL.Feetype_ID <> 9)  GROUP BY tblFee_1.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name like N'" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Rec ON Pym.Std_ID = Rec.Std_ID WHERE (Rec.Expr1 - Pym.Paym > 0) OR (Rec.Expr1 - Pym.Paym IS NULL)")[0], false);
         
            // The parameters are set before RefreshReport so the first render already shows the
            // totals.
            reportViewer1.LocalReport.SetParameters(param1);
            reportViewer1.LocalReport.SetParameters(param2);
            reportViewer1.LocalReport.SetParameters(param3);
            reportViewer1.RefreshReport();
            // Publishes this viewer to the shared module and shows the main form's export group;
            // closing the form hides that group again.
            MyModule.rpt = reportViewer1;
            FrmMain.Default.grpExport2.Visible = true;


        }

        /// <summary>
        /// Undoes the export group shown on load so it does not remain for a closed report.
        /// </summary>
        private void AccountChart_FormClosing(object sender, FormClosingEventArgs e) {
            FrmMain.Default.grpExport2.Visible = false;
        }

        /// <summary>
        /// The target report is recognised only by how many parameters it declares: 4, 2, or any
        /// other count.
        /// </summary>
        private void reportViewer1_Drillthrough(object sender, DrillthroughEventArgs e) {

            // The 4-parameter report needs only the company data, passed as DataSet2.
            if (e.Report.GetParameters().Count == 4) {
                LocalReport report = (LocalReport)e.Report;
                ReportDataSource dataSource = new ReportDataSource("DataSet2", CompanyLogo.Tables[0]);
                report.DataSources.Add(dataSource);
            } else if (e.Report.GetParameters().Count == 2) {

                // The first value of the first parameter decides the action; the second
                // parameter's first value is passed on as an identifier.
                ReportParameterInfoCollection parameters = e.Report.GetParameters();
                // A numeric value such as 12, -3.5 or .5 opens the withdrawal dialog with that
                // value as its title and the identifier as Tag.
                if (IsNumber(parameters[0].Values[0])) {
                    FrmWithDrawl d = new FrmWithDrawl();
                    d.Tag = parameters[1].Values[0];
                    d.Text = parameters[0].Values[0];
                    d.ShowDialog();
                } else {
                    // Any other value shows the second value of the first parameter, then queues
                    // it as an outgoing message to the cell number looked up for the identifier.
                    MessageBox.Show(parameters[0].Values[1]);
                    this.Fn.Exec(@"INSERT INTO SMS_OUT(receiver, msg, operator, msgtype, sender, reference, status)VALUES (N'" + SqlText(Fn.GetRecords("SELECT Tel_Cell FROM tblStudentRecord WHERE (Std_ID = N'" + SqlText(parameters[1].Values[0]) + "')")[0]) + "', N'" + SqlText(parameters[0].Values[1]) + "', N'vodafone1', N'GSMSMS', N'+920000000000', N'nill', N'send')");
                }
                // Cancelling keeps the viewer on the current report, so this branch acts as a
                // command and not as navigation.
                e.Cancel = true;

            } else {

                // Any other parameter count is treated as a detail report fed from DataTable6.
                ReportParameterInfoCollection parameters = e.Report.GetParameters();

                // The first value is converted to an integer, which throws if it is not numeric;
                // the second value is passed as text.
                DataTable6TableAdapter.Fill(this.FeeReportDS.DataTable6, Convert.ToInt32(parameters[0].Values[0]), parameters[0].Values[1]);
                LocalReport report = (LocalReport)e.Report;

                // Tables[5] is read here as the table that DataTable6TableAdapter has just filled,
                // and it is bound under the name DataSet1.
                ReportDataSource dataSource1 = new ReportDataSource("DataSet1", FeeReportDS.Tables[5]);
                report.DataSources.Add(dataSource1);

                ReportDataSource dataSource2 = new ReportDataSource("DataSet2", CompanyLogo.Tables[0]);
                report.DataSources.Add(dataSource2);
            }

        }

        /// <summary>
        /// Accepts an optional sign, optional digits, an optional dot and at least one trailing
        /// digit, so 12. and an empty string are rejected.
        /// </summary>
        bool IsNumber(String text) {

            Regex regex = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
            return regex.IsMatch(text);
        }
        /// <summary>
        /// PerformBack returns from a drillthrough view to the parent report before the parent's
        /// parameters and data are replaced.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {

            reportViewer1.PerformBack();
            param1 = new ReportParameter("ReportParameter1", this.Fn.GetRecords(@"SELECT SUM(Pym.Paym) AS Expr1 FROM (SELECT SUM(tblFee_1.Payment) AS Paym, tblStudentRecord.Std_ID 
FROM            tblFee AS tblFee_1 LEFT OUTER JOIN
                         tblClass INNER JOIN
                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                         tblClassStudent ON tblClassDetail.Class_det_ID = tblClassStudent.Class_det_ID INNER JOIN
                         tblStudentRecord INNER JOIN
                         tblCategory ON tblStudentRecord.Category_ID = tblCategory.Category_ID ON tblClassStudent.Std_ID = tblStudentRecord.Std_ID ON 
                         tblFee_1.Std_ID = tblStudentRecord.Std_ID WHERE (tblFee_1.DOP <= CONVERT(DATETIME, '" + dateTimePicker1.Value.Date.ToString("dd MMM yyyy") + @"', 102)) OR
                          (tblFee_1.DOP IS NULL) GROUP BY tblStudentRecord.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE '" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Pym INNER JOIN
                             (SELECT        SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Std_ID
                               FROM            tblFee_DTL INNER JOIN
                                                         tblFee AS tblFee_1 ON tblFee_DTL.Fee_ID = tblFee_1.Fee_ID INNER JOIN
                                                         tblClassDetail ON tblFee_1.Class_ID = tblClassDetail.Class_det_ID INNER JOIN
                                                         tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE        (tblFee_1.Fee_Month <= CONVERT(DATETIME, '" + Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value).ToString("dd MMM yyyy") + @"', 102))  GROUP BY tblFee_1.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE '" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Rec ON Pym.Std_ID = Rec.Std_ID WHERE        (Rec.Expr1 - Pym.Paym > 0)")[0], false);
            param2 = new ReportParameter("ReportParameter2", this.Fn.GetRecords(@"SELECT SUM(Rec.Expr1) AS Expr1 FROM (SELECT SUM(tblFee_1.Payment) AS Paym, tblStudentRecord.Std_ID 
FROM            tblFee AS tblFee_1 LEFT OUTER JOIN
                         tblClass INNER JOIN
                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                         tblClassStudent ON tblClassDetail.Class_det_ID = tblClassStudent.Class_det_ID INNER JOIN
                         tblStudentRecord INNER JOIN
                         tblCategory ON tblStudentRecord.Category_ID = tblCategory.Category_ID ON tblClassStudent.Std_ID = tblStudentRecord.Std_ID ON 
                         tblFee_1.Std_ID = tblStudentRecord.Std_ID WHERE        (tblFee_1.DOP <= CONVERT(DATETIME, '" + dateTimePicker1.Value.Date.ToString("dd MMM yyyy") + @"', 102)) OR
                          (tblFee_1.DOP IS NULL) GROUP BY tblStudentRecord.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name like N'" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Pym RIGHT OUTER JOIN
                             (SELECT        SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Std_ID
                               FROM            tblClass INNER JOIN
                                                         tblClassDetail ON tblClass.Class_ID = tblClassDetail.Class_ID INNER JOIN
                                                         tblFee_DTL INNER JOIN
                                                         tblFee AS tblFee_1 ON tblFee_DTL.Fee_ID = tblFee_1.Fee_ID ON 
                                                         tblClassDetail.Class_det_ID = tblFee_1.Class_ID WHERE(tblFee_1.Fee_Month <= CONVERT(DATETIME, '" + Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value).ToString("dd MMM yyyy") + @"', 102)) AND (tblFee_DTL.Feetype_ID <> 9)  GROUP BY tblFee_1.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name like N'" + SqlText(this.comboBox1.SelectedValue) + @"')) AS Rec ON Pym.Std_ID = Rec.Std_ID WHERE (Rec.Expr1 - Pym.Paym > 0) OR (Rec.Expr1 - Pym.Paym IS NULL)")[0], false);

            // Only the two totals are reset here; ReportParameter3 keeps whatever the status and
            // print handlers last set.
            reportViewer1.LocalReport.SetParameters(param1);
            reportViewer1.LocalReport.SetParameters(param2);
            // DataTable5 is refilled with the same inputs as the totals, so the list and the
            // totals agree before RefreshReport renders.
            this.DataTable5TableAdapter.Fill(this.FeeReportDS.DataTable5, this.dateTimePicker1.Value.Date, this.comboBox1.SelectedValue.ToString(), Fn.LastDayOfMonthFromDateTime(dateTimePicker2.Value));
            reportViewer1.RefreshReport();
        }

        /// <summary>
        /// Sets ReportParameter3 to "false" in print layout; outside it, the parameter becomes
        /// "true" only while the current status reports that printing is unavailable.
        /// </summary>
        private void reportViewer1_StatusChanged(object sender, EventArgs e) {

            if (reportViewer1.DisplayMode.Equals(DisplayMode.PrintLayout)) {
                param3 = new ReportParameter("ReportParameter3", "false");// if status changed to print false
                reportViewer1.LocalReport.SetParameters(param3);
            } else {
                if (!reportViewer1.CurrentStatus.CanPrint) {
                    param3 = new ReportParameter("ReportParameter3", "true");// if status changed from print (showing data)
                    reportViewer1.LocalReport.SetParameters(param3);
                }
            }
        }

        /// <summary>
        /// Printing forces ReportParameter3 to "false", the same value as in print layout.
        /// </summary>
        private void reportViewer1_Print(object sender, ReportPrintEventArgs e) {

            param3 = new ReportParameter("ReportParameter3", "false");
            reportViewer1.LocalReport.SetParameters(param3);
        }

        /// <summary>
        /// Closing runs the FormClosing handler, and for an instance created through Default it
        /// also clears the shared instance.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
