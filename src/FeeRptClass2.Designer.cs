namespace AccountSystem {
    
    
    public partial class FeeRptClass2 : global::System.Windows.Forms.Form {
        
        //O formulário substitui o Dispose para limpar a lista de componentes.
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private global::System.ComponentModel.IContainer components = null;
        
        //NOTA: o procedimento a seguir é exigido pelo Windows Form Designer
        //Pode ser modificado usando o Windows Form Designer.  
        //Não o modifique usando o editor de códigos.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            global::Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new global::Microsoft.Reporting.WinForms.ReportDataSource();
            global::Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new global::Microsoft.Reporting.WinForms.ReportDataSource();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FeeRptClass2));
            this.DataTable3BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.FeeReportDS = new global::AccountSystem.FeeReportDS();
            this.TblCompanyBindingSource = new global::System.Windows.Forms.BindingSource(this.components);
            this.CompanyLogo = new global::AccountSystem.CompanyLogo();
            reportViewer1 = new global::Microsoft.Reporting.WinForms.ReportViewer();
            groupControl1 = new global::DevExpress.XtraEditors.GroupControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.dateTimePicker2 = new global::System.Windows.Forms.DateTimePicker();
            this.label1 = new global::System.Windows.Forms.Label();
            this.dateTimePicker1 = new global::System.Windows.Forms.DateTimePicker();
            simpleButton1 = new global::DevExpress.XtraEditors.SimpleButton();
            this.DataTable3TableAdapter = new global::AccountSystem.FeeReportDSTableAdapters.DataTable3TableAdapter();
            this.TblCompanyTableAdapter = new global::AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter();
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable3BindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.FeeReportDS)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            this.SuspendLayout();
            //
            //DataTable3BindingSource
            //
            this.DataTable3BindingSource.DataMember = "DataTable3";
            this.DataTable3BindingSource.DataSource = this.FeeReportDS;
            //
            //FeeReportDS
            //
            this.FeeReportDS.DataSetName = "FeeReportDS";
            this.FeeReportDS.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            //
            //TblCompanyBindingSource
            //
            this.TblCompanyBindingSource.DataMember = "TblCompany";
            this.TblCompanyBindingSource.DataSource = this.CompanyLogo;
            //
            //CompanyLogo
            //
            this.CompanyLogo.DataSetName = "CompanyLogo";
            this.CompanyLogo.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            //
            //reportViewer1
            //
            this.reportViewer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.DataTable3BindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.TblCompanyBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "AccountSystem.FeeClassW2.rdlc";
            this.reportViewer1.Location = new global::System.Drawing.Point(0, 82);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new global::System.Drawing.Size(903, 361);
            this.reportViewer1.TabIndex = 0;
            this.reportViewer1.Drillthrough += new global::Microsoft.Reporting.WinForms.DrillthroughEventHandler(this.reportViewer1_Drillthrough);
            //
            //groupControl1
            //
            groupControl1.Controls.Add(this.simpleButton2);
            groupControl1.Controls.Add(this.dateTimePicker2);
            groupControl1.Controls.Add(this.label1);
            groupControl1.Controls.Add(this.dateTimePicker1);
            groupControl1.Controls.Add(simpleButton1);
            groupControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            groupControl1.Location = new global::System.Drawing.Point(0, 0);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new global::System.Drawing.Size(903, 82);
            groupControl1.TabIndex = 1;
            //
            //simpleButton2
            //
            this.simpleButton2.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Image = global::My.Resources.Resources.exit;
            this.simpleButton2.Location = new global::System.Drawing.Point(320, 54);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new global::System.Drawing.Size(88, 23);
            this.simpleButton2.TabIndex = 57;
            this.simpleButton2.Text = "Close";
            this.simpleButton2.Click += new global::System.EventHandler(this.simpleButton2_Click);
            //
            //dateTimePicker2
            //
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new global::System.Drawing.Point(277, 25);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new global::System.Drawing.Size(131, 20);
            this.dateTimePicker2.TabIndex = 6;
            //
            //simpleButton1
            //
            simpleButton1.Image = ((global::System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            simpleButton1.Location = new global::System.Drawing.Point(213, 54);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new global::System.Drawing.Size(101, 23);
            simpleButton1.TabIndex = 2;
            simpleButton1.Text = "Refresh Report";
            simpleButton1.Click += new global::System.EventHandler(this.simpleButton1_Click);
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new global::System.Drawing.Point(13, 27);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(98, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Fee Payments";
            //
            //dateTimePicker1
            //
            this.dateTimePicker1.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker1.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new global::System.Drawing.Point(137, 25);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new global::System.Drawing.Size(134, 20);
            this.dateTimePicker1.TabIndex = 4;
            //
            //DataTable3TableAdapter
            //
            this.DataTable3TableAdapter.ClearBeforeFill = true;
            //
            //TblCompanyTableAdapter
            //
            this.TblCompanyTableAdapter.ClearBeforeFill = true;
            //
            //FeeRptClass2
            //
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(903, 443);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(groupControl1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FeeRptClass2";
            this.ShowIcon = false;
            this.Text = "Fee Receipt Class Wise";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.AccountChart_FormClosing);
            this.Load += new global::System.EventHandler(this.AccountChart_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.DataTable3BindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.FeeReportDS)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.TblCompanyBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.CompanyLogo)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            groupControl1.PerformLayout();
            this.ResumeLayout(false);
        }
        private global::Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private global::DevExpress.XtraEditors.GroupControl groupControl1;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton1;
        private global::System.Windows.Forms.DateTimePicker dateTimePicker2;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.BindingSource DataTable3BindingSource;
        private FeeReportDS FeeReportDS;
        private System.Windows.Forms.BindingSource TblCompanyBindingSource;
        private CompanyLogo CompanyLogo;
        private AccountSystem.FeeReportDSTableAdapters.DataTable3TableAdapter DataTable3TableAdapter;
        private AccountSystem.CompanyLogoTableAdapters.TblCompanyTableAdapter TblCompanyTableAdapter;
        private global::DevExpress.XtraEditors.SimpleButton simpleButton2;
    }
}
