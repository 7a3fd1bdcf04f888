namespace AccountSystem
{
    public partial class Frm_Sale : System.Windows.Forms.Form
    {

        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Sale));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
            this.dgv_Sale_detail = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_total = new System.Windows.Forms.TextBox();
            this.grpbx_purchase = new System.Windows.Forms.GroupBox();
            this.cbo_customer = new System.Windows.Forms.ComboBox();
            this.txt_sale_billno = new System.Windows.Forms.TextBox();
            this.datetime_sale = new System.Windows.Forms.DateTimePicker();
            this.lbl_Sale_date = new System.Windows.Forms.Label();
            this.lbl_Sale_Customer = new System.Windows.Forms.Label();
            this.lbl_Sale_bill_no = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sale_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_purchase_find = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCash = new DevExpress.XtraTab.XtraTabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.cboAccCash = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optCash = new System.Windows.Forms.RadioButton();
            this.optCheque = new System.Windows.Forms.RadioButton();
            this.tabCredit = new DevExpress.XtraTab.XtraTabPage();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtOpening = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboAccVendors = new System.Windows.Forms.ComboBox();
            this.Barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.prchse_prod_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prchse_prod_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_Prchse_prod_Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.x = new System.Windows.Forms.DataGridViewImageColumn();
            this.SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grp_bx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
            this.grpbx_purchase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabCash.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabCredit.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_bx_purchase
            // 
            this.grp_bx_purchase.Controls.Add(this.dgv_Sale_detail);
            this.grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_bx_purchase.Location = new System.Drawing.Point(0, 111);
            this.grp_bx_purchase.Name = "grp_bx_purchase";
            this.grp_bx_purchase.Size = new System.Drawing.Size(747, 287);
            this.grp_bx_purchase.TabIndex = 20;
            this.grp_bx_purchase.TabStop = false;
            // 
            // dgv_Sale_detail
            // 
            this.dgv_Sale_detail.AllowUserToResizeColumns = false;
            this.dgv_Sale_detail.AllowUserToResizeRows = false;
            this.dgv_Sale_detail.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_Sale_detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Sale_detail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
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
            this.Barcode,
            this.gdv_prod_name,
            this.prchse_prod_rate,
            this.Prchse_prod_qty,
            this.dgv_Prchse_prod_Unit,
            this.Prchse_Prod_Amount,
            this.x,
            this.SaleDet_id});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_Sale_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sale_detail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_Sale_detail.Location = new System.Drawing.Point(3, 16);
            this.dgv_Sale_detail.Name = "dgv_Sale_detail";
            this.dgv_Sale_detail.RowHeadersVisible = false;
            this.dgv_Sale_detail.Size = new System.Drawing.Size(741, 268);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(466, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 21;
            this.label1.Text = "Total Amount";
            // 
            // txt_total
            // 
            this.txt_total.BackColor = System.Drawing.SystemColors.Control;
            this.txt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_total.Location = new System.Drawing.Point(588, 49);
            this.txt_total.Name = "txt_total";
            this.txt_total.Size = new System.Drawing.Size(124, 23);
            this.txt_total.TabIndex = 20;
            this.txt_total.TextChanged += new System.EventHandler(this.txt_total_TextChanged);
            // 
            // grpbx_purchase
            // 
            this.grpbx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grpbx_purchase.Controls.Add(this.cbo_customer);
            this.grpbx_purchase.Controls.Add(this.txt_sale_billno);
            this.grpbx_purchase.Controls.Add(this.datetime_sale);
            this.grpbx_purchase.Controls.Add(this.lbl_Sale_date);
            this.grpbx_purchase.Controls.Add(this.lbl_Sale_Customer);
            this.grpbx_purchase.Controls.Add(this.lbl_Sale_bill_no);
            this.grpbx_purchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbx_purchase.Location = new System.Drawing.Point(0, 0);
            this.grpbx_purchase.Name = "grpbx_purchase";
            this.grpbx_purchase.Size = new System.Drawing.Size(747, 111);
            this.grpbx_purchase.TabIndex = 19;
            this.grpbx_purchase.TabStop = false;
            // 
            // cbo_customer
            // 
            this.cbo_customer.FormattingEnabled = true;
            this.cbo_customer.Location = new System.Drawing.Point(125, 70);
            this.cbo_customer.Name = "cbo_customer";
            this.cbo_customer.Size = new System.Drawing.Size(328, 21);
            this.cbo_customer.TabIndex = 8;
            this.cbo_customer.SelectedIndexChanged += new System.EventHandler(this.cbo_customer_SelectedIndexChanged);
            // 
            // txt_sale_billno
            // 
            this.txt_sale_billno.Location = new System.Drawing.Point(125, 44);
            this.txt_sale_billno.Name = "txt_sale_billno";
            this.txt_sale_billno.Size = new System.Drawing.Size(100, 20);
            this.txt_sale_billno.TabIndex = 6;
            this.txt_sale_billno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sale_billno_KeyPress);
            // 
            // datetime_sale
            // 
            this.datetime_sale.CustomFormat = "dd-MMMM-yyyy";
            this.datetime_sale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datetime_sale.Location = new System.Drawing.Point(570, 19);
            this.datetime_sale.Name = "datetime_sale";
            this.datetime_sale.Size = new System.Drawing.Size(139, 20);
            this.datetime_sale.TabIndex = 3;
            // 
            // lbl_Sale_date
            // 
            this.lbl_Sale_date.AutoSize = true;
            this.lbl_Sale_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_date.Location = new System.Drawing.Point(529, 21);
            this.lbl_Sale_date.Name = "lbl_Sale_date";
            this.lbl_Sale_date.Size = new System.Drawing.Size(38, 17);
            this.lbl_Sale_date.TabIndex = 0;
            this.lbl_Sale_date.Text = "Date";
            // 
            // lbl_Sale_Customer
            // 
            this.lbl_Sale_Customer.AutoSize = true;
            this.lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_Customer.Location = new System.Drawing.Point(16, 72);
            this.lbl_Sale_Customer.Name = "lbl_Sale_Customer";
            this.lbl_Sale_Customer.Size = new System.Drawing.Size(68, 17);
            this.lbl_Sale_Customer.TabIndex = 2;
            this.lbl_Sale_Customer.Text = "Customer";
            // 
            // lbl_Sale_bill_no
            // 
            this.lbl_Sale_bill_no.AutoSize = true;
            this.lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_bill_no.Location = new System.Drawing.Point(16, 46);
            this.lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
            this.lbl_Sale_bill_no.Size = new System.Drawing.Size(89, 17);
            this.lbl_Sale_bill_no.TabIndex = 1;
            this.lbl_Sale_bill_no.Text = "Sale Order #";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btn_close);
            this.groupBox1.Controls.Add(this.btn_sale_save);
            this.groupBox1.Controls.Add(this.btn_purchase_find);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_total);
            this.groupBox1.Controls.Add(this.xtraTabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 398);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(747, 153);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Appearance.Options.UseForeColor = true;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(381, 125);
            this.btnPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(84, 23);
            this.btnPrint.TabIndex = 33;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(651, 124);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(84, 24);
            this.btn_close.TabIndex = 30;
            this.btn_close.Text = "&Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_sale_save
            // 
            this.btn_sale_save.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_sale_save.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_sale_save.Appearance.Options.UseFont = true;
            this.btn_sale_save.Appearance.Options.UseForeColor = true;
            this.btn_sale_save.Image = global::My.Resources.Resources.save_all;
            this.btn_sale_save.Location = new System.Drawing.Point(561, 124);
            this.btn_sale_save.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_sale_save.Name = "btn_sale_save";
            this.btn_sale_save.Size = new System.Drawing.Size(84, 24);
            this.btn_sale_save.TabIndex = 31;
            this.btn_sale_save.Text = "&Save";
            this.btn_sale_save.Click += new System.EventHandler(this.btn_prchse_save_Click);
            // 
            // btn_purchase_find
            // 
            this.btn_purchase_find.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_purchase_find.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btn_purchase_find.Appearance.Options.UseFont = true;
            this.btn_purchase_find.Appearance.Options.UseForeColor = true;
            this.btn_purchase_find.Image = ((System.Drawing.Image)(resources.GetObject("btn_purchase_find.Image")));
            this.btn_purchase_find.Location = new System.Drawing.Point(471, 124);
            this.btn_purchase_find.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_purchase_find.Name = "btn_purchase_find";
            this.btn_purchase_find.Size = new System.Drawing.Size(84, 24);
            this.btn_purchase_find.TabIndex = 32;
            this.btn_purchase_find.Text = "&Search";
            this.btn_purchase_find.Click += new System.EventHandler(this.btn_purchase_find_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtraTabControl1.Location = new System.Drawing.Point(5, 13);
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabCash;
            this.xtraTabControl1.Size = new System.Drawing.Size(730, 109);
            this.xtraTabControl1.TabIndex = 25;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCash,
            this.tabCredit});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabCash
            // 
            this.tabCash.Controls.Add(this.label3);
            this.tabCash.Controls.Add(this.lblCheque);
            this.tabCash.Controls.Add(this.txtCheque);
            this.tabCash.Controls.Add(this.cboAccCash);
            this.tabCash.Controls.Add(this.groupBox2);
            this.tabCash.Name = "tabCash";
            this.tabCash.Size = new System.Drawing.Size(723, 80);
            this.tabCash.Text = "On Cash";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(10, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Cash Account";
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(241, 21);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(64, 13);
            this.lblCheque.TabIndex = 12;
            this.lblCheque.Text = "Cheque No.";
            this.lblCheque.Visible = false;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(311, 18);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(135, 20);
            this.txtCheque.TabIndex = 11;
            this.txtCheque.Visible = false;
            // 
            // cboAccCash
            // 
            this.cboAccCash.FormattingEnabled = true;
            this.cboAccCash.Location = new System.Drawing.Point(104, 44);
            this.cboAccCash.Name = "cboAccCash";
            this.cboAccCash.Size = new System.Drawing.Size(300, 21);
            this.cboAccCash.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optCash);
            this.groupBox2.Controls.Add(this.optCheque);
            this.groupBox2.Location = new System.Drawing.Point(5, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 34);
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
            // tabCredit
            // 
            this.tabCredit.Controls.Add(this.txtBalance);
            this.tabCredit.Controls.Add(this.txtOpening);
            this.tabCredit.Controls.Add(this.label6);
            this.tabCredit.Controls.Add(this.label5);
            this.tabCredit.Controls.Add(this.label4);
            this.tabCredit.Controls.Add(this.cboAccVendors);
            this.tabCredit.Name = "tabCredit";
            this.tabCredit.Size = new System.Drawing.Size(723, 80);
            this.tabCredit.Text = "On Credit";
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Location = new System.Drawing.Point(582, 41);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(123, 20);
            this.txtBalance.TabIndex = 19;
            // 
            // txtOpening
            // 
            this.txtOpening.BackColor = System.Drawing.Color.White;
            this.txtOpening.Location = new System.Drawing.Point(103, 42);
            this.txtOpening.Name = "txtOpening";
            this.txtOpening.ReadOnly = true;
            this.txtOpening.Size = new System.Drawing.Size(123, 20);
            this.txtOpening.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(472, 45);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Total Balance";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(22, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "B/F";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Credit Account";
            // 
            // cboAccVendors
            // 
            this.cboAccVendors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboAccVendors.Enabled = false;
            this.cboAccVendors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAccVendors.FormattingEnabled = true;
            this.cboAccVendors.Location = new System.Drawing.Point(103, 13);
            this.cboAccVendors.Name = "cboAccVendors";
            this.cboAccVendors.Size = new System.Drawing.Size(350, 21);
            this.cboAccVendors.TabIndex = 14;
            this.cboAccVendors.SelectedIndexChanged += new System.EventHandler(this.cboAccVendors_SelectedIndexChanged);
            // 
            // Barcode
            // 
            this.Barcode.HeaderText = "Bar Code";
            this.Barcode.Name = "Barcode";
            // 
            // gdv_prod_name
            // 
            this.gdv_prod_name.DataPropertyName = "Product Name";
            this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Product Name";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 230;
            // 
            // prchse_prod_rate
            // 
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = null;
            this.prchse_prod_rate.DefaultCellStyle = dataGridViewCellStyle5;
            this.prchse_prod_rate.HeaderText = "Rate";
            this.prchse_prod_rate.Name = "prchse_prod_rate";
            // 
            // Prchse_prod_qty
            // 
            this.Prchse_prod_qty.HeaderText = "Quantity";
            this.Prchse_prod_qty.Name = "Prchse_prod_qty";
            this.Prchse_prod_qty.Width = 50;
            // 
            // dgv_Prchse_prod_Unit
            // 
            this.dgv_Prchse_prod_Unit.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.dgv_Prchse_prod_Unit.HeaderText = "Unit";
            this.dgv_Prchse_prod_Unit.Name = "dgv_Prchse_prod_Unit";
            this.dgv_Prchse_prod_Unit.ReadOnly = true;
            this.dgv_Prchse_prod_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Prchse_prod_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Prchse_Prod_Amount
            // 
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.Prchse_Prod_Amount.HeaderText = "Amount";
            this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            this.Prchse_Prod_Amount.ReadOnly = true;
            // 
            // x
            // 
            this.x.HeaderText = "";
            this.x.Name = "x";
            this.x.Width = 30;
            // 
            // SaleDet_id
            // 
            this.SaleDet_id.HeaderText = "ID";
            this.SaleDet_id.Name = "SaleDet_id";
            this.SaleDet_id.Visible = false;
            this.SaleDet_id.Width = 5;
            // 
            // Frm_Sale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 551);
            this.Controls.Add(this.grp_bx_purchase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbx_purchase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Sale";
            this.Text = "Sale";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Sale_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Sale_Load);
            this.grp_bx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).EndInit();
            this.grpbx_purchase.ResumeLayout(false);
            this.grpbx_purchase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabCash.ResumeLayout(false);
            this.tabCash.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabCredit.ResumeLayout(false);
            this.tabCredit.PerformLayout();
            this.ResumeLayout(false);

        }
        internal DevExpress.XtraEditors.SimpleButton btn_close;
        internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
        internal DevExpress.XtraEditors.SimpleButton btn_purchase_find;
        internal DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.GroupBox grp_bx_purchase;
        private System.Windows.Forms.GroupBox grpbx_purchase;
        private System.Windows.Forms.ComboBox cbo_customer;
        private System.Windows.Forms.DateTimePicker datetime_sale;
        private System.Windows.Forms.Label lbl_Sale_date;
        private System.Windows.Forms.Label lbl_Sale_Customer;
        private System.Windows.Forms.Label lbl_Sale_bill_no;
        private System.Windows.Forms.TextBox txt_total;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.DataGridView dgv_Sale_detail;
        public System.Windows.Forms.TextBox txt_sale_billno;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabCredit;
        private DevExpress.XtraTab.XtraTabPage tabCash;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCheque;
        public System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.ComboBox cboAccCash;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton optCash;
        private System.Windows.Forms.RadioButton optCheque;
        public System.Windows.Forms.TextBox txtBalance;
        public System.Windows.Forms.TextBox txtOpening;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboAccVendors;
        private MyModule Fn = new MyModule();
        private Value.MyDB fn = new Value.MyDB();
        public object[] temp1;
        private bool validate_Qty_price = true;
        private System.Windows.Forms.DataGridViewTextBoxColumn Barcode;
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn prchse_prod_rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_prod_qty;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgv_Prchse_prod_Unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_Prod_Amount;
        private System.Windows.Forms.DataGridViewImageColumn x;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleDet_id;
        System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();
    }
}
