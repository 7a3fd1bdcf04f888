/*
 * A Windows form that shows a student strength report in a ReportViewer, filtered by class and a
 * till-date, with check boxes that hide parts of the report. On load it fills the class list,
 * loads the company row for MyModule.CompID and the report table, then hands its viewer to
 * MyModule.rpt and shows the main form's export group until the form closes. The Refresh button
 * and every check box share one handler, which refills the table, then sends each check box state
 * and the date text as report parameters before redrawing. A static default instance lets callers
 * reuse one open form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Reporting.WinForms;

namespace AccountSystem
{
    public class StrengthReport : Form
    {
        /// <summary>
        /// Its local report reads DataSet1 from DataTable1BindingSource and DataSet2 from
        /// TblCompanyBindingSource; those names must match the data sets declared in the embedded
        /// StrengthReport.rdlc.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource DataTable1BindingSource;
        private StrthRptDS StrthRptDS;
        private AccountSystem.StrthRptDSTableAdapters.DataTable1TableAdapter DataTable1TableAdapter;
        private System.Windows.Forms.BindingSource TblCompanyBindingSource;
        private CompanyLogo CompanyLogo;
        private AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter TblCompanyTableAdapter;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Each Hide check box below maps to a report parameter of the same name in ShowHide, and
        /// its CheckStateChanged runs simpleButton1_Click, so toggling one fetches the data again.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit Totals;
        private DevExpress.XtraEditors.CheckEdit Boarders;
        private DevExpress.XtraEditors.CheckEdit Food;
        private DevExpress.XtraEditors.CheckEdit DayScholars;
        private DevExpress.XtraEditors.CheckEdit Transport;
        private DevExpress.XtraEditors.CheckEdit StruckOff;
        private DevExpress.XtraEditors.CheckEdit Withdraw;
        private DevExpress.XtraEditors.CheckEdit Active;
        private DevExpress.XtraEditors.CheckEdit Males;
        private DevExpress.XtraEditors.CheckEdit Females;
        private DevExpress.XtraEditors.CheckEdit Balance;
        private DevExpress.XtraEditors.CheckEdit Paid;
        private DevExpress.XtraEditors.CheckEdit Fee;
        /// <summary>
        /// Holds the shared form returned by Default; it is reset to null when that form closes, so
        /// the next Default call builds a new one.
        /// </summary>
        private static StrengthReport defaultInstance;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing components also releases both binding sources, which InitializeComponent
        /// registers in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrengthReport));
            this.DataTable1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.StrthRptDS = new StrthRptDS();
            this.TblCompanyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CompanyLogo = new CompanyLogo();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.TblCompanyTableAdapter = new AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Balance = new DevExpress.XtraEditors.CheckEdit();
            this.Paid = new DevExpress.XtraEditors.CheckEdit();
            this.Fee = new DevExpress.XtraEditors.CheckEdit();
            this.Females = new DevExpress.XtraEditors.CheckEdit();
            this.Males = new DevExpress.XtraEditors.CheckEdit();
            this.Active = new DevExpress.XtraEditors.CheckEdit();
            this.Withdraw = new DevExpress.XtraEditors.CheckEdit();
            this.StruckOff = new DevExpress.XtraEditors.CheckEdit();
            this.Transport = new DevExpress.XtraEditors.CheckEdit();
            this.DayScholars = new DevExpress.XtraEditors.CheckEdit();
            this.Food = new DevExpress.XtraEditors.CheckEdit();
            this.Boarders = new DevExpress.XtraEditors.CheckEdit();
            this.Totals = new DevExpress.XtraEditors.CheckEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.DataTable1TableAdapter = new AccountSystem.StrthRptDSTableAdapters.DataTable1TableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.DataTable1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrthRptDS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Balance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Paid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Females.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Males.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Active.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Withdraw.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StruckOff.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Transport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayScholars.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Food.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Boarders.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Totals.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // DataTable1BindingSource
            // 
            this.DataTable1BindingSource.DataMember = "DataTable1";
            this.DataTable1BindingSource.DataSource = this.StrthRptDS;
            // 
            // StrthRptDS
            // 
            this.StrthRptDS.DataSetName = "StrthRptDS";
            this.StrthRptDS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TblCompanyBindingSource
            // 
            this.TblCompanyBindingSource.DataMember = "TblCompany";
            this.TblCompanyBindingSource.DataSource = this.CompanyLogo;
            // 
            // CompanyLogo
            // 
            this.CompanyLogo.DataSetName = "CompanyLogo";
            this.CompanyLogo.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.DataTable1BindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.TblCompanyBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "AccountSystem.StrengthReport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 82);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowBackButton = false;
            this.reportViewer1.ShowExportButton = false;
            this.reportViewer1.ShowFindControls = false;
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new System.Drawing.Size(1078, 361);
            this.reportViewer1.TabIndex = 0;
            // 
            // TblCompanyTableAdapter
            // 
            this.TblCompanyTableAdapter.ClearBeforeFill = true;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.Balance);
            this.groupControl1.Controls.Add(this.Paid);
            this.groupControl1.Controls.Add(this.Fee);
            this.groupControl1.Controls.Add(this.Females);
            this.groupControl1.Controls.Add(this.Males);
            this.groupControl1.Controls.Add(this.Active);
            this.groupControl1.Controls.Add(this.Withdraw);
            this.groupControl1.Controls.Add(this.StruckOff);
            this.groupControl1.Controls.Add(this.Transport);
            this.groupControl1.Controls.Add(this.DayScholars);
            this.groupControl1.Controls.Add(this.Food);
            this.groupControl1.Controls.Add(this.Boarders);
            this.groupControl1.Controls.Add(this.Totals);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.comboBox1);
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dateTimePicker1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(1078, 82);
            this.groupControl1.TabIndex = 1;
            // 
            // Balance
            // 
            this.Balance.Location = new System.Drawing.Point(635, 60);
            this.Balance.Name = "Balance";
            this.Balance.Properties.Caption = "Hide Fee Balance";
            this.Balance.Size = new System.Drawing.Size(121, 19);
            this.Balance.TabIndex = 21;
            this.Balance.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Paid
            // 
            this.Paid.Location = new System.Drawing.Point(635, 41);
            this.Paid.Name = "Paid";
            this.Paid.Properties.Caption = "Hide Paid Fee";
            this.Paid.Size = new System.Drawing.Size(121, 19);
            this.Paid.TabIndex = 20;
            this.Paid.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Fee
            // 
            this.Fee.Location = new System.Drawing.Point(635, 22);
            this.Fee.Name = "Fee";
            this.Fee.Properties.Caption = "Hide Total Fee Due";
            this.Fee.Size = new System.Drawing.Size(121, 19);
            this.Fee.TabIndex = 19;
            this.Fee.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Females
            // 
            this.Females.Location = new System.Drawing.Point(478, 22);
            this.Females.Name = "Females";
            this.Females.Properties.Caption = "Hide Female Students";
            this.Females.Size = new System.Drawing.Size(121, 19);
            this.Females.TabIndex = 18;
            this.Females.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Males
            // 
            this.Males.Location = new System.Drawing.Point(478, 41);
            this.Males.Name = "Males";
            this.Males.Properties.Caption = "Hide Male Students";
            this.Males.Size = new System.Drawing.Size(121, 19);
            this.Males.TabIndex = 17;
            this.Males.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Active
            // 
            this.Active.Location = new System.Drawing.Point(773, 22);
            this.Active.Name = "Active";
            this.Active.Properties.Caption = "Hide Active";
            this.Active.Size = new System.Drawing.Size(121, 19);
            this.Active.TabIndex = 16;
            this.Active.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Withdraw
            // 
            this.Withdraw.Location = new System.Drawing.Point(478, 60);
            this.Withdraw.Name = "Withdraw";
            this.Withdraw.Properties.Caption = "Hide Withdraw";
            this.Withdraw.Size = new System.Drawing.Size(121, 19);
            this.Withdraw.TabIndex = 15;
            this.Withdraw.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // StruckOff
            // 
            this.StruckOff.Location = new System.Drawing.Point(335, 60);
            this.StruckOff.Name = "StruckOff";
            this.StruckOff.Properties.Caption = "Hide Struck Off";
            this.StruckOff.Size = new System.Drawing.Size(121, 19);
            this.StruckOff.TabIndex = 14;
            this.StruckOff.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Transport
            // 
            this.Transport.Location = new System.Drawing.Point(335, 41);
            this.Transport.Name = "Transport";
            this.Transport.Properties.Caption = "Hide Transport";
            this.Transport.Size = new System.Drawing.Size(121, 19);
            this.Transport.TabIndex = 13;
            this.Transport.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // DayScholars
            // 
            this.DayScholars.Location = new System.Drawing.Point(335, 22);
            this.DayScholars.Name = "DayScholars";
            this.DayScholars.Properties.Caption = "Hide Day-Scholars";
            this.DayScholars.Size = new System.Drawing.Size(121, 19);
            this.DayScholars.TabIndex = 12;
            this.DayScholars.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Food
            // 
            this.Food.Location = new System.Drawing.Point(218, 60);
            this.Food.Name = "Food";
            this.Food.Properties.Caption = "Hide Food";
            this.Food.Size = new System.Drawing.Size(101, 19);
            this.Food.TabIndex = 11;
            this.Food.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Boarders
            // 
            this.Boarders.Location = new System.Drawing.Point(218, 41);
            this.Boarders.Name = "Boarders";
            this.Boarders.Properties.Caption = "Hide Boarders";
            this.Boarders.Size = new System.Drawing.Size(101, 19);
            this.Boarders.TabIndex = 10;
            this.Boarders.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // Totals
            // 
            this.Totals.Location = new System.Drawing.Point(218, 22);
            this.Totals.Name = "Totals";
            this.Totals.Properties.Caption = "Hide Totals";
            this.Totals.Size = new System.Drawing.Size(75, 19);
            this.Totals.TabIndex = 9;
            this.Totals.CheckStateChanged += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "Class";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(64, 51);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 7;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Image = global::My.Resources.Resources.exit;
            this.simpleButton2.Location = new System.Drawing.Point(859, 53);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 3;
            this.simpleButton2.Text = "Close";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new System.Drawing.Point(772, 53);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(81, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Refresh";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Till Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(64, 25);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(133, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // DataTable1TableAdapter
            // 
            this.DataTable1TableAdapter.ClearBeforeFill = true;
            // 
            // StrengthReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 443);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "StrengthReport";
            this.ShowIcon = false;
            this.Text = "Strength Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountChart_FormClosing);
            this.Load += new System.EventHandler(this.AccountChart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DataTable1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StrthRptDS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Balance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Paid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Females.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Males.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Active.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Withdraw.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StruckOff.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Transport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DayScholars.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Food.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Boarders.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Totals.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public StrengthReport()
        {
            InitializeComponent();

            // The first instance constructed becomes the default, even when it was created with
            // new, and is cleared from it on close like one that Default creates.
            if (defaultInstance == null)
            {
                defaultInstance = this;
                this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
            }
        }

        public static StrengthReport Default
        {
            get
            {
                // After the form closes, the handler has cleared the field, so this branch builds
                // a new form instead of returning the closed one.
                if (defaultInstance == null)
                {
                    defaultInstance = new StrengthReport();
                    defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }
        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        /// <summary>
        /// In the code shown, this helper is used only to fill the class combo box.
        /// </summary>
        MyModule Fn = new MyModule();


        private void AccountChart_Load(object sender, EventArgs e)
        {
            // The union adds one extra row, '%' with 'ALL', to the class names; whatever value the
            // combo box selects after filling is what the Fill below receives.
            Fn.fillCombo(comboBox1, "SELECT Class_Name,Class_Name FROM tblClass union select '%','ALL'");
            this.TblCompanyTableAdapter.Fill(this.CompanyLogo.TblCompany, MyModule.CompID);
            // The report is drawn here without ShowHide, so until the first refresh or check box
            // change its parameters keep whatever defaults the report defines.
            this.DataTable1TableAdapter.Fill(this.StrthRptDS.DataTable1, comboBox1.SelectedValue.ToString(),dateTimePicker1.Value);
            this.reportViewer1.RefreshReport();
            // Exposes this viewer through a static field of MyModule, so code outside the form can
            // reach the loaded report.
            MyModule.rpt = reportViewer1;
            FrmMain.Default.grpExport2.Visible = true;
        }
        private void AccountChart_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Undoes the Load step that showed the export group, so the group is hidden again once
            // this form closes.
            FrmMain.Default.grpExport2.Visible = false;
        }
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Handles the Refresh button and all thirteen check boxes. With ClearBeforeFill set, the
        /// Fill replaces the table's rows instead of adding to them, and ShowHide must run
        /// afterwards because its RefreshReport redraws from the refilled table.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A typed class name that is not in the list leaves no selected value; it then passes
            // as an empty name, which matches no class.
            this.DataTable1TableAdapter.Fill(this.StrthRptDS.DataTable1, Convert.ToString(comboBox1.SelectedValue), dateTimePicker1.Value);
            ShowHide();
        }
        /// <summary>
        /// Sends each check box's Checked value as the text "True" or "False" under a parameter of
        /// the same name. The false third argument keeps the parameter out of the viewer's prompt
        /// area. There are fourteen SetParameters calls, each passing one parameter, followed by a
        /// single RefreshReport that redraws.
        /// </summary>
        private void ShowHide()
        {
            Microsoft.Reporting.WinForms.ReportParameter p1;
            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Totals",this.Totals.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Boarders", this.Boarders.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Food", this.Food.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("DayScholars", this.DayScholars.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Transport", this.Transport.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("StruckOff", this.StruckOff.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Withdraw", this.Withdraw.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Active", this.Active.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Males", this.Males.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Females", this.Females.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Fee", this.Fee.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Paid", this.Paid.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            p1 = new Microsoft.Reporting.WinForms.ReportParameter("Balance", this.Balance.Checked.ToString(), false);
            this.reportViewer1.LocalReport.SetParameters(p1);

            // Uses the picker's displayed text rather than its value, so the header follows the dd
            // MMMM yyyy custom format: two-digit day, full month name, four-digit year.
            p1 = new Microsoft.Reporting.WinForms.ReportParameter("ReportParameter1", "Till Date: " + dateTimePicker1.Text, false);
            this.reportViewer1.LocalReport.SetParameters(p1);
            this.reportViewer1.RefreshReport();

        }
    }
}
