using My.Resources;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace AccountSystem
{
    public partial class FeeRecEdt : System.Windows.Forms.Form
    {
        private MyModule Fn = new MyModule();
        private Value.MyDB fn = new Value.MyDB();
        private bool tr = true;
        private ComboBox cb = new ComboBox();
        private bool cboChk = false;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeRecEdt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
            this.dgv_Sale_detail = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_sale_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_purchase_find = new DevExpress.XtraEditors.SimpleButton();
            this.label6 = new System.Windows.Forms.Label();
            this.lbl_Sale_date = new System.Windows.Forms.Label();
            this.datetime_sale = new System.Windows.Forms.DateTimePicker();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.cbo_customer = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.txt_sale_billno = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCheque = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.cboAccCash = new System.Windows.Forms.ComboBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.lbl_Sale_Customer = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbl_Sale_bill_no = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optCheque = new System.Windows.Forms.RadioButton();
            this.optCash = new System.Windows.Forms.RadioButton();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.grpbx_purchase = new System.Windows.Forms.GroupBox();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txt_total = new System.Windows.Forms.Label();
            this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.x = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grp_bx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpbx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_bx_purchase
            // 
            this.grp_bx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grp_bx_purchase.Controls.Add(this.dgv_Sale_detail);
            this.grp_bx_purchase.Controls.Add(this.panel1);
            this.grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Left;
            this.grp_bx_purchase.Location = new System.Drawing.Point(0, 161);
            this.grp_bx_purchase.Name = "grp_bx_purchase";
            this.grp_bx_purchase.Size = new System.Drawing.Size(603, 201);
            this.grp_bx_purchase.TabIndex = 20;
            this.grp_bx_purchase.TabStop = false;
            // 
            // dgv_Sale_detail
            // 
            this.dgv_Sale_detail.AllowUserToResizeColumns = false;
            this.dgv_Sale_detail.AllowUserToResizeRows = false;
            this.dgv_Sale_detail.BackgroundColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_Sale_detail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_Sale_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv_Sale_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Sale_detail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gdv_prod_name,
            this.Prchse_Prod_Amount,
            this.x,
            this.SaleDet_id});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv_Sale_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Sale_detail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv_Sale_detail.GridColor = System.Drawing.Color.White;
            this.dgv_Sale_detail.Location = new System.Drawing.Point(74, 16);
            this.dgv_Sale_detail.Name = "dgv_Sale_detail";
            this.dgv_Sale_detail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgv_Sale_detail.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgv_Sale_detail.RowHeadersVisible = false;
            this.dgv_Sale_detail.Size = new System.Drawing.Size(526, 182);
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btn_close);
            this.groupBox1.Controls.Add(this.btn_sale_save);
            this.groupBox1.Controls.Add(this.btn_purchase_find);
            this.groupBox1.Controls.Add(this.groupControl2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 362);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 117);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(27, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "Remarks:";
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Location = new System.Drawing.Point(115, 30);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(397, 30);
            this.textBox2.TabIndex = 24;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Appearance.Options.UseForeColor = true;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(239, 84);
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
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(509, 83);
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
            this.btn_sale_save.Location = new System.Drawing.Point(419, 83);
            this.btn_sale_save.Name = "btn_sale_save";
            this.btn_sale_save.Size = new System.Drawing.Size(84, 24);
            this.btn_sale_save.TabIndex = 31;
            this.btn_sale_save.Text = "&Update";
            this.btn_sale_save.Click += new System.EventHandler(this.btn_prchse_save_Click);
            // 
            // btn_purchase_find
            // 
            this.btn_purchase_find.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_purchase_find.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btn_purchase_find.Appearance.Options.UseFont = true;
            this.btn_purchase_find.Appearance.Options.UseForeColor = true;
            this.btn_purchase_find.Image = ((System.Drawing.Image)(resources.GetObject("btn_purchase_find.Image")));
            this.btn_purchase_find.Location = new System.Drawing.Point(329, 83);
            this.btn_purchase_find.Name = "btn_purchase_find";
            this.btn_purchase_find.Size = new System.Drawing.Size(84, 24);
            this.btn_purchase_find.TabIndex = 32;
            this.btn_purchase_find.Text = "&Search";
            this.btn_purchase_find.Visible = false;
            this.btn_purchase_find.Click += new System.EventHandler(this.btn_purchase_find_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(248, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Total Recievables";
            // 
            // lbl_Sale_date
            // 
            this.lbl_Sale_date.AutoSize = true;
            this.lbl_Sale_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_date.Location = new System.Drawing.Point(696, 36);
            this.lbl_Sale_date.Name = "lbl_Sale_date";
            this.lbl_Sale_date.Size = new System.Drawing.Size(97, 17);
            this.lbl_Sale_date.TabIndex = 0;
            this.lbl_Sale_date.Text = "Payment Date";
            // 
            // datetime_sale
            // 
            this.datetime_sale.CustomFormat = "dd MMMM yyyy";
            this.datetime_sale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datetime_sale.Location = new System.Drawing.Point(805, 36);
            this.datetime_sale.Name = "datetime_sale";
            this.datetime_sale.Size = new System.Drawing.Size(139, 20);
            this.datetime_sale.TabIndex = 3;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.dateTimePicker2);
            this.groupControl1.Controls.Add(this.groupBox2);
            this.groupControl1.Controls.Add(this.label9);
            this.groupControl1.Controls.Add(this.lbl_Sale_bill_no);
            this.groupControl1.Controls.Add(this.label7);
            this.groupControl1.Controls.Add(this.lbl_Sale_Customer);
            this.groupControl1.Controls.Add(this.textBox5);
            this.groupControl1.Controls.Add(this.cboAccCash);
            this.groupControl1.Controls.Add(this.dateTimePicker1);
            this.groupControl1.Controls.Add(this.txtCheque);
            this.groupControl1.Controls.Add(this.label8);
            this.groupControl1.Controls.Add(this.lblCheque);
            this.groupControl1.Controls.Add(this.label2);
            this.groupControl1.Controls.Add(this.txt_sale_billno);
            this.groupControl1.Controls.Add(this.textBox4);
            this.groupControl1.Controls.Add(this.label3);
            this.groupControl1.Controls.Add(this.cbo_customer);
            this.groupControl1.Location = new System.Drawing.Point(6, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(594, 138);
            this.groupControl1.TabIndex = 26;
            // 
            // cbo_customer
            // 
            this.cbo_customer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cbo_customer.Enabled = false;
            this.cbo_customer.FormattingEnabled = true;
            this.cbo_customer.Location = new System.Drawing.Point(129, 57);
            this.cbo_customer.Name = "cbo_customer";
            this.cbo_customer.Size = new System.Drawing.Size(286, 21);
            this.cbo_customer.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(20, 203);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Cash Account";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(464, 191);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(124, 20);
            this.textBox4.TabIndex = 20;
            this.textBox4.Text = "0";
            this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
            // 
            // txt_sale_billno
            // 
            this.txt_sale_billno.Location = new System.Drawing.Point(129, 31);
            this.txt_sale_billno.Name = "txt_sale_billno";
            this.txt_sale_billno.ReadOnly = true;
            this.txt_sale_billno.Size = new System.Drawing.Size(100, 20);
            this.txt_sale_billno.TabIndex = 6;
            this.txt_sale_billno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sale_billno_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(27, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 17);
            this.label2.TabIndex = 9;
            this.label2.Text = "Fee Month";
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(30, 226);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(64, 13);
            this.lblCheque.TabIndex = 12;
            this.lblCheque.Text = "Cheque No.";
            this.lblCheque.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(406, 194);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "Recieved";
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(101, 223);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(135, 20);
            this.txtCheque.TabIndex = 11;
            this.txtCheque.Visible = false;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "MMMM yyyy";
            this.dateTimePicker1.Enabled = false;
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(129, 84);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(139, 20);
            this.dateTimePicker1.TabIndex = 10;
            // 
            // cboAccCash
            // 
            this.cboAccCash.FormattingEnabled = true;
            this.cboAccCash.Location = new System.Drawing.Point(101, 200);
            this.cboAccCash.Name = "cboAccCash";
            this.cboAccCash.Size = new System.Drawing.Size(247, 21);
            this.cboAccCash.TabIndex = 10;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.Location = new System.Drawing.Point(464, 217);
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new System.Drawing.Size(124, 20);
            this.textBox5.TabIndex = 22;
            // 
            // lbl_Sale_Customer
            // 
            this.lbl_Sale_Customer.AutoSize = true;
            this.lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_Customer.Location = new System.Drawing.Point(27, 59);
            this.lbl_Sale_Customer.Name = "lbl_Sale_Customer";
            this.lbl_Sale_Customer.Size = new System.Drawing.Size(98, 17);
            this.lbl_Sale_Customer.TabIndex = 2;
            this.lbl_Sale_Customer.Text = "Student Name";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(27, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 17);
            this.label7.TabIndex = 11;
            this.label7.Text = "Due Date";
            // 
            // lbl_Sale_bill_no
            // 
            this.lbl_Sale_bill_no.AutoSize = true;
            this.lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_bill_no.Location = new System.Drawing.Point(27, 33);
            this.lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
            this.lbl_Sale_bill_no.Size = new System.Drawing.Size(92, 17);
            this.lbl_Sale_bill_no.TabIndex = 1;
            this.lbl_Sale_bill_no.Text = "FeeReciept #";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(413, 220);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 23;
            this.label9.Text = "Balance";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optCash);
            this.groupBox2.Controls.Add(this.optCheque);
            this.groupBox2.Location = new System.Drawing.Point(5, 163);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(327, 34);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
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
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(129, 110);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(124, 20);
            this.dateTimePicker2.TabIndex = 12;
            // 
            // grpbx_purchase
            // 
            this.grpbx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grpbx_purchase.Controls.Add(this.groupControl1);
            this.grpbx_purchase.Controls.Add(this.datetime_sale);
            this.grpbx_purchase.Controls.Add(this.lbl_Sale_date);
            this.grpbx_purchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbx_purchase.Location = new System.Drawing.Point(0, 0);
            this.grpbx_purchase.Name = "grpbx_purchase";
            this.grpbx_purchase.Size = new System.Drawing.Size(606, 161);
            this.grpbx_purchase.TabIndex = 19;
            this.grpbx_purchase.TabStop = false;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.textBox2);
            this.groupControl2.Controls.Add(this.txt_total);
            this.groupControl2.Controls.Add(this.label4);
            this.groupControl2.Controls.Add(this.label6);
            this.groupControl2.Location = new System.Drawing.Point(6, 12);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(594, 100);
            this.groupControl2.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(71, 182);
            this.panel1.TabIndex = 17;
            // 
            // txt_total
            // 
            this.txt_total.BackColor = System.Drawing.Color.Transparent;
            this.txt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_total.Location = new System.Drawing.Point(368, 4);
            this.txt_total.Margin = new System.Windows.Forms.Padding(0);
            this.txt_total.Name = "txt_total";
            this.txt_total.Size = new System.Drawing.Size(110, 13);
            this.txt_total.TabIndex = 21;
            this.txt_total.Text = "0000";
            this.txt_total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gdv_prod_name
            // 
            this.gdv_prod_name.DataPropertyName = "Product Name";
            this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Fee";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 300;
            // 
            // x
            // 
            this.x.HeaderText = "";
            this.x.Name = "x";
            this.x.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn1.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 110;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 5;
            // 
            // Prchse_Prod_Amount
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle4;
            this.Prchse_Prod_Amount.HeaderText = "Amount";
            this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            this.Prchse_Prod_Amount.Width = 110;
            // 
            // SaleDet_id
            // 
            this.SaleDet_id.HeaderText = "ID";
            this.SaleDet_id.Name = "SaleDet_id";
            this.SaleDet_id.Visible = false;
            this.SaleDet_id.Width = 5;
            // 
            // FeeRecEdt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(606, 479);
            this.Controls.Add(this.grp_bx_purchase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbx_purchase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FeeRecEdt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FeeReciept";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Sale_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Sale_Load);
            this.grp_bx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpbx_purchase.ResumeLayout(false);
            this.grpbx_purchase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.ResumeLayout(false);
        }

        internal DevExpress.XtraEditors.SimpleButton btn_close;
        internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
        internal DevExpress.XtraEditors.SimpleButton btn_purchase_find;
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_Prod_Amount;
        private System.Windows.Forms.DataGridViewImageColumn x;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleDet_id;
        private System.Windows.Forms.Label lbl_Sale_date;
        private System.Windows.Forms.Label lbl_Sale_Customer;
        private GroupBox grp_bx_purchase;
        private Label label6;
        public DataGridView dgv_Sale_detail;
        private GroupBox groupBox1;
        private Label label4;
        public TextBox textBox2;
        internal SimpleButton btnPrint;
        private Label lbl_Sale_bill_no;
        private Label txt_total;
        private GroupControl groupControl1;
        private GroupBox groupBox2;
        private RadioButton optCash;
        private RadioButton optCheque;
        private Label label9;
        private Label label7;
        public TextBox textBox5;
        private ComboBox cboAccCash;
        private DateTimePicker dateTimePicker1;
        public TextBox txtCheque;
        private Label label8;
        private Label lblCheque;
        private Label label2;
        public TextBox txt_sale_billno;
        public TextBox textBox4;
        private Label label3;
        private ComboBox cbo_customer;
        private DateTimePicker datetime_sale;
        private Panel panel1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private GroupBox grpbx_purchase;
        private GroupControl groupControl2;
        private DateTimePicker dateTimePicker2;

        #region " FUNCTION SECTION "

        public bool validateSale()
        {
            bool returnVal = true;
            double amount;

            if ((this.txt_sale_billno.Text == ""))
            {
                MessageBox.Show("Enter the Fee nunmber");
                this.txt_sale_billno.Focus();
                returnVal = false;

            }
            else if (this.cbo_customer.Text == "")
            {
                MessageBox.Show("choose the student");
                this.cbo_customer.Focus();
                returnVal = false;
            }
            else if (((fn.RecordChk("SELECT FeeRecNo FROM tblFee WHERE FeeRecNo='" + SqlText(this.txt_sale_billno.Text) + "'") == false) && (this.btn_sale_save.Text == "&Save")))
            {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                this.txt_sale_billno.Focus();
                returnVal = false;
            }
            else if (this.btn_sale_save.Text == "&Save" && !double.TryParse(this.textBox4.Text, out amount))
            {
                MessageBox.Show("Enter a valid amount");
                this.textBox4.Focus();
                returnVal = false;
            }
            return returnVal;
        }

        #endregion

        #region " FORM LOAD EVENT "


        public bool validateproductduplication()
        {
            return true;
        }
        private void lockRec()
        {

        }

        #endregion

        #region " BUTTONS CLICK EVENTS "

        private void btn_prchse_save_Click(object sender, EventArgs e)
        {
            if ((this.btn_sale_save.Text == "&Save"))
            {
                int i;
                this.txt_sale_billno.Enabled = false;
                Fn.GetNum(this.txt_sale_billno, "SELECT COUNT(id) AS Expr1 FROM  tblFee");

                if ((this.tr == true))
                {
                    if ((this.validateSale() == true))
                    {
                        if ((this.validatesalegridview() == true))
                        {

                            if ((this.dgv_Sale_detail.Rows.Count - 1 > 0))
                            {
                                if ((this.validateproductduplication() == true))
                                {
                                    string payment = System.Convert.ToDouble(this.textBox4.Text).ToString(System.Globalization.CultureInfo.InvariantCulture);
                                    System.Data.SqlClient.SqlCommand cmdFee = new System.Data.SqlClient.SqlCommand();
                                    cmdFee.CommandText = "INSERT INTO  tblFee (Std_ID, DOP, FeeRecNo, Class_ID, Fee_Month, Repli,Payment,Due_Date,Remarks)" + "VALUES (" + cbo_customer.SelectedValue + ", Convert(Datetime,'" + this.datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + SqlText(this.txt_sale_billno.Text) + "','1',Convert(Datetime,'" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'),0," + payment + ",Convert(Datetime,'" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "'),@remarks)";
                                    cmdFee.Parameters.AddWithValue("@remarks", this.textBox2.Text);
                                    this.txt_sale_billno.Tag = fn.ExenID(cmdFee).ToString();
                                    for (i = 0; (i <= (this.dgv_Sale_detail.Rows.Count - 2)); i++)
                                    {
                                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                                        cmd.CommandText = "INSERT INTO  tblFee_DTL(Fee_ID, Feetype_ID, Fee, Repli) VALUES (@Fee_ID,@Feetype_ID,@Fee,  @repli)";
                                        cmd.Parameters.AddWithValue("@Fee_ID", this.txt_sale_billno.Tag.ToString());
                                        cmd.Parameters.AddWithValue("@Feetype_ID", this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Fee", this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@repli", 0);
                                        fn.CmdExe(cmd);
                                        this.lockRec();
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Must Enter At least One Product Record");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                }
            }
            else if ((this.btn_sale_save.Text == "&Update"))
            {
                if ((tr == true))
                {
                    if ((this.validateSale() == true))
                    {
                        if ((this.validatesalegridview() == true))
                        {
                            if ((this.dgv_Sale_detail.Rows.Count - 1 > 0))
                            {
                                if ((this.validateproductduplication() == true))
                                {
                                    this.UpdateBill();
                                    this.lockRec();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Must Enter At least One Product Record");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                }

            }
            else if ((this.btn_sale_save.Text == "&Add New"))
            {
                this.grpbx_purchase.Enabled = true;
                this.grp_bx_purchase.Enabled = true;
                this.btnPrint.Visible = false;
                this.Refreshform();
                this.btn_sale_save.Text = "&Save";
                this.btn_purchase_find.Text = "&Search";
                this.dgv_Sale_detail.Rows.Clear();
                this.txt_total.Text = "";
            }

        }
        private void UpdateBill()
        {
            System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
            cmd.CommandText = "UPDATE    tblFee SET Remarks = @remarks, Due_Date = '" + this.dateTimePicker2.Value.ToString("yyyy-MM-dd") + "',Repli = 0 WHERE     (Fee_ID = @sale_id)";
            cmd.Parameters.AddWithValue("@remarks", this.textBox2.Text);
            cmd.Parameters.AddWithValue("@sale_id", this.txt_sale_billno.Tag);
            fn.CmdExe(cmd);
            for (int i = 0; (i <= (this.dgv_Sale_detail.Rows.Count - 2)); i++)
            {
                if ((this.dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value == null))
                {
                    System.Data.SqlClient.SqlCommand cmd2 = new System.Data.SqlClient.SqlCommand();
                    cmd2.CommandText = "INSERT INTO tblFee_DTL (Fee_ID, Feetype_ID, Fee, Repli) VALUES(@Fee_ID, @Feetype_ID, @Fee, 0)";
                    cmd2.Parameters.AddWithValue("@Fee_ID", this.txt_sale_billno.Tag.ToString());
                    cmd2.Parameters.AddWithValue("@Feetype_ID", this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    cmd2.Parameters.AddWithValue("@Fee", this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString());
                    this.dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value = fn.ExenID(cmd2);
                }
                else
                {
                    System.Data.SqlClient.SqlCommand cmd1 = new System.Data.SqlClient.SqlCommand();
                    cmd1.CommandText = "UPDATE tblFee_DTL Set Feetype_ID=@prod_id, Fee=@qty,Repli=0 Where Fee_ID=@sale_id And id=@SaleDet_id";
                    cmd1.Parameters.AddWithValue("@SaleDet_id", this.dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value.ToString());
                    cmd1.Parameters.AddWithValue("@sale_id", this.txt_sale_billno.Tag.ToString());
                    cmd1.Parameters.AddWithValue("@prod_id", this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    cmd1.Parameters.AddWithValue("@qty", this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString());
                    fn.CmdExe(cmd1);
                }
            }
        }
        #endregion

        #region " PURCHASE DETAIL GRID VIEW EVENTS "

        private void dgv_Sale_detail_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            try
            {
                DataSet ds = fn.FillDSet("SELECT Fee FROM tblFeeType WHERE (Feetype_ID = '" + dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");

                if ((!System.Convert.IsDBNull(ds.Tables[0].Rows[0][0])))
                {
                    if ((this.dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value == null))
                    {
                        this.dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = ds.Tables[0].Rows[0][0];
                    }
                }


                double total_amt = 0;
                for (int i = 0; (i <= (this.dgv_Sale_detail.Rows.Count - 2)); i++)
                {
                    if ((this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value != null))
                    {
                        total_amt = (total_amt + System.Convert.ToInt32(this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value));
                        this.txt_total.Text = total_amt.ToString();
                    }
                }
            }
            catch (Exception)
            {
                this.dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = null;
            }


        }

        private void dgv_Sale_detail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        #region " OTHER EVENTS FUNCTIONS "

        private void btn_purchase_find_Click(object sender, System.EventArgs e)
        {
            if ((this.btn_purchase_find.Text == "&Cancel"))
            {
                this.grpbx_purchase.Enabled = true;
                this.grp_bx_purchase.Enabled = true;
                this.btnPrint.Visible = false;
                this.Refreshform();
                this.btn_sale_save.Text = "&Save";
                this.btn_purchase_find.Text = "&Search";
                this.dgv_Sale_detail.Rows.Clear();
                this.txt_total.Text = "";
            }
            else
            {
                frm_find_salerecord.Default.ShowDialog();
            }
        }

        private void btn_purchase_cancel_Click(object sender, System.EventArgs e)
        {
            this.btn_sale_save.Text = "&Add New";
            this.txt_sale_billno.Text = "";
            this.Refreshform();
            this.dgv_Sale_detail.Rows.Clear();
            this.txt_sale_billno.Enabled = false;
            this.dgv_Sale_detail.Enabled = false;
        }

        private void dgv_Sale_detail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            this.dgv_Sale_detail.RowHeadersVisible = false;
        }

        private void Frm_Sale_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void btn_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void dgv_Sale_detail_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {

        }

        #endregion

        private void fillCbo()
        {
            if (optCash.Checked == true)
            {

                lblCheque.Visible = false;
                txtCheque.Visible = false;

                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(this.cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)"
                    + "+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)"
                    + "+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)" + "+' '+" + "TblAccEntry.EntryAccName"
                                     + " FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID"
                                     + " INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID "
                                     + " WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
                else
                {
                    Fn.fillCombo(this.cboAccCash, "SELECT TblAccEntry.EntryAccID,"
                    + "TblAccEntry.EntryAccName+' '+" + "right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)"
                    + "+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)"
                    + "+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)" +

                    " FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID"
                    + " INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID "
                    + " WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }

            }
            else
            {
                lblCheque.Visible = true;
                txtCheque.Visible = true;
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(this.cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)"
                    + "+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)"
                    + "+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)" + "+' '+" + "TblAccEntry.EntryAccName"
                                     + " FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID"
                                     + " INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID "
                                     + " WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }
                else
                {
                    Fn.fillCombo(this.cboAccCash, "SELECT TblAccEntry.EntryAccID,"
                    + "TblAccEntry.EntryAccName+' '+" + "right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)"
                    + "+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)"
                    + "+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)" +

                    " FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID"
                    + " INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID "
                    + " WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }
            }
        }

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            fillCbo();
        }

        private void optCash_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }

        private void optCheque_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();

        }

        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                e.Value = Resources.close;
            }
        }



        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
                this.dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else
                this.dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                DialogResult answer = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if ((answer == DialogResult.Yes))
                {
                    if (btn_sale_save.Text == "&Update")
                    {
                        if ((this.dgv_Sale_detail.Rows.Count - 1) > 1)
                        {
                            string sql;
                            string logSql;
                            sql = "DELETE FROM tblFee_DTL WHERE (id =" + this.dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value + ")";
                            logSql = "INSERT INTO TblDelLog (Sql) VALUES (N'" + sql + "')";
                            fn.Exec(logSql);
                            fn.Exec(sql);
                            foreach (DataGridViewRow r in this.dgv_Sale_detail.SelectedRows)
                            {
                                try
                                {
                                    this.dgv_Sale_detail.Rows.Remove(r);
                                }
                                catch
                                {
                                }
                            }
                            this.UpdateBill();
                        }
                        else
                        {
                            MessageBox.Show("Atleast one record ....");
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow r in this.dgv_Sale_detail.SelectedRows)
                        {
                            try
                            {
                                this.dgv_Sale_detail.Rows.Remove(r);
                            }
                            catch
                            {
                            }
                        }
                    }
                    this.dgv_Sale_detail_CellEndEdit(this.dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));

                }
            }

        }

        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete))
            {
                e.SuppressKeyPress = true;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            MyModule.Parm1 = this.txt_sale_billno.Text;
            Sale_Invce.Default.MdiParent = FrmMain.Default;
            Sale_Invce.Default.Show();
        }

        private void dgv_Sale_detail_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            cboChk = true;
        }

        private void dgv_Sale_detail_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            cboChk = false;
        }

        private void txt_total_TextChanged(object sender, EventArgs e)
        {
            double paid;
            double.TryParse(this.textBox4.Text, out paid);
            textBox5.Text = (System.Convert.ToDouble(this.txt_total.Text == "" ? "0" : this.txt_total.Text) - paid).ToString();
        }

        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            // A received amount that is empty or not (yet) a number, such as a lone "-", counts as 0.
            double paid;
            double.TryParse(this.textBox4.Text, out paid);
            textBox5.Text = (System.Convert.ToDouble(this.txt_total.Text == "" ? "0" : this.txt_total.Text) - paid).ToString();
        }
    }
}
