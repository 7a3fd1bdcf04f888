using AccountSystem;
namespace AccountSystem
{
    partial class PayRec
    {
        public PayRec()
            : base()
        {
            this.InitializeComponent();
            if ((PayRec.defaultInstance == null))
            {
                PayRec.defaultInstance = this;
            }
        }
        public static PayRec Default
        {
            get
            {
                if ((PayRec.defaultInstance == null))
                {
                    PayRec.defaultInstance = new PayRec();
                    defaultInstance.FormClosed +=
                        new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return PayRec.defaultInstance;
            }
        }
        private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region "Windows Form Designer generated code "
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PayRec));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
            this.dgv_Sale_detail = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_total = new System.Windows.Forms.TextBox();
            this.grpbx_purchase = new System.Windows.Forms.GroupBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lbl_Sale_Customer = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.lbl_Sale_date = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.datetime_sale = new System.Windows.Forms.DateTimePicker();
            this.cbo_customer = new System.Windows.Forms.ComboBox();
            this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.lbl_Sale_bill_no = new System.Windows.Forms.Label();
            this.txt_sale_billno = new System.Windows.Forms.TextBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sale_save = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCash = new DevExpress.XtraTab.XtraTabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.cboAccCash = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optCash = new System.Windows.Forms.RadioButton();
            this.optCheque = new System.Windows.Forms.RadioButton();
            this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.x = new System.Windows.Forms.DataGridViewImageColumn();
            this.SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grp_bx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
            this.grpbx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
            this.xtraTabControl2.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabCash.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_bx_purchase
            // 
            this.grp_bx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grp_bx_purchase.Controls.Add(this.dgv_Sale_detail);
            this.grp_bx_purchase.Controls.Add(this.panel1);
            this.grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Left;
            this.grp_bx_purchase.Location = new System.Drawing.Point(0, 157);
            this.grp_bx_purchase.Name = "grp_bx_purchase";
            this.grp_bx_purchase.Size = new System.Drawing.Size(594, 177);
            this.grp_bx_purchase.TabIndex = 20;
            this.grp_bx_purchase.TabStop = false;
            // 
            // dgv_Sale_detail
            // 
            this.dgv_Sale_detail.AllowUserToAddRows = false;
            this.dgv_Sale_detail.AllowUserToDeleteRows = false;
            this.dgv_Sale_detail.AllowUserToResizeColumns = false;
            this.dgv_Sale_detail.AllowUserToResizeRows = false;
            this.dgv_Sale_detail.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Sale_detail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Sale_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_Sale_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Sale_detail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gdv_prod_name,
            this.Prchse_Prod_Amount,
            this.x,
            this.SaleDet_id});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Sale_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sale_detail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_Sale_detail.GridColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.Location = new System.Drawing.Point(129, 16);
            this.dgv_Sale_detail.Name = "dgv_Sale_detail";
            this.dgv_Sale_detail.ReadOnly = true;
            this.dgv_Sale_detail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgv_Sale_detail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgv_Sale_detail.RowHeadersVisible = false;
            this.dgv_Sale_detail.Size = new System.Drawing.Size(462, 158);
            this.dgv_Sale_detail.TabIndex = 16;
            this.dgv_Sale_detail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellClick);
            this.dgv_Sale_detail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellEndEdit);
            this.dgv_Sale_detail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellEnter);
            this.dgv_Sale_detail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Sale_detail_CellFormatting);
            this.dgv_Sale_detail.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellLeave);
            this.dgv_Sale_detail.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Sale_detail_CellMouseMove);
            this.dgv_Sale_detail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellValidated);
            this.dgv_Sale_detail.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_Sale_detail_DataBindingComplete);
            this.dgv_Sale_detail.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_Sale_detail_EditingControlShowing);
            this.dgv_Sale_detail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_Sale_detail_KeyDown);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 158);
            this.panel1.TabIndex = 17;
            // 
            // txt_total
            // 
            this.txt_total.BackColor = System.Drawing.Color.White;
            this.txt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_total.Location = new System.Drawing.Point(434, 9);
            this.txt_total.Name = "txt_total";
            this.txt_total.ReadOnly = true;
            this.txt_total.Size = new System.Drawing.Size(124, 23);
            this.txt_total.TabIndex = 20;
            this.txt_total.TextChanged += new System.EventHandler(this.txt_total_TextChanged);
            // 
            // grpbx_purchase
            // 
            this.grpbx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grpbx_purchase.Controls.Add(this.groupControl1);
            this.grpbx_purchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbx_purchase.Location = new System.Drawing.Point(0, 0);
            this.grpbx_purchase.Name = "grpbx_purchase";
            this.grpbx_purchase.Size = new System.Drawing.Size(602, 157);
            this.grpbx_purchase.TabIndex = 19;
            this.grpbx_purchase.TabStop = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_Sale_Customer);
            this.groupControl1.Controls.Add(this.dateTimePicker1);
            this.groupControl1.Controls.Add(this.lbl_Sale_date);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.datetime_sale);
            this.groupControl1.Controls.Add(this.cbo_customer);
            this.groupControl1.Controls.Add(this.xtraTabControl2);
            this.groupControl1.Location = new System.Drawing.Point(6, 11);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(585, 139);
            this.groupControl1.TabIndex = 22;
            // 
            // lbl_Sale_Customer
            // 
            this.lbl_Sale_Customer.AutoSize = true;
            this.lbl_Sale_Customer.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_Customer.Location = new System.Drawing.Point(14, 78);
            this.lbl_Sale_Customer.Name = "lbl_Sale_Customer";
            this.lbl_Sale_Customer.Size = new System.Drawing.Size(45, 17);
            this.lbl_Sale_Customer.TabIndex = 2;
            this.lbl_Sale_Customer.Text = "Name";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "MMMM yyyy";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(123, 106);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(139, 20);
            this.dateTimePicker1.TabIndex = 10;
            // 
            // lbl_Sale_date
            // 
            this.lbl_Sale_date.AutoSize = true;
            this.lbl_Sale_date.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sale_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_date.Location = new System.Drawing.Point(327, 41);
            this.lbl_Sale_date.Name = "lbl_Sale_date";
            this.lbl_Sale_date.Size = new System.Drawing.Size(97, 17);
            this.lbl_Sale_date.TabIndex = 0;
            this.lbl_Sale_date.Text = "Payment Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(14, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Pay Month";
            // 
            // datetime_sale
            // 
            this.datetime_sale.CustomFormat = "dd MMMM yyyy";
            this.datetime_sale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datetime_sale.Location = new System.Drawing.Point(429, 39);
            this.datetime_sale.Name = "datetime_sale";
            this.datetime_sale.Size = new System.Drawing.Size(139, 20);
            this.datetime_sale.TabIndex = 3;
            // 
            // cbo_customer
            // 
            this.cbo_customer.BackColor = System.Drawing.Color.White;
            this.cbo_customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbo_customer.Enabled = false;
            this.cbo_customer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbo_customer.ForeColor = System.Drawing.Color.Black;
            this.cbo_customer.FormattingEnabled = true;
            this.cbo_customer.Location = new System.Drawing.Point(123, 76);
            this.cbo_customer.Name = "cbo_customer";
            this.cbo_customer.Size = new System.Drawing.Size(286, 21);
            this.cbo_customer.TabIndex = 8;
            // 
            // xtraTabControl2
            // 
            this.xtraTabControl2.Location = new System.Drawing.Point(5, 8);
            this.xtraTabControl2.Name = "xtraTabControl2";
            this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl2.Size = new System.Drawing.Size(575, 63);
            this.xtraTabControl2.TabIndex = 13;
            this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.lbl_Sale_bill_no);
            this.xtraTabPage1.Controls.Add(this.txt_sale_billno);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(568, 34);
            this.xtraTabPage1.Text = "Search By Slip";
            // 
            // lbl_Sale_bill_no
            // 
            this.lbl_Sale_bill_no.AutoSize = true;
            this.lbl_Sale_bill_no.BackColor = System.Drawing.Color.Transparent;
            this.lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_bill_no.Location = new System.Drawing.Point(10, 8);
            this.lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
            this.lbl_Sale_bill_no.Size = new System.Drawing.Size(71, 17);
            this.lbl_Sale_bill_no.TabIndex = 1;
            this.lbl_Sale_bill_no.Text = "Pay Slip #";
            // 
            // txt_sale_billno
            // 
            this.txt_sale_billno.Location = new System.Drawing.Point(119, 6);
            this.txt_sale_billno.Name = "txt_sale_billno";
            this.txt_sale_billno.Size = new System.Drawing.Size(139, 20);
            this.txt_sale_billno.TabIndex = 6;
            this.txt_sale_billno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sale_billno_KeyPress);
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.label1);
            this.xtraTabPage2.Controls.Add(this.textBox1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(568, 34);
            this.xtraTabPage2.Text = "Empolyee No.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Empolyee #";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(116, 6);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(139, 20);
            this.textBox1.TabIndex = 8;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_close);
            this.groupBox1.Controls.Add(this.btn_sale_save);
            this.groupBox1.Controls.Add(this.xtraTabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 334);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(602, 171);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(509, 140);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(84, 24);
            this.btn_close.TabIndex = 30;
            this.btn_close.Text = "&Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_sale_save
            // 
            this.btn_sale_save.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btn_sale_save.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_sale_save.Appearance.Options.UseFont = true;
            this.btn_sale_save.Appearance.Options.UseForeColor = true;
            this.btn_sale_save.Image = global::My.Resources.Resources.save_all;
            this.btn_sale_save.Location = new System.Drawing.Point(419, 140);
            this.btn_sale_save.Name = "btn_sale_save";
            this.btn_sale_save.Size = new System.Drawing.Size(84, 24);
            this.btn_sale_save.TabIndex = 31;
            this.btn_sale_save.Text = "&Update";
            this.btn_sale_save.Click += new System.EventHandler(this.btn_prchse_save_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtraTabControl1.Location = new System.Drawing.Point(5, 13);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabCash;
            this.xtraTabControl1.Size = new System.Drawing.Size(589, 121);
            this.xtraTabControl1.TabIndex = 25;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCash});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabCash
            // 
            this.tabCash.Controls.Add(this.label9);
            this.tabCash.Controls.Add(this.textBox5);
            this.tabCash.Controls.Add(this.label8);
            this.tabCash.Controls.Add(this.txt_total);
            this.tabCash.Controls.Add(this.textBox4);
            this.tabCash.Controls.Add(this.label6);
            this.tabCash.Controls.Add(this.label3);
            this.tabCash.Controls.Add(this.lblCheque);
            this.tabCash.Controls.Add(this.txtCheque);
            this.tabCash.Controls.Add(this.cboAccCash);
            this.tabCash.Controls.Add(this.groupBox2);
            this.tabCash.Name = "tabCash";
            this.tabCash.Size = new System.Drawing.Size(582, 92);
            this.tabCash.Text = "Payment Mode";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(384, 65);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Balance";
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(435, 62);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(124, 20);
            this.textBox5.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(402, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Paid";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(435, 36);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(124, 20);
            this.textBox4.TabIndex = 20;
            this.textBox4.Text = "0";
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(353, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Total Payables";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Cash Account";
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(30, 68);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(64, 13);
            this.lblCheque.TabIndex = 12;
            this.lblCheque.Text = "Cheque No.";
            this.lblCheque.Visible = false;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(101, 65);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(135, 20);
            this.txtCheque.TabIndex = 11;
            this.txtCheque.Visible = false;
            // 
            // cboAccCash
            // 
            this.cboAccCash.FormattingEnabled = true;
            this.cboAccCash.Location = new System.Drawing.Point(101, 41);
            this.cboAccCash.Name = "cboAccCash";
            this.cboAccCash.Size = new System.Drawing.Size(247, 21);
            this.cboAccCash.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optCash);
            this.groupBox2.Controls.Add(this.optCheque);
            this.groupBox2.Location = new System.Drawing.Point(5, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(327, 34);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // optCash
            // 
            this.optCash.AutoSize = true;
            this.optCash.Checked = true;
            this.optCash.Location = new System.Drawing.Point(11, 11);
            this.optCash.Name = "optCash";
            this.optCash.Size = new System.Drawing.Size(93, 17);
            this.optCash.TabIndex = 1;
            this.optCash.TabStop = true;
            this.optCash.Text = "Cash Payment";
            this.optCash.UseVisualStyleBackColor = true;
            this.optCash.CheckedChanged += new System.EventHandler(this.optCash_CheckedChanged);
            // 
            // optCheque
            // 
            this.optCheque.AutoSize = true;
            this.optCheque.Location = new System.Drawing.Point(132, 11);
            this.optCheque.Name = "optCheque";
            this.optCheque.Size = new System.Drawing.Size(62, 17);
            this.optCheque.TabIndex = 0;
            this.optCheque.Text = "Cheque";
            this.optCheque.UseVisualStyleBackColor = true;
            this.optCheque.CheckedChanged += new System.EventHandler(this.optCheque_CheckedChanged);
            // 
            // gdv_prod_name
            // 
            this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Pay";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.ReadOnly = true;
            this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 300;
            // 
            // Prchse_Prod_Amount
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle2;
            this.Prchse_Prod_Amount.HeaderText = "Amount";
            this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            this.Prchse_Prod_Amount.ReadOnly = true;
            this.Prchse_Prod_Amount.Width = 130;
            // 
            // x
            // 
            this.x.HeaderText = "";
            this.x.Name = "x";
            this.x.ReadOnly = true;
            this.x.Visible = false;
            this.x.Width = 30;
            // 
            // SaleDet_id
            // 
            this.SaleDet_id.HeaderText = "ID";
            this.SaleDet_id.Name = "SaleDet_id";
            this.SaleDet_id.ReadOnly = true;
            this.SaleDet_id.Visible = false;
            this.SaleDet_id.Width = 5;
            // 
            // PayRec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 505);
            this.Controls.Add(this.grp_bx_purchase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbx_purchase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PayRec";
            this.Text = "Fee Reciept";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Sale_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Sale_Load);
            this.grp_bx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).EndInit();
            this.grpbx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).EndInit();
            this.xtraTabControl2.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabCash.ResumeLayout(false);
            this.tabCash.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private static PayRec defaultInstance;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grp_bx_purchase;
        public System.Windows.Forms.DataGridView dgv_Sale_detail;
        private System.Windows.Forms.GroupBox grpbx_purchase;
        private System.Windows.Forms.ComboBox cbo_customer;
        private System.Windows.Forms.DateTimePicker datetime_sale;
        private System.Windows.Forms.Label lbl_Sale_date;
        private System.Windows.Forms.Label lbl_Sale_Customer;
        private System.Windows.Forms.Label lbl_Sale_bill_no;
        public System.Windows.Forms.TextBox txt_sale_billno;
        private System.Windows.Forms.GroupBox groupBox1;
        internal DevExpress.XtraEditors.SimpleButton btn_close;
        internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
        private System.Windows.Forms.TextBox txt_total;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabCash;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCheque;
        public System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.ComboBox cboAccCash;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton optCash;
        private System.Windows.Forms.RadioButton optCheque;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_Prod_Amount;
        private System.Windows.Forms.DataGridViewImageColumn x;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleDet_id;
    }
}
