namespace AccountSystem {
    partial class FeeRptDefaulter : global::System.Windows.Forms.Form {
        
        private global::Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.DateTimePicker dateTimePicker1;
        private global::System.Windows.Forms.BindingSource DataTable5BindingSource;
        private FeeReportDS FeeReportDS;
        private global::System.Windows.Forms.BindingSource TblCompanyBindingSource;
        private CompanyLogo CompanyLogo;
        private AccountSystem.FeeReportDSTableAdapters.DataTable5TableAdapter DataTable5TableAdapter;
        private AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter TblCompanyTableAdapter;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.ComboBox comboBox1;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.DateTimePicker dateTimePicker2;
        private global::System.Windows.Forms.BindingSource DataTable6BindingSource;
        private AccountSystem.FeeReportDSTableAdapters.DataTable6TableAdapter DataTable6TableAdapter;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            global::Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new global::Microsoft.Reporting.WinForms.ReportDataSource();
            global::Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new global::Microsoft.Reporting.WinForms.ReportDataSource();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FeeRptDefaulter));
            this.DataTable5BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.FeeReportDS = new AccountSystem.FeeReportDS();
            this.TblCompanyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.CompanyLogo = new AccountSystem.CompanyLogo();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.TblCompanyTableAdapter = new AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter();
            this.DataTable5TableAdapter = new AccountSystem.FeeReportDSTableAdapters.DataTable5TableAdapter();
            this.DataTable6BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.DataTable6TableAdapter = new AccountSystem.FeeReportDSTableAdapters.DataTable6TableAdapter();
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable5BindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.FeeReportDS)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable6BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // DataTable5BindingSource
            // 
            this.DataTable5BindingSource.DataMember = "DataTable5";
            this.DataTable5BindingSource.DataSource = this.FeeReportDS;
            // 
            // FeeReportDS
            // 
            this.FeeReportDS.DataSetName = "FeeReportDS";
            this.FeeReportDS.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // TblCompanyBindingSource
            // 
            this.TblCompanyBindingSource.DataMember = "TblCompany";
            this.TblCompanyBindingSource.DataSource = this.CompanyLogo;
            // 
            // CompanyLogo
            // 
            this.CompanyLogo.DataSetName = "CompanyLogo";
            this.CompanyLogo.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.DataTable5BindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.TblCompanyBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "AccountSystem.FeeDefaulter.rdlc";
            this.reportViewer1.Location = new global::System.Drawing.Point(0, 102);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.ShowExportButton = false;
            this.reportViewer1.ShowRefreshButton = false;
            this.reportViewer1.ShowStopButton = false;
            this.reportViewer1.Size = new global::System.Drawing.Size(903, 341);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Print += new Microsoft.Reporting.WinForms.ReportPrintEventHandler(this.reportViewer1_Print);
            this.reportViewer1.Drillthrough += new Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer1_Drillthrough);
            this.reportViewer1.StatusChanged += new global::System.EventHandler<global::System.EventArgs>(this.reportViewer1_StatusChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.simpleButton2);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.dateTimePicker2);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.comboBox1);
            this.groupControl1.Controls.Add(this.simpleButton1);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.dateTimePicker1);
            this.groupControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.groupControl1.Location = new global::System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new global::System.Drawing.Size(903, 102);
            this.groupControl1.TabIndex = 1;
            // 
            // simpleButton2
            // 
            this.simpleButton2.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Image = global::My.Resources.Resources.exit;
            this.simpleButton2.Location = new global::System.Drawing.Point(400, 72);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new global::System.Drawing.Size(88, 23);
            this.simpleButton2.TabIndex = 57;
            this.simpleButton2.Text = "Close";
            this.simpleButton2.Click += new global::System.EventHandler(this.simpleButton2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.Transparent;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new global::System.Drawing.Point(21, 55);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(97, 17);
            this.label3.TabIndex = 6;
            this.label3.Text = "Till Fee Month";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "MMMM yyyy";
            this.dateTimePicker2.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new global::System.Drawing.Point(145, 55);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new global::System.Drawing.Size(130, 20);
            this.dateTimePicker2.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = global::System.Drawing.Color.Transparent;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new global::System.Drawing.Point(321, 30);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(42, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "Class";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new global::System.Drawing.Point(367, 28);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new global::System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 3;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Image = ((global::System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.Location = new global::System.Drawing.Point(293, 72);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new global::System.Drawing.Size(101, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Refresh Report";
            this.simpleButton1.Click += new global::System.EventHandler(this.simpleButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = global::System.Drawing.Color.Transparent;
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new global::System.Drawing.Point(21, 30);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(119, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Till Payment Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new global::System.Drawing.Point(145, 28);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new global::System.Drawing.Size(130, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // TblCompanyTableAdapter
            // 
            this.TblCompanyTableAdapter.ClearBeforeFill = true;
            // 
            // DataTable5TableAdapter
            // 
            this.DataTable5TableAdapter.ClearBeforeFill = true;
            // 
            // DataTable6BindingSource
            // 
            this.DataTable6BindingSource.DataMember = "DataTable6";
            this.DataTable6BindingSource.DataSource = this.FeeReportDS;
            // 
            // DataTable6TableAdapter
            // 
            this.DataTable6TableAdapter.ClearBeforeFill = true;
            // 
            // FeeRptDefaulter
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(903, 443);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.groupControl1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FeeRptDefaulter";
            this.ShowIcon = false;
            this.Text = "Defaulter List";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.AccountChart_FormClosing);
            this.Load += new global::System.EventHandler(this.AccountChart_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable5BindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.FeeReportDS)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable6BindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private MyModule Fn = new MyModule();
        private global::Microsoft.Reporting.WinForms.ReportParameter param1 = new global::Microsoft.Reporting.WinForms.ReportParameter();
        private global::Microsoft.Reporting.WinForms.ReportParameter param2 = new global::Microsoft.Reporting.WinForms.ReportParameter();
        private global::Microsoft.Reporting.WinForms.ReportParameter param3 = new global::Microsoft.Reporting.WinForms.ReportParameter();

    }
}
