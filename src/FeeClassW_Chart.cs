/*
 * Shows a local fee-receipts report that totals payments and fee amounts per class and fee type.
 * The first tab filters by one fee month and the second by a range of payment dates, and each tab
 * has its own class combo. Load and the two Refresh buttons each rebuild the report's two data
 * sources and then set its parameters one call at a time. ShowHide always runs last on the refresh
 * path, and its RefreshReport renders the result. Default hands out one shared form, and closing
 * that form clears it so the next call builds a new one.
 */
namespace AccountSystem
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraTab;
    using Microsoft.Reporting.WinForms;
    using My.Resources;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Value;
    
    public class FeeClassW_Chart : Form
    {
        private CompanyLogo CompanyLogo;
        /// <summary>
        /// Its Checked value is the only thing ShowHide sends as ReportParameter2, so the second
        /// tab's box has to be copied into it.
        /// </summary>
        private CheckEdit DaTable;
        private CheckEdit DTable;
        /// <summary>
        /// Holds the shared form that Default returns; the static FormClosed handler resets it to
        /// null.
        /// </summary>
        private static FeeClassW_Chart defaultInstance;
        private IContainer components;
        private CheckEdit checkEdit1;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private MyDB Fn = new MyDB();
        /// <summary>
        /// Reused for every parameter; each SetParameters call gets a one-element array, so the
        /// parameters are set one by one.
        /// </summary>
        private ReportParameter param1 = new ReportParameter();
        private ReportViewer reportViewer1;
        private SimpleButton simpleButton1;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton4;
        private BindingSource TblCompanyBindingSource;
        private CompanyLogoTableAdapters.TblCompanyTableAdapter TblCompanyTableAdapter;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;

        public FeeClassW_Chart()
        {
            this.InitializeComponent();
            // A form built with new, not through Default, also becomes the shared instance, and
            // gets the FormClosed handler that clears the field.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                base.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
            }
        }

        /// <summary>
        /// Hides the main form's export group that Load made visible.
        /// </summary>
        private void AccountChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmMain.Default.grpExport2.Visible = false;
        }

        private void AccountChart_Load(object sender, EventArgs e)
        {
            // The union adds a '%' row labelled ALL, and the class filters below use LIKE, so when
            // the combo's value is that '%' every class name matches.
            this.Fn.fillCombo(this.comboBox1, "SELECT Class_Name,Class_Name FROM tblClass union select '%','ALL'");
            this.Fn.fillCombo(this.comboBox2, "SELECT Class_Name,Class_Name FROM tblClass union select '%','ALL'");
            // The month filter compares the server's month name, a space and the year with the
            // picker text, which the "MMMM yyyy" format gives in the same shape. One subquery sums
            // Payment per class and the other sums fee detail per fee type per class. They join on
            // Class_det_ID, so each row is one fee type of one class, with that class's paid total
            // repeated on each row.
            ReportDataSource dataSource = new ReportDataSource("DataSet1", this.Fn.FillDSet("SELECT tblClassDetail.Class_det_ID, tblClass.Paid, tblClass_1.FeeName, tblClass_1.Expr1 AS FeAmount, tblClass_2.Class_Name, tblClassDetail.Section_ID FROM tblClassDetail INNER JOIN  (SELECT Class_ID, SUM(Payment) AS Paid, { fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month)) AS Expr1  FROM tblFee  GROUP BY Class_ID, { fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month))  HAVING ({ fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month)) = '" + this.dateTimePicker1.Text + "')) AS tblClass ON   tblClassDetail.Class_det_ID = tblClass.Class_ID INNER JOIN  (SELECT tblFeeType.FeeName, SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Class_ID, { fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar,   YEAR(tblFee_1.Fee_Month)) AS Expr2  FROM tblFee AS tblFee_1 INNER JOIN  tblFee_DTL ON tblFee_1.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN  tblFeeType ON tblFee_DTL.Feetype_ID = tblFeeType.Feetype_ID  GROUP BY tblFeeType.FeeName, tblFee_1.Class_ID, { fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month))  HAVING ({ fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month)) = '" + this.dateTimePicker1.Text + "')) AS tblClass_1 ON   tblClassDetail.Class_det_ID = tblClass_1.Class_ID INNER JOIN  tblClass AS tblClass_2 ON tblClassDetail.Class_ID = tblClass_2.Class_ID WHERE (tblClass_2.Class_Name LIKE N'" + SqlText(this.comboBox1.SelectedValue) + "')").Tables[0]);
            // Takes the place of the empty DataSet1 that InitializeComponent added first, so the
            // report reads these rows.
            this.reportViewer1.LocalReport.DataSources[0] = dataSource;
            // Loads the company rows for MyModule.CompID into the table behind the binding source
            // that DataSet2 reads.
            this.TblCompanyTableAdapter.Fill(this.CompanyLogo.TblCompany, MyModule.CompID);
            // ReportParameter1 carries the total payment for the same month and class filter as
            // the rows, taken as text from the first value returned.
            this.param1 = new ReportParameter("ReportParameter1", this.Fn.GetRecords("SELECT SUM(tblFee_1.Payment) AS Paym FROM tblFee AS tblFee_1 INNER JOIN  tblClassDetail ON tblFee_1.Class_ID = tblClassDetail.Class_det_ID INNER JOIN  tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE ({ fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month)) = '" + this.dateTimePicker1.Text + "') AND (tblClass.Class_Name LIKE N'" + SqlText(this.comboBox1.SelectedValue) + "')")[0].ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { this.param1 });
            this.reportViewer1.RefreshReport();
            // Puts this viewer in MyModule.rpt and shows the main form's export group; FormClosing
            // hides the group again.
            MyModule.rpt = this.reportViewer1;
            FrmMain.Default.grpExport2.Visible = true;
        }

        /// <summary>
        /// Static so that it matches the handler attached in the constructor and in Default; after
        /// a close, Default creates a new form instead of returning the old one.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Both CheckStateChanged events, from DaTable and from checkEdit1, come here.
        /// </summary>
        private void DaTable_CheckStateChanged(object sender, EventArgs e)
        {
            this.ShowHide();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both tabs and the viewer, which loads its report from the embedded resource. The
        /// viewer starts with an empty DataSet1 and a DataSet2 bound to the company binding source.
        /// Both Close buttons share simpleButton2_Click, and the handlers for Load and FormClosing
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ReportDataSource dataSource = new ReportDataSource();
            ReportDataSource companySource = new ReportDataSource();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountSystem.FeeClassW_Chart));
            this.TblCompanyBindingSource = new BindingSource(this.components);
            this.CompanyLogo = new CompanyLogo();
            this.reportViewer1 = new ReportViewer();
            this.TblCompanyTableAdapter = new AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter();
            this.simpleButton2 = new SimpleButton();
            this.label2 = new Label();
            this.comboBox1 = new ComboBox();
            this.simpleButton1 = new SimpleButton();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage1 = new XtraTabPage();
            this.DaTable = new CheckEdit();
            this.xtraTabPage2 = new XtraTabPage();
            this.checkEdit1 = new CheckEdit();
            this.simpleButton4 = new SimpleButton();
            this.label3 = new Label();
            this.comboBox2 = new ComboBox();
            this.dateTimePicker2 = new DateTimePicker();
            this.simpleButton3 = new SimpleButton();
            this.label4 = new Label();
            this.dateTimePicker3 = new DateTimePicker();
            this.DTable = new CheckEdit();
            ((ISupportInitialize) this.TblCompanyBindingSource).BeginInit();
            ((ISupportInitialize) this.CompanyLogo).BeginInit();
            ((ISupportInitialize) this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((ISupportInitialize) this.DaTable.Properties).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((ISupportInitialize) this.checkEdit1.Properties).BeginInit();
            ((ISupportInitialize) this.DTable.Properties).BeginInit();
            base.SuspendLayout();
            this.TblCompanyBindingSource.DataMember = "TblCompany";
            this.TblCompanyBindingSource.DataSource = this.CompanyLogo;
            this.CompanyLogo.DataSetName = "CompanyLogo";
            this.CompanyLogo.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.reportViewer1.Dock = DockStyle.Fill;
            dataSource.Name = "DataSet1";
            dataSource.Value = null;
            companySource.Name = "DataSet2";
            companySource.Value = this.TblCompanyBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(dataSource);
            this.reportViewer1.LocalReport.DataSources.Add(companySource);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "AccountSystem.FeeClassW_Chart.rdlc";
            this.reportViewer1.Location = new Point(0, 90);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowExportButton = false;
            this.reportViewer1.ShowFindControls = false;
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new Size(0x387, 0x161);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Drillthrough += new DrillthroughEventHandler(this.reportViewer1_Drillthrough);
            this.TblCompanyTableAdapter.ClearBeforeFill = true;
            this.simpleButton2.Appearance.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Image = My.Resources.Resources.exit;
            this.simpleButton2.Location = new Point(380, 0x23);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(0x58, 0x17);
            this.simpleButton2.TabIndex = 0x38;
            this.simpleButton2.Text = "Close";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(0x106, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x2a, 0x11);
            this.label2.TabIndex = 6;
            this.label2.Text = "Class";
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(0x134, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new Size(0x79, 0x15);
            this.comboBox1.TabIndex = 5;
            this.simpleButton1.Appearance.ForeColor = Color.CornflowerBlue;
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Image = (Image) resources.GetObject("simpleButton1.Image");
            this.simpleButton1.Location = new Point(0x111, 0x23);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(0x65, 0x17);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Refresh Report";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x76, 0x11);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Fee Month";
            this.dateTimePicker1.CustomFormat = "MMMM yyyy";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(0x81, 8);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(0x77, 20);
            this.dateTimePicker1.TabIndex = 0;
            this.xtraTabControl1.Dock = DockStyle.Top;
            this.xtraTabControl1.Location = new Point(0, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new Size(0x387, 90);
            this.xtraTabControl1.TabIndex = 2;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage2 });
            this.xtraTabPage1.Controls.Add(this.DaTable);
            this.xtraTabPage1.Controls.Add(this.simpleButton2);
            this.xtraTabPage1.Controls.Add(this.dateTimePicker1);
            this.xtraTabPage1.Controls.Add(this.label2);
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.comboBox1);
            this.xtraTabPage1.Controls.Add(this.simpleButton1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new Size(0x380, 0x3d);
            this.xtraTabPage1.Text = "By Fee Month";
            this.DaTable.Location = new Point(0x7f, 0x20);
            this.DaTable.Name = "DaTable";
            this.DaTable.Properties.Caption = "Hide DataTable";
            this.DaTable.Size = new Size(0x81, 0x13);
            this.DaTable.TabIndex = 2;
            this.DaTable.CheckStateChanged += new EventHandler(this.DaTable_CheckStateChanged);
            this.xtraTabPage2.Controls.Add(this.checkEdit1);
            this.xtraTabPage2.Controls.Add(this.simpleButton4);
            this.xtraTabPage2.Controls.Add(this.label3);
            this.xtraTabPage2.Controls.Add(this.comboBox2);
            this.xtraTabPage2.Controls.Add(this.dateTimePicker2);
            this.xtraTabPage2.Controls.Add(this.simpleButton3);
            this.xtraTabPage2.Controls.Add(this.label4);
            this.xtraTabPage2.Controls.Add(this.dateTimePicker3);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new Size(0x380, 0x3d);
            this.xtraTabPage2.Text = "By Payment Dates";
            this.checkEdit1.Location = new Point(0xff, 0x20);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Hide DataTable";
            this.checkEdit1.Size = new Size(0x68, 0x13);
            this.checkEdit1.TabIndex = 0x3a;
            this.checkEdit1.CheckedChanged += new EventHandler(this.checkEdit1_CheckedChanged);
            this.checkEdit1.CheckStateChanged += new EventHandler(this.DaTable_CheckStateChanged);
            this.simpleButton4.Appearance.ForeColor = Color.FromArgb(0xc0, 0, 0);
            this.simpleButton4.Appearance.Options.UseForeColor = true;
            this.simpleButton4.Image = My.Resources.Resources.exit;
            this.simpleButton4.Location = new Point(0x1e4, 0x25);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(0x58, 0x17);
            this.simpleButton4.TabIndex = 0x39;
            this.simpleButton4.Text = "Close";
            this.simpleButton4.Click += new EventHandler(this.simpleButton2_Click);
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(14, 0x22);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x2a, 0x11);
            this.label3.TabIndex = 14;
            this.label3.Text = "Class";
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(0x75, 0x20);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new Size(100, 0x15);
            this.comboBox2.TabIndex = 13;
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(0x101, 6);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(0x83, 20);
            this.dateTimePicker2.TabIndex = 12;
            this.simpleButton3.Appearance.ForeColor = Color.CornflowerBlue;
            this.simpleButton3.Appearance.Options.UseForeColor = true;
            this.simpleButton3.Image = (Image) resources.GetObject("simpleButton3.Image");
            this.simpleButton3.Location = new Point(0x179, 0x25);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(0x65, 0x17);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Text = "Refresh Report";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(14, 8);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x62, 0x11);
            this.label4.TabIndex = 10;
            this.label4.Text = "Fee Payments";
            this.dateTimePicker3.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker3.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new Point(0x75, 6);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new Size(0x86, 20);
            this.dateTimePicker3.TabIndex = 9;
            this.DTable.Location = new Point(0x81, 0x38);
            this.DTable.Name = "DTable";
            this.DTable.Properties.Caption = "Hide DataTable";
            this.DTable.Size = new Size(0x7b, 0x13);
            this.DTable.TabIndex = 2;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x387, 0x1bb);
            base.Controls.Add(this.reportViewer1);
            base.Controls.Add(this.xtraTabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "FeeClassW_Chart";
            base.ShowIcon = false;
            this.Text = "Fee Receipts Analysis";
            base.WindowState = FormWindowState.Maximized;
            base.FormClosing += new FormClosingEventHandler(this.AccountChart_FormClosing);
            base.Load += new EventHandler(this.AccountChart_Load);
            ((ISupportInitialize) this.TblCompanyBindingSource).EndInit();
            ((ISupportInitialize) this.CompanyLogo).EndInit();
            ((ISupportInitialize) this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            ((ISupportInitialize) this.DaTable.Properties).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            ((ISupportInitialize) this.checkEdit1.Properties).EndInit();
            ((ISupportInitialize) this.DTable.Properties).EndInit();
            base.ResumeLayout(false);
        }

        private void reportViewer1_Drillthrough(object sender, DrillthroughEventArgs e)
        {
        }

        /// <summary>
        /// bool.ToString sends the check state as "True" or "False". RefreshReport then renders
        /// with every source and parameter set before it, which is why the refresh handlers call
        /// this last.
        /// </summary>
        private void ShowHide()
        {
            ReportParameter[] parameters = new ReportParameter[] { new ReportParameter("ReportParameter2", this.DaTable.Checked.ToString(), false) };
            this.reportViewer1.LocalReport.SetParameters(parameters);
            this.reportViewer1.RefreshReport();
        }

        /// <summary>
        /// The constructor has already stored the new form and attached a FormClosed handler, so a
        /// form made here gets a second one; both only set the field to null.
        /// </summary>
        public static FeeClassW_Chart Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new AccountSystem.FeeClassW_Chart();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Copies the second tab's box into DaTable so ShowHide follows it. Setting DaTable raises
        /// DaTable's own CheckStateChanged, which also calls ShowHide.
        /// </summary>
        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            this.DaTable.Checked = this.checkEdit1.Checked;
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Clearing drops DataSet2 as well, which is why the company table is added again
            // below; without it the report would have no company data.
            this.reportViewer1.LocalReport.DataSources.Clear();
            ReportDataSource dataSource = new ReportDataSource("DataSet1", this.Fn.FillDSet("SELECT tblClassDetail.Class_det_ID, tblClass.Paid, tblClass_1.FeeName, tblClass_1.Expr1 AS FeAmount, tblClass_2.Class_Name, tblClassDetail.Section_ID FROM tblClassDetail INNER JOIN  (SELECT Class_ID, SUM(Payment) AS Paid, { fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month)) AS Expr1  FROM tblFee  GROUP BY Class_ID, { fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month))  HAVING ({ fn MONTHNAME(Fee_Month) } + ' ' + CONVERT(varchar, YEAR(Fee_Month)) = '" + this.dateTimePicker1.Text + "')) AS tblClass ON   tblClassDetail.Class_det_ID = tblClass.Class_ID INNER JOIN  (SELECT tblFeeType.FeeName, SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Class_ID, { fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar,   YEAR(tblFee_1.Fee_Month)) AS Expr2  FROM tblFee AS tblFee_1 INNER JOIN  tblFee_DTL ON tblFee_1.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN  tblFeeType ON tblFee_DTL.Feetype_ID = tblFeeType.Feetype_ID  GROUP BY tblFeeType.FeeName, tblFee_1.Class_ID, { fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month))  HAVING ({ fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month)) = '" + this.dateTimePicker1.Text + "')) AS tblClass_1 ON   tblClassDetail.Class_det_ID = tblClass_1.Class_ID INNER JOIN  tblClass AS tblClass_2 ON tblClassDetail.Class_ID = tblClass_2.Class_ID WHERE (tblClass_2.Class_Name LIKE N'" + SqlText(this.comboBox1.SelectedValue) + "')").Tables[0]);
            this.reportViewer1.LocalReport.DataSources.Add(dataSource);
            // isnull makes the total "0" when no fee matches the month and class.
            this.param1 = new ReportParameter("ReportParameter1", this.Fn.GetRecords("SELECT isnull(SUM(tblFee_1.Payment),0) AS Paym FROM tblFee AS tblFee_1 INNER JOIN  tblClassDetail ON tblFee_1.Class_ID = tblClassDetail.Class_det_ID INNER JOIN  tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE ({ fn MONTHNAME(tblFee_1.Fee_Month) } + ' ' + CONVERT(varchar, YEAR(tblFee_1.Fee_Month)) = '" + this.dateTimePicker1.Text + "') AND (tblClass.Class_Name LIKE N'" + SqlText(this.comboBox1.SelectedValue) + "')")[0].ToString(), false);
            // Reads the company table that Load filled, so this only has rows after Load has run.
            ReportDataSource companySource = new ReportDataSource("DataSet2", this.CompanyLogo.Tables[0]);
            this.reportViewer1.LocalReport.DataSources.Add(companySource);
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { this.param1 });
            // ReportParameter3 is the caption text, such as "Fee Month " followed by the picker's
            // month-and-year text.
            this.param1 = new ReportParameter("ReportParameter3", "Fee Month " + this.dateTimePicker1.Text, false);
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { this.param1 });
            this.ShowHide();
        }

        /// <summary>
        /// Both Close buttons end here.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Works like the fee-month refresh but filters by payment date (DOP) and takes the class
        /// from comboBox2.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            this.reportViewer1.LocalReport.DataSources.Clear();
            // Payment dates are filtered with BETWEEN on DOP, with dateTimePicker3 as the start
            // and dateTimePicker2 as the end; if the start is later than the end, no rows match.
            // The yyyy.MM.dd text in the invariant culture is what style 102 reads, so the rows
            // cover the same dates on any machine culture.
            string fromDate = this.dateTimePicker3.Value.Date.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
            string toDate = this.dateTimePicker2.Value.Date.ToString("yyyy.MM.dd", CultureInfo.InvariantCulture);
            // Same columns and joins as the month query, but both subqueries sum only the fees
            // whose DOP falls in the chosen range, with no month grouping.
            ReportDataSource dataSource = new ReportDataSource("DataSet1", this.Fn.FillDSet("SELECT tblClassDetail.Class_det_ID, tblClass.Paid, tblClass_1.FeeName, tblClass_1.Expr1 AS FeAmount, tblClass_2.Class_Name, tblClassDetail.Section_ID FROM tblClassDetail INNER JOIN  (SELECT Class_ID, SUM(Payment) AS Paid  FROM tblFee  WHERE (DOP BETWEEN CONVERT(DATETIME, '" + fromDate + "', 102) AND CONVERT(DATETIME, '" + toDate + "', 102))  GROUP BY Class_ID) AS tblClass ON tblClassDetail.Class_det_ID = tblClass.Class_ID INNER JOIN  (SELECT tblFeeType.FeeName, SUM(tblFee_DTL.Fee) AS Expr1, tblFee_1.Class_ID  FROM tblFee AS tblFee_1 INNER JOIN  tblFee_DTL ON tblFee_1.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN  tblFeeType ON tblFee_DTL.Feetype_ID = tblFeeType.Feetype_ID  WHERE (tblFee_1.DOP BETWEEN CONVERT(DATETIME, '" + fromDate + "', 102) AND CONVERT(DATETIME, '" + toDate + "', 102))  GROUP BY tblFeeType.FeeName, tblFee_1.Class_ID) AS tblClass_1 ON tblClassDetail.Class_det_ID = tblClass_1.Class_ID INNER JOIN  tblClass AS tblClass_2 ON tblClassDetail.Class_ID = tblClass_2.Class_ID WHERE (tblClass_2.Class_Name LIKE N'" + SqlText(this.comboBox2.SelectedValue) + "')").Tables[0]);
            this.reportViewer1.LocalReport.DataSources.Add(dataSource);
            // The total takes the same dates as yyyyMMdd text, which the server reads alike
            // whatever its date format, so it covers the same range as the rows.
            this.param1 = new ReportParameter("ReportParameter1", this.Fn.GetRecords("SELECT SUM(tblFee_1.Payment) AS Paym FROM tblFee AS tblFee_1 INNER JOIN  tblClassDetail ON tblFee_1.Class_ID = tblClassDetail.Class_det_ID INNER JOIN  tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE (tblFee_1.DOP BETWEEN '" + this.dateTimePicker3.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "' AND '" + this.dateTimePicker2.Value.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "') AND   (tblClass.Class_Name LIKE N'" + SqlText(this.comboBox2.SelectedValue) + "')")[0].ToString(), false);
            // The company table again, needed because the earlier Clear removed it.
            ReportDataSource companySource = new ReportDataSource("DataSet2", this.CompanyLogo.Tables[0]);
            this.reportViewer1.LocalReport.DataSources.Add(companySource);
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { this.param1 });
            // The caption joins both pickers' "dd MMMM yyyy" text, giving "Between " followed by
            // the start date, " and " and the end date.
            this.param1 = new ReportParameter("ReportParameter3", "Between " + this.dateTimePicker3.Text + " and " + this.dateTimePicker2.Text, false);
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { this.param1 });
            this.ShowHide();
        }

        /// <summary>
        /// Doubles each single quote so the class name stays inside its N'...' literal; for
        /// example, Grade 'A' becomes Grade ''A''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
    }
}
