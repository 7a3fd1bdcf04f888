namespace AccountSystem
{
    using System;
    using System.Windows.Forms;

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public partial class GenrateFee : Form
    {
        //Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var applevel_Class_IDLabel = new Label();
            var std_DOBLabel = new Label();
            var label2 = new Label();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenrateFee));
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.dgv_Sale_detail = new DataGridView();
            this.gdv_prod_name = new DataGridViewComboBoxColumn();
            this.Prchse_Prod_Amount = new DataGridViewTextBoxColumn();
            this.x = new DataGridViewImageColumn();
            this.checkBox1 = new CheckBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.comboBox1 = new ComboBox();
            this.Class_IDComboBox = new ComboBox();
            this.cbo_student = new ComboBox();
            this.forMonth = new DateTimePicker();
            this.lbl_Sale_Customer = new Label();
            this.groupBox1 = new GroupBox();
            this.radioButton2 = new RadioButton();
            this.radioButton1 = new RadioButton();
            this.textBox1 = new TextBox();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.textBox2 = new TextBox();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv_Sale_detail).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupControl2).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            //
            //applevel_Class_IDLabel
            //
            applevel_Class_IDLabel.AutoSize = true;
            applevel_Class_IDLabel.BackColor = System.Drawing.Color.Transparent;
            applevel_Class_IDLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            applevel_Class_IDLabel.Location = new System.Drawing.Point(16, 17);
            applevel_Class_IDLabel.Name = "applevel_Class_IDLabel";
            applevel_Class_IDLabel.Size = new System.Drawing.Size(97, 17);
            applevel_Class_IDLabel.TabIndex = 47;
            applevel_Class_IDLabel.Text = "Class/Section:";
            //
            //std_DOBLabel
            //
            std_DOBLabel.AutoSize = true;
            std_DOBLabel.BackColor = System.Drawing.Color.Transparent;
            std_DOBLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            std_DOBLabel.Location = new System.Drawing.Point(332, 17);
            std_DOBLabel.Name = "std_DOBLabel";
            std_DOBLabel.Size = new System.Drawing.Size(76, 17);
            std_DOBLabel.TabIndex = 49;
            std_DOBLabel.Text = "For Month:";
            //
            //label2
            //
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.Transparent;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            label2.Location = new System.Drawing.Point(234, 17);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(12, 17);
            label2.TabIndex = 56;
            label2.Text = "/";
            //
            //groupControl1
            //
            this.groupControl1.Controls.Add(this.dgv_Sale_detail);
            this.groupControl1.Controls.Add(this.checkBox1);
            this.groupControl1.Controls.Add(this.label1);
            this.groupControl1.Controls.Add(this.groupBox2);
            this.groupControl1.Controls.Add(this.textBox1);
            this.groupControl1.Location = new System.Drawing.Point(10, 7);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(565, 213);
            this.groupControl1.TabIndex = 16;
            //
            //dgv_Sale_detail
            //
            this.dgv_Sale_detail.AllowUserToResizeColumns = false;
            this.dgv_Sale_detail.AllowUserToResizeRows = false;
            this.dgv_Sale_detail.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.BorderStyle = BorderStyle.None;
            this.dgv_Sale_detail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            DataGridViewCellStyle cellStyle1 = new DataGridViewCellStyle();
            cellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle1.BackColor = System.Drawing.SystemColors.Control;
            cellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            cellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgv_Sale_detail.ColumnHeadersDefaultCellStyle = cellStyle1;
            this.dgv_Sale_detail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Sale_detail.Columns.AddRange(new DataGridViewColumn[] {
			this.gdv_prod_name,
			this.Prchse_Prod_Amount,
			this.x
		});
            DataGridViewCellStyle cellStyle2 = new DataGridViewCellStyle();
            cellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle2.BackColor = System.Drawing.SystemColors.Window;
            cellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgv_Sale_detail.DefaultCellStyle = cellStyle2;
            this.dgv_Sale_detail.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgv_Sale_detail.Enabled = false;
            this.dgv_Sale_detail.GridColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.Location = new System.Drawing.Point(133, 213);
            this.dgv_Sale_detail.Name = "dgv_Sale_detail";
            this.dgv_Sale_detail.RightToLeft = RightToLeft.No;
            this.dgv_Sale_detail.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgv_Sale_detail.RowHeadersVisible = false;
            this.dgv_Sale_detail.Size = new System.Drawing.Size(392, 115);
            this.dgv_Sale_detail.TabIndex = 59;
            this.dgv_Sale_detail.CellClick += new DataGridViewCellEventHandler(this.dgv_Sale_detail_CellClick);
            this.dgv_Sale_detail.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgv_Sale_detail_CellFormatting);
            this.dgv_Sale_detail.CellMouseMove += new DataGridViewCellMouseEventHandler(this.dgv_Sale_detail_CellMouseMove);
            //
            //gdv_prod_name
            //
            this.gdv_prod_name.DataPropertyName = "Product Name";
            this.gdv_prod_name.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Fee";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.Resizable = DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 230;
            //
            //Prchse_Prod_Amount
            //
            DataGridViewCellStyle cellStyle3 = new DataGridViewCellStyle();
            cellStyle3.Format = "N2";
            cellStyle3.NullValue = null;
            this.Prchse_Prod_Amount.DefaultCellStyle = cellStyle3;
            this.Prchse_Prod_Amount.HeaderText = "Amount";
            this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            //
            //x
            //
            this.x.HeaderText = "";
            this.x.Name = "x";
            this.x.Width = 30;
            //
            //checkBox1
            //
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(133, 190);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(114, 17);
            this.checkBox1.TabIndex = 58;
            this.checkBox1.Text = "Include Fee Below";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            //
            //label1
            //
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.label1.Location = new System.Drawing.Point(31, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 54;
            this.label1.Text = "Remarks:";
            //
            //groupBox2
            //
            this.groupBox2.Controls.Add(label2);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Controls.Add(this.Class_IDComboBox);
            this.groupBox2.Controls.Add(applevel_Class_IDLabel);
            this.groupBox2.Controls.Add(this.cbo_student);
            this.groupBox2.Controls.Add(this.forMonth);
            this.groupBox2.Controls.Add(this.lbl_Sale_Customer);
            this.groupBox2.Controls.Add(std_DOBLabel);
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Location = new System.Drawing.Point(15, 25);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(515, 110);
            this.groupBox2.TabIndex = 55;
            this.groupBox2.TabStop = false;
            //
            //comboBox1
            //
            this.comboBox1.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.comboBox1.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(248, 15);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(65, 21);
            this.comboBox1.TabIndex = 55;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            //Class_IDComboBox
            //
            this.Class_IDComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Class_IDComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Class_IDComboBox.FormattingEnabled = true;
            this.Class_IDComboBox.Location = new System.Drawing.Point(118, 15);
            this.Class_IDComboBox.Name = "Class_IDComboBox";
            this.Class_IDComboBox.Size = new System.Drawing.Size(114, 21);
            this.Class_IDComboBox.TabIndex = 48;
            this.Class_IDComboBox.SelectedValueChanged += new System.EventHandler(this.Class_IDComboBox_SelectedValueChanged);
            //
            //cbo_student
            //
            this.cbo_student.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbo_student.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbo_student.FormattingEnabled = true;
            this.cbo_student.Location = new System.Drawing.Point(118, 84);
            this.cbo_student.Name = "cbo_student";
            this.cbo_student.Size = new System.Drawing.Size(286, 21);
            this.cbo_student.TabIndex = 53;
            this.cbo_student.Visible = false;
            //
            //forMonth
            //
            this.forMonth.CustomFormat = "MMM yyyy";
            this.forMonth.Format = DateTimePickerFormat.Custom;
            this.forMonth.Location = new System.Drawing.Point(411, 15);
            this.forMonth.Name = "forMonth";
            this.forMonth.ShowUpDown = true;
            this.forMonth.Size = new System.Drawing.Size(98, 20);
            this.forMonth.TabIndex = 50;
            this.forMonth.Value = new DateTime(2012, 1, 1, 13, 47, 0, 0);
            //
            //lbl_Sale_Customer
            //
            this.lbl_Sale_Customer.AutoSize = true;
            this.lbl_Sale_Customer.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(0));
            this.lbl_Sale_Customer.Location = new System.Drawing.Point(16, 88);
            this.lbl_Sale_Customer.Name = "lbl_Sale_Customer";
            this.lbl_Sale_Customer.Size = new System.Drawing.Size(98, 17);
            this.lbl_Sale_Customer.TabIndex = 52;
            this.lbl_Sale_Customer.Text = "Student Name";
            this.lbl_Sale_Customer.Visible = false;
            //
            //groupBox1
            //
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(118, 42);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 39);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            //
            //radioButton2
            //
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(130, 15);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(94, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Single Student";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            //
            //radioButton1
            //
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(13, 14);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(84, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "All Students.";
            this.radioButton1.UseVisualStyleBackColor = false;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            //
            //textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(133, 141);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(392, 43);
            this.textBox1.TabIndex = 57;
            //
            //simpleButton1
            //
            this.simpleButton1.Image = (System.Drawing.Image)resources.GetObject("simpleButton1.Image");
            this.simpleButton1.Location = new System.Drawing.Point(329, 25);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(135, 23);
            this.simpleButton1.TabIndex = 54;
            this.simpleButton1.Text = "Generate Fee Challan";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            //
            //simpleButton2
            //
            this.simpleButton2.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.simpleButton2.Appearance.Options.UseForeColor = true;
            this.simpleButton2.Image = My.Resources.Resources.exit;
            this.simpleButton2.Location = new System.Drawing.Point(470, 25);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(88, 23);
            this.simpleButton2.TabIndex = 55;
            this.simpleButton2.Text = "Close";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            //
            //textBox2
            //
            this.textBox2.Location = new System.Drawing.Point(475, 109);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 58;
            //
            //groupControl2
            //
            this.groupControl2.Controls.Add(this.simpleButton3);
            this.groupControl2.Controls.Add(this.simpleButton1);
            this.groupControl2.Controls.Add(this.simpleButton2);
            this.groupControl2.Location = new System.Drawing.Point(10, 350);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(565, 57);
            this.groupControl2.TabIndex = 59;
            //
            //simpleButton3
            //
            this.simpleButton3.Image = (System.Drawing.Image)resources.GetObject("simpleButton3.Image");
            this.simpleButton3.Location = new System.Drawing.Point(171, 25);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(152, 23);
            this.simpleButton3.TabIndex = 56;
            this.simpleButton3.Text = "Preview Genrated Challan";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            //
            //dataGridViewTextBoxColumn1
            //
            DataGridViewCellStyle cellStyle4 = new DataGridViewCellStyle();
            cellStyle4.Format = "N2";
            cellStyle4.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = cellStyle4;
            this.dataGridViewTextBoxColumn1.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            //
            //GenrateFee
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(585, 410);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.textBox2);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "GenrateFee";
            this.ShowIcon = false;
            this.Text = "Generate Fee Challan";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.GenrateFee_Load);
            ((System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgv_Sale_detail).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.groupControl2).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ComboBox Class_IDComboBox;
        private DateTimePicker forMonth;
        private GroupBox groupBox1;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private ComboBox cbo_student;
        private Label lbl_Sale_Customer;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private TextBox textBox1;
        private Label label1;
        private TextBox textBox2;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private CheckBox checkBox1;
        public DataGridView dgv_Sale_detail;
        private DataGridViewComboBoxColumn gdv_prod_name;
        private DataGridViewTextBoxColumn Prchse_Prod_Amount;
        private DataGridViewImageColumn x;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private ComboBox comboBox1;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
    }
}
