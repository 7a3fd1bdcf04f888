/*
 * Records fee payments against existing fee receipts and posts them to the accounts. A receipt is
 * found by its number or by a student's admission number. fillrecord loads the tblFee row, its
 * tblFee_DTL lines and the linked voucher, and leaves the Fee_ID in txt_sale_billno.Tag and the
 * voucher id in groupBox2.Tag for the save paths. In &Save mode, saving inserts the fee row, its
 * lines and a new voucher; in &Update mode it rewrites the payment and the voucher. Either way, a
 * message row is added to SMS_OUT.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Value;
using DevExpress.XtraEditors;
using System.Diagnostics;
using System.Globalization;
using DevExpress.XtraTab;

namespace AccountSystem
{
	/// <summary>
	/// Only one receipt is on screen at a time. The text of btn_sale_save decides between insert
	/// and update mode, and every loop over the grid stops at Rows.Count - 2 to skip the blank row
	/// that fillrecord leaves at the end.
	/// </summary>
	public class FeeRec : System.Windows.Forms.Form
	{
		/// <summary>
		/// The first instance built becomes the shared Default instance, whether it was created
		/// through Default or with a direct new.
		/// </summary>
		public FeeRec ()
		{
			this.InitializeComponent ();

			if ((defaultInstance == null))
				defaultInstance = this;
		}
		
		/// <summary>
		/// Shared form returned by Default. It is reset to null when a form created through Default
		/// closes.
		/// </summary>
		private static FeeRec defaultInstance;

		//Form overrides dispose to clean up the component list.
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
		
		#region "Windows Form Designer generated code "
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Creates the form on first use and attaches FormClosed only to forms it creates itself.
		/// Once that form closes, the next call builds a new one.
		/// </summary>
		public static FeeRec Default {
			get {
				if ((defaultInstance == null)) {
					defaultInstance = new FeeRec ();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}
				
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// Runs when a form created by Default closes. Clearing the field makes the next Default
		/// call build a new form.
		/// </summary>
		private static void defaultInstance_FormClosed (object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

	    internal DevExpress.XtraEditors.SimpleButton btn_close;

	    internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
	    private System.Windows.Forms.GroupBox grp_bx_purchase;

	    private System.Windows.Forms.GroupBox grpbx_purchase;
	    private System.Windows.Forms.ComboBox cbo_customer;

	    private System.Windows.Forms.DateTimePicker datetime_sale;
	    private System.Windows.Forms.Label lbl_Sale_date;

	    private System.Windows.Forms.Label lbl_Sale_Customer;

	    private System.Windows.Forms.Label lbl_Sale_bill_no;
	    private System.Windows.Forms.TextBox txt_total;

	    public System.Windows.Forms.DataGridView dgv_Sale_detail;

	    public System.Windows.Forms.TextBox txt_sale_billno;
	    private System.Windows.Forms.GroupBox groupBox1;
	    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
	    private DevExpress.XtraTab.XtraTabPage tabCash;

	    // NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent ()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeeRec));
			this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
			this.dgv_Sale_detail = new System.Windows.Forms.DataGridView();
			this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.x = new System.Windows.Forms.DataGridViewImageColumn();
			this.SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txt_total = new System.Windows.Forms.TextBox();
			this.grpbx_purchase = new System.Windows.Forms.GroupBox();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
			this.label7 = new System.Windows.Forms.Label();
			this.lbl_Sale_Customer = new System.Windows.Forms.Label();
			this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
			this.lbl_Sale_date = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.datetime_sale = new System.Windows.Forms.DateTimePicker();
			this.cbo_customer = new System.Windows.Forms.ComboBox();
			this.xtraTabControl2 = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.lbl_Sale_bill_no = new System.Windows.Forms.Label();
			this.txt_sale_billno = new System.Windows.Forms.TextBox();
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
			// Layout is suspended, and each ISupportInitialize control is put into init mode,
			// until every property is set. Everything is resumed at the end, so each control lays
			// out only once.
			this.grp_bx_purchase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
			this.grpbx_purchase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl2)).BeginInit();
			this.xtraTabControl2.SuspendLayout();
			this.xtraTabPage2.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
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
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgv_Sale_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv_Sale_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			// Column order matters. Index 2 is the x image column, which the CellFormatting,
			// CellMouseMove and CellClick handlers test by number, and index 3 is SaleDet_id,
			// which CellClick reads by number to build its DELETE.
			this.dgv_Sale_detail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gdv_prod_name,
            this.Prchse_Prod_Amount,
            this.x,
            this.SaleDet_id});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle3;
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
			// gdv_prod_name
			// 
			this.gdv_prod_name.DataPropertyName = "Product Name";
			this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.gdv_prod_name.HeaderText = "Fee";
			this.gdv_prod_name.Name = "gdv_prod_name";
			this.gdv_prod_name.ReadOnly = true;
			this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.gdv_prod_name.Width = 300;
			// 
			// Prchse_Prod_Amount
			// 
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			// N2 shows two decimals with group separators in the current culture; for example,
			// 1500 shows as 1,500.00 under an English culture.
			dataGridViewCellStyle4.Format = "N2";
			dataGridViewCellStyle4.NullValue = null;
			this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle4;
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
			// Hidden, but the handlers below still refer to it as column index 2.
			this.x.Visible = false;
			this.x.Width = 30;
			// 
			// SaleDet_id
			// 
			this.SaleDet_id.HeaderText = "ID";
			this.SaleDet_id.Name = "SaleDet_id";
			this.SaleDet_id.ReadOnly = true;
			// Hidden holder of each line's tblFee_DTL id, which fillrecord fills from the ID
			// column.
			this.SaleDet_id.Visible = false;
			this.SaleDet_id.Width = 5;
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
			// Read-only; only code writes the total, and its TextChanged handler recomputes the
			// balance in textBox5.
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
			this.groupControl1.Controls.Add(this.dateTimePicker2);
			this.groupControl1.Controls.Add(this.label7);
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
			// dateTimePicker2
			// 
			this.dateTimePicker2.CustomFormat = "dd MMMM yyyy";
			// The due date, the fee month below and the student combo are disabled; fillrecord
			// sets them from the stored record and the save paths read them.
			this.dateTimePicker2.Enabled = false;
			this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker2.Location = new System.Drawing.Point(382, 102);
			this.dateTimePicker2.Name = "dateTimePicker2";
			this.dateTimePicker2.Size = new System.Drawing.Size(124, 20);
			this.dateTimePicker2.TabIndex = 12;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.Location = new System.Drawing.Point(308, 104);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 17);
			this.label7.TabIndex = 11;
			this.label7.Text = "Due Date";
			// 
			// lbl_Sale_Customer
			// 
			this.lbl_Sale_Customer.AutoSize = true;
			this.lbl_Sale_Customer.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Sale_Customer.Location = new System.Drawing.Point(14, 74);
			this.lbl_Sale_Customer.Name = "lbl_Sale_Customer";
			this.lbl_Sale_Customer.Size = new System.Drawing.Size(98, 17);
			this.lbl_Sale_Customer.TabIndex = 2;
			this.lbl_Sale_Customer.Text = "Student Name";
			// 
			// dateTimePicker1
			// 
			this.dateTimePicker1.CustomFormat = "MMMM yyyy";
			this.dateTimePicker1.Enabled = false;
			this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker1.Location = new System.Drawing.Point(123, 102);
			this.dateTimePicker1.Name = "dateTimePicker1";
			// The Fee_Month date shows only the month and year, with up-down arrows instead of a
			// calendar.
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
			this.label2.Location = new System.Drawing.Point(14, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "Fee Month";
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
			// Disabled, so the student changes only when fillrecord sets SelectedValue to the
			// record's Std_ID. The save paths read both SelectedValue and Text.
			this.cbo_customer.Enabled = false;
			this.cbo_customer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cbo_customer.ForeColor = System.Drawing.Color.Black;
			this.cbo_customer.FormattingEnabled = true;
			this.cbo_customer.Location = new System.Drawing.Point(123, 72);
			this.cbo_customer.Name = "cbo_customer";
			this.cbo_customer.Size = new System.Drawing.Size(286, 21);
			this.cbo_customer.TabIndex = 8;
			// 
			// xtraTabControl2
			// 
			this.xtraTabControl2.Location = new System.Drawing.Point(5, 8);
			this.xtraTabControl2.Name = "xtraTabControl2";
			// The receipt-number search page is shown first; the Admission No page searches
			// through textBox1.
			this.xtraTabControl2.SelectedTabPage = this.xtraTabPage1;
			this.xtraTabControl2.Size = new System.Drawing.Size(575, 63);
			this.xtraTabControl2.TabIndex = 13;
			this.xtraTabControl2.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
			// 
			// xtraTabPage2
			// 
			this.xtraTabPage2.Controls.Add(this.label1);
			this.xtraTabPage2.Controls.Add(this.textBox1);
			this.xtraTabPage2.Name = "xtraTabPage2";
			this.xtraTabPage2.Size = new System.Drawing.Size(568, 34);
			this.xtraTabPage2.Text = "Admission No";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(7, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(84, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "Admission #";
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(116, 6);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(139, 20);
			this.textBox1.TabIndex = 8;
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.lbl_Sale_bill_no);
			this.xtraTabPage1.Controls.Add(this.txt_sale_billno);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(568, 34);
			this.xtraTabPage1.Text = "Search By Reciept";
			// 
			// lbl_Sale_bill_no
			// 
			this.lbl_Sale_bill_no.AutoSize = true;
			this.lbl_Sale_bill_no.BackColor = System.Drawing.Color.Transparent;
			this.lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_Sale_bill_no.Location = new System.Drawing.Point(10, 8);
			this.lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
			this.lbl_Sale_bill_no.Size = new System.Drawing.Size(96, 17);
			this.lbl_Sale_bill_no.TabIndex = 1;
			this.lbl_Sale_bill_no.Text = "Fee Reciept #";
			// 
			// txt_sale_billno
			// 
			this.txt_sale_billno.Location = new System.Drawing.Point(119, 6);
			this.txt_sale_billno.Name = "txt_sale_billno";
			this.txt_sale_billno.Size = new System.Drawing.Size(139, 20);
			this.txt_sale_billno.TabIndex = 6;
			this.txt_sale_billno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_sale_billno_KeyPress);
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
			// The form starts in update mode. The click handler compares against this exact text,
			// including the ampersand.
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
			// tabCash is the only page. CreatVoucher and UptadeVoucher act only while the selected
			// page is named tabCash.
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
			// The total box sits on the payment tab, next to the received and balance boxes whose
			// values are computed from it.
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
			this.tabCash.Text = "Fee Payment Mode";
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
			// The balance box is filled only by the TextChanged handlers of txt_total and
			// textBox4.
			this.textBox5.ReadOnly = true;
			this.textBox5.Size = new System.Drawing.Size(124, 20);
			this.textBox5.TabIndex = 22;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(377, 39);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(53, 13);
			this.label8.TabIndex = 21;
			this.label8.Text = "Recieved";
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(435, 36);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(124, 20);
			this.textBox4.TabIndex = 20;
			// Starts at 0, which the update path rejects as no amount; Refreshform puts 0 back.
			this.textBox4.Text = "0";
			this.textBox4.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
			this.textBox4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox4_KeyPress);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label6.Location = new System.Drawing.Point(337, 13);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(93, 13);
			this.label6.TabIndex = 19;
			this.label6.Text = "Total Recievables";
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
			// The cheque number label and box stay hidden until fillCbo runs with the cheque
			// option checked.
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
			// Cash is checked at start, so the first fillCbo call at load lists cash accounts.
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
			// FeeRec
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 505);
			// Docked controls are laid out from the last one added backwards. grpbx_purchase
			// therefore takes the top strip, groupBox1 the bottom strip, and grp_bx_purchase the
			// left side of what remains. Changing the Add order changes which box gets which
			// space.
			this.Controls.Add(this.grp_bx_purchase);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.grpbx_purchase);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FeeRec";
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
			this.xtraTabPage2.ResumeLayout(false);
			this.xtraTabPage2.PerformLayout();
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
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
		private MyModule Fn = new MyModule();
		Value.MyDB fn = new Value.MyDB();
		bool tr = true;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private Label label2;
		private DataGridViewComboBoxColumn gdv_prod_name;
		private DataGridViewTextBoxColumn Prchse_Prod_Amount;
		private DataGridViewImageColumn x;
		private DataGridViewTextBoxColumn SaleDet_id;
		private XtraTabControl xtraTabControl2;
		private XtraTabPage xtraTabPage2;
		private XtraTabPage xtraTabPage1;
		private Label label1;
		public TextBox textBox1;
		/// <summary>
		/// The tblFee row that fillrecord reads, in its SELECT order: 0 Fee_ID, 1 FeeRecNo, 2
		/// Std_ID, 3 Fee_Month, 4 Payment, 5 Due_Date, 6 Remarks, 7 DOP.
		/// </summary>
		public object[] temp1;
		private DateTimePicker dateTimePicker2;
		private Label label7;
		private DateTimePicker dateTimePicker1;
		private Label label9;
		public TextBox textBox5;
		private Label label8;
		public TextBox textBox4;
		private Label label6;
		private Label label3;
		private Label lblCheque;
		public TextBox txtCheque;
		private ComboBox cboAccCash;
		private GroupBox groupBox2;
		private RadioButton optCash;
		private RadioButton optCheque;
		/// <summary>
		/// The last combo editing control that EditingControlShowing adjusted.
		/// </summary>
		private ComboBox cb = new ComboBox();
        private Panel panel1;
        /// <summary>
        /// True while a grid cell is entered; CellEnter sets it and CellLeave clears it, and
        /// EditingControlShowing reads it.
        /// </summary>
        private bool cboChk;

        /// <summary>
        /// Checks only the receipt number and the student. It stops at the first empty one, focuses
        /// it and shows one message. validateSale below also checks for duplicates and the amount.
        /// </summary>
        public bool validatesale() {
			bool result = true;
			if (txt_sale_billno.Text == "") {
				MessageBox.Show("Enter the fee reciepet nunmber");
				txt_sale_billno.Focus();
				result = false;
			} else if (cbo_customer.Text == "") {
				MessageBox.Show("choose the student");
				cbo_customer.Focus();
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Walks every line except the trailing blank row and stops at the first line that has no
		/// fee type or no amount, showing one message. For example, 3 rows give j from 0 to 1.
		/// </summary>
		public bool validatesalegridview() {
			bool result = true;
			int j;
			
			//Grid Row Column Validation Number : 1
			for (j = 0; j <= dgv_Sale_detail.Rows.Count - 2; j++) {
				if (dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value == null) {
					MessageBox.Show("Choose fee type");
					result = false;
					break;
				}
				if (dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value == null) {
					MessageBox.Show("Insert value in amount");
					result = false;
					break;
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Loads the receipt named in txt_sale_billno. The order of steps matters: the tblFee row
		/// gives the Fee_ID and the dates, the Fee_ID then selects the detail lines, and the
		/// receipt number finds the voucher whose account and id the save paths need later.
		/// </summary>
		public void fillrecord() {
			try {
				
				temp1 = fn.GetRecords("SELECT Fee_ID, FeeRecNo, Std_ID, Fee_Month, Payment, Due_Date, Remarks, DOP FROM tblFee WHERE (FeeRecNo = '" + SqlText(this.txt_sale_billno.Text) + "')");
				// A number with no slip clears the screen, so nothing of the slip shown before is saved under it.
				if (temp1.Length == 0) {
					Refreshform();
					return;
				}
				// The Fee_ID is kept in the Tag for the detail query below, for UpdateBill and for
				// CellClick's voucher update.
				txt_sale_billno.Tag = temp1[0];
				
				cbo_customer.SelectedValue = temp1[2];
				// DOP may be missing from the row; in that case today is shown, and an update then
				// writes that date back through UpdateBill.
				datetime_sale.Value = temp1[7] is DateTime ? (DateTime)temp1[7] : DateTime.Now;
				dateTimePicker1.Value = (DateTime)temp1[3];
				textBox4.Text = temp1[4].ToString();
				dateTimePicker2.Value = (DateTime)temp1[5];
				// The same marker the voucher methods store: 1 for cash, 2 for cheque.
				datetime_sale.Tag = 1;
				DataSet TmpDS = fn.FillDSet("SELECT Feetype_ID AS [Fee Type], Fee,ID FROM tblFee_DTL WHERE (Fee_ID =" + txt_sale_billno.Tag + ")");
				// Rows are rebuilt from scratch. One row is added first and another after each
				// filled row, so N lines end up in N+1 rows. For example, 2 lines fill rows 0 and
				// 1 and leave row 2 blank; no lines leave a single blank row.
				dgv_Sale_detail.Rows.Clear();
				dgv_Sale_detail.Rows.Add();
				for (int j = 0; j <= TmpDS.Tables[0].Rows.Count - 1; j++) {
					dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value = TmpDS.Tables[0].Rows[j][0];
					dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value = TmpDS.Tables[0].Rows[j][1];
					dgv_Sale_detail.Rows[j].Cells["SaleDet_id"].Value = TmpDS.Tables[0].Rows[j][2];
					if (dgv_Sale_detail.Rows.Count < (TmpDS.Tables[0].Rows.Count + 1)) {
						dgv_Sale_detail.Rows.Add();
					}
				}
				// Adds up the amounts as whole numbers through Convert.ToInt32, which rounds
				// halves to even, so 1200.5 counts as 1200. txt_total is written only when some
				// line has an amount, and writing it recomputes the balance.
				double tot = 0;
				for (int j = 0; j <= dgv_Sale_detail.Rows.Count - 2; j++) {
					if (((dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value != null))) {
						tot = tot + Convert.ToInt32(dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value);
						txt_total.Text = tot.ToString();
					}
				}
				
				// Starting from cash means the account list holds cash accounts before the lookup.
				// If the lookups below throw, the voucher id stays 0.
				optCash.Checked = true;
				groupBox2.Tag = 0;
                // The voucher is found by its VoucherNo, 'Fee/' plus the receipt number. Its line
                // whose account is not the company's fee account (tblMonthCloseing.Fee) is the
                // debit line, so element 0 is the cash or bank account that was paid into.
                cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Fee/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Fee FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                // A null SelectedValue means the account is not in the cash list. Checking the
                // cheque option fires both radio handlers, which refill the list with bank
                // accounts, and then the same account id is applied again.
                if (cboAccCash.SelectedValue == null)
                {
                    optCheque.Checked = true;
                    cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Fee/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Fee FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                }
                // Element 1 of the same lookup is the VoucherID, which UptadeVoucher uses to
                // update this voucher in place.
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Fee/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Fee FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];

				// Focus moves to the received amount, the field that is normally typed next.
				this.textBox4.Focus();
				
			} catch {
			}
			
		}
		
		/// <summary>
		/// Clears the receipt number, cheque number, lines, total and voucher id. It leaves the
		/// student, the dates, the payment option and the Fee_ID in txt_sale_billno.Tag as they
		/// were. Setting the total to empty and then the received amount to 0 brings the balance to
		/// 0.
		/// </summary>
		public void Refreshform() {
			txt_sale_billno.Text = "";
			txtCheque.Text = "";
			dgv_Sale_detail.Rows.Clear();
			txt_total.Text = "";
			this.textBox4.Text = "0";
			this.groupBox2.Tag = null;
			this.txt_sale_billno.Focus();
		}
		
		/// <summary>
		/// The full check that both save paths run: a receipt number, a student, a receipt number
		/// not yet in use while the button reads &amp;Save, and a received amount that parses as a
		/// decimal in the current culture. The last check matters because AmountSql parses the same
		/// text without TryParse.
		/// </summary>
		public bool validateSale() {
			bool result = true;
			decimal amount;
			if (txt_sale_billno.Text == "") {
				MessageBox.Show("Enter the Fee nunmber");
				txt_sale_billno.Focus();
				result = false;
			} else if (cbo_customer.Text == "") {
				MessageBox.Show("choose the student");
				cbo_customer.Focus();
				result = false;
			} else if (!fn.RecordChk("SELECT FeeRecNo FROM tblFee WHERE (FeeRecNo = '" + SqlText(this.txt_sale_billno.Text) + "')") && this.btn_sale_save.Text == "&Save") {
				MessageBox.Show("bill number allready in use .... please enter another no.");
				txt_sale_billno.Focus();
				result = false;
			} else if (!decimal.TryParse(textBox4.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out amount)) {
				MessageBox.Show("Enter a valid amount");
				textBox4.Focus();
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Reads the received amount in the user's culture and writes it in the invariant culture,
		/// so the SQL text always gets a dot as the decimal separator and no group separators; for
		/// example, 1.250,5 under a German culture becomes 1250.5. It throws on text that does not
		/// parse, so call it only after validateSale.
		/// </summary>
		private string AmountSql() {
			return decimal.Parse(textBox4.Text, NumberStyles.Number, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
		}
		
		/// <summary>
		/// Runs once at load: fills the account list for the default cash option, the student combo
		/// with Std_ID values and "name S/o or D/o father" text, and the fee type items for the
		/// grid column.
		/// </summary>
		private void Frm_Sale_Load(System.Object sender, System.EventArgs e) {
			fillCbo();
			// Only students linked to Session_ID 1 in tblClassStudent are listed. A loaded record
			// for any other student finds no item with that SelectedValue.
			fn.fillCombo(this.cbo_customer, "SELECT tblStudentRecord.Std_ID,Std_Name + (CASE WHEN Std_Sex = 'Male' THEN ' S/o ' ELSE ' D/o '  END) + Father_Name AS Stud FROM tblStudentRecord INNER JOIN tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID WHERE (tblClassStudent.Session_ID = 1)");
			fn.fillGrdCombo(gdv_prod_name, "SELECT Feetype_ID, FeeName FROM tblFeeType");
			
			this.txt_sale_billno.Focus();
		}
		
		/// <summary>
		/// Pressing Enter (char 13) triggers the lookup. When MyModule.UserType is 1, any receipt
		/// opens. Otherwise a receipt opens only if the same student has a later Fee_Month on some
		/// receipt and this receipt already has a Payment above 0. In every other case the form is
		/// cleared, including the typed number.
		/// </summary>
		private void txt_sale_billno_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == (char)13) {
				if (MyModule.UserType == 1) {
					fillrecord();
				} else if (Fn.RecordChk("SELECT MAX(Fee_Month) AS Expr1 FROM tblFee WHERE (Std_ID =(SELECT Std_ID FROM tblFee AS tblFee_1 WHERE (FeeRecNo = '" + SqlText(this.txt_sale_billno.Text) + "')))HAVING (MAX(Fee_Month) > (SELECT Fee_Month FROM tblFee WHERE (FeeRecNo = '" + SqlText(this.txt_sale_billno.Text) + "')))")) {
					if (Fn.RecordChk("SELECT FeeRecNo, Payment FROM tblFee WHERE (Payment > 0) AND (FeeRecNo = '" + SqlText(this.txt_sale_billno.Text) + "')")) {
						fillrecord();
					} else {
						Refreshform();
					}
				} else {
					Refreshform();
				}
			}
		}
		
		public bool validateproductduplication() {
			return true;
		}
		
		private void lockRec() {
		}
		
		/// <summary>
		/// Branches on the button text: &amp;Save inserts a new receipt and &amp;Update changes the
		/// loaded one. Any other text makes the click do nothing.
		/// </summary>
		private void btn_prchse_save_Click(System.Object sender, System.EventArgs e) {
			SqlCommand oCmd;

            if (this.btn_sale_save.Text == "&Save")
            {
                
				// In save mode, the receipt number box is locked and passed to GetNum with a count
				// query over tblFee before any validation runs.
				this.txt_sale_billno.Enabled = false;
				Fn.GetNum(txt_sale_billno, "SELECT COUNT(id) AS Expr1 FROM tblFee");
				
				if (this.tr) {
					if (this.validateSale()) {
						if (this.validatesalegridview()) {
							if (((dgv_Sale_detail.Rows.Count - 1) > 0)) {
								if (this.validateproductduplication()) {
									
									// The voucher is written before the fee row. Both use the same
									// receipt number and the same AmountSql value.
									CreatVoucher();
                                    // The insert ends with SELECT @@Identity, and ExenID's result,
                                    // the new Fee_ID, goes into the Tag for the detail lines.
                                    // Class_ID is fixed at '1', Repli at 0, and each date is sent
                                    // as yyyy-MM-dd text inside Convert(Datetime, ...).
                                    txt_sale_billno.Tag = fn.ExenID("INSERT INTO tblFee (Std_ID, DOP, FeeRecNo, Class_ID, Fee_Month, Repli,Payment,Due_Date)" + "VALUES (" + this.cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + SqlText(txt_sale_billno.Text) + "','1',Convert(Datetime,'" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'),0," + AmountSql() + ",Convert(Datetime,'" + dateTimePicker2.Value.ToString("yyyy-MM-dd") + "')) Select @@Identity").ToString();
									
									// One parameterized tblFee_DTL insert per line, skipping the
									// trailing blank row. A new SqlCommand for each line stops
									// parameters from piling up across lines.
									for (int j = 0; j <= dgv_Sale_detail.Rows.Count - 2; j++) {
										oCmd = new SqlCommand();
										oCmd.CommandText = "INSERT INTO tblFee_DTL(Fee_ID, Feetype_ID, Fee, Repli) VALUES (@Fee_ID,@Feetype_ID,@Fee,  @repli)";
										// Every value is passed as a string: the Fee_ID from the
										// Tag and the fee type id and amount from the row's cells.
										oCmd.Parameters.AddWithValue("@Fee_ID", txt_sale_billno.Tag.ToString());
										oCmd.Parameters.AddWithValue("@Feetype_ID", dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value.ToString());
										oCmd.Parameters.AddWithValue("@Fee", dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value.ToString());
										oCmd.Parameters.AddWithValue("@repli", 0);
										fn.CmdExe(oCmd);
									}
                                    // Adds a message row to SMS_OUT, addressed to the student's
                                    // Tel_Cell number, with status 'send'. Inside the SQL string,
                                    // char(13) separates the lines of the message. The received
                                    // amount and the balance come from textBox4 and textBox5, and
                                    // the due total from txt_total.
                                    Fn.Exec("INSERT INTO SMS_OUT(receiver, msg, operator, msgtype, sender, reference, status)" + "VALUES (N'" + Fn.GetRecords("SELECT Tel_Cell FROM tblStudentRecord WHERE (Std_ID = " + this.cbo_customer.SelectedValue + ")")[0] + "', N'Dear Sir,'+char(13)+" + "'It is inform to you that we have received Rs." + SqlText(this.textBox4.Text) + " fee for the month of " + this.dateTimePicker1.Text + " on account of " + SqlText(this.cbo_customer.Text) + ".'+char(13)+" + "'Total Fee Due Rs." + this.txt_total.Text + "'+char(13)+'Received Rs." + SqlText(this.textBox4.Text) + "'+char(13)+'Balance " + this.textBox5.Text + "'+char(13)+'Example School”'," + " N'vodafone1', N'GSMSMS', N'School', N'nill', N'send')");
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
            else if (this.btn_sale_save.Text == "&Update")
            {
                // Update mode refuses the exact texts "0" and "" before any other check.
                if (this.textBox4.Text == "0" || this.textBox4.Text == "")
                {
                    MessageBox.Show("Please Amount !!!!");
                }
                else if (this.tr)
                {
                    if (this.validateSale())
                    {
                        if (this.validatesalegridview())
                        {
                            if (((dgv_Sale_detail.Rows.Count - 1) > 0))
                            {
                                if (this.validateproductduplication())
                                {
									
									// Steps run in this order: the voucher, the message, the
									// tblFee payment and date, then Refreshform. Clearing the form
									// also drops the voucher id, so the next receipt has to be
									// loaded again before it can be updated.
									UptadeVoucher();

                                    // A shorter one-line message than the save path; the sender
                                    // column gets a fixed text instead of a name.
                                    Fn.Exec("INSERT INTO SMS_OUT(receiver, msg, operator, msgtype, sender, reference, status)" + "VALUES (N'" + Fn.GetRecords("SELECT Tel_Cell FROM tblStudentRecord WHERE (Std_ID = " + this.cbo_customer.SelectedValue + ")")[0] + "', N'" + SqlText(this.cbo_customer.Text) + " Total fee of " + this.dateTimePicker1.Text + " Rs." + this.txt_total.Text + ". Paid Rs." + SqlText(this.textBox4.Text) + " Balance Rs. " + this.textBox5.Text + "', N'vodafone1', N'GSMSMS', N'+920000000000', N'nill', N'send')");
                                    
									UpdateBill();
									Refreshform();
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
        }
        /// <summary>
        /// Writes the received amount and the payment date to the tblFee row whose Fee_ID is in
        /// txt_sale_billno.Tag, and resets Repli to 0. The amount is sent as the raw text of
        /// textBox4 through a parameter, and the date as yyyy-MM-dd text.
        /// </summary>
        private void UpdateBill() {
            SqlCommand oCmd = new SqlCommand();
            oCmd.CommandText = "UPDATE    tblFee SET Payment = @payment, DOP = '" + datetime_sale.Value.ToString("yyyy-MM-dd") + "' ,Repli=0 " + "WHERE     (Fee_ID = @sale_id)";
            oCmd.Parameters.AddWithValue("@payment", textBox4.Text);
            oCmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(oCmd);
        }
        /// <summary>
        /// Looks up the default fee for the line's fee type. If the type has one and the line has
        /// no amount yet, the default is filled in, and then the total is recomputed over every
        /// line except the trailing blank one. Any exception, such as a fee type with no tblFeeType
        /// row, which makes Rows[0] out of range, clears the edited row's amount.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                DataSet ds = fn.FillDSet("SELECT Fee FROM tblFeeType WHERE (Feetype_ID = '" + dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");
                if ((!Convert.IsDBNull(ds.Tables[0].Rows[0][0]))) {
                    if (((dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value == null))) {
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = ds.Tables[0].Rows[0][0];
                    }
                    double tot = 0;
                    for (int i = 0; i <= dgv_Sale_detail.Rows.Count - 2; i++) {
                        if (((dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value != null))) {
                            // The same whole-number rounding as in fillrecord: Convert.ToInt32
                            // rounds halves to even.
                            tot = tot + Convert.ToInt32(dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value);
                            txt_total.Text = tot.ToString();
                        }
                    }
                }
            } catch (Exception) {
                dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = null;
            }
        }
        private void dgv_Sale_detail_CellValidated(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
        }
        /// <summary>
        /// Clears the form and sets the button text to &amp;Add New, which the save click handler
        /// does not act on. It also disables the receipt box and the grid.
        /// </summary>
        private void btn_purchase_cancel_Click(System.Object sender, System.EventArgs e) {
            this.btn_sale_save.Text = "&Add New";
            this.txt_sale_billno.Text = "";
            this.Refreshform();
            dgv_Sale_detail.Rows.Clear();
            this.txt_sale_billno.Enabled = false;
            dgv_Sale_detail.Enabled = false;
        }
        private void dgv_Sale_detail_DataBindingComplete(System.Object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e) {
            // Keeps row headers hidden after each data binding, matching the designer setting.
            dgv_Sale_detail.RowHeadersVisible = false;
        }
        private void Frm_Sale_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
        }
        private void btn_close_Click(System.Object sender, System.EventArgs e) {
            Close();
        }
        /// <summary>
        /// Only while a cell is entered does a combo editor become an editable drop-down that
        /// suggests from its own items. Its text is cleared so typing starts empty.
        /// </summary>
        private void dgv_Sale_detail_EditingControlShowing(System.Object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e) {
            if (cboChk) {
                if ((e.Control is ComboBox)) {
                    cb = (ComboBox)(e.Control);
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                    cb.Text = null;
                }
            }
        }

		/// <summary>
		/// Refills cboAccCash for the chosen payment option with the current company's accounts:
		/// cash accounts (name contains Cash) or bank accounts (name contains bank but not
		/// Charges). The cheque number field is shown only for cheques. Codes are zero-padded as
		/// head-sub-entry; for example, head 1, sub 12 and entry 7 give 01-012-0007.
		/// </summary>
		private void fillCbo() {
			if (optCash.Checked) {
				lblCheque.Visible = false;
				txtCheque.Visible = false;
				// CodeSt is compared with the text "True": a match puts the code before the name,
				// and any other value puts the name first.
				if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True") {
					Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
				} else {
					Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
				}
			} else {
				lblCheque.Visible = true;
				txtCheque.Visible = true;
				if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True") {
					Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
				} else {
					Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
				}
			}
		}
		
		/// <summary>
		/// Changing the tab page rebuilds the account list for the current option.
		/// </summary>
		private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
			fillCbo();
		}
		
		/// <summary>
		/// Switching the option changes both radio buttons, so both handlers run and the list is
		/// built twice.
		/// </summary>
		private void optCash_CheckedChanged(object sender, EventArgs e) {
			fillCbo();
		}
		
		private void optCheque_CheckedChanged(object sender, EventArgs e) {
			fillCbo();
		}
		
		
		/// <summary>
		/// Posts the receipt as a two-line voucher numbered 'Fee/' plus the receipt number, for the
		/// current company. It debits the received amount to the account chosen in cboAccCash and
		/// credits the same amount to the fee account held in tblMonthCloseing.Fee, so the voucher
		/// balances; for example, 1500 received gives Dr cash 1500 and Cr fee 1500. Created and
		/// Modified both record user|time|PC.
		/// </summary>
		private void CreatVoucher() {
			string VoucherID;
			
			if (xtraTabControl1.SelectedTabPage.Name == "tabCash") {
				
				// Cheque vouchers also store the cheque number and use the payment date as the
				// DrawingDate. The Tag marker 2 means cheque.
				if (optCheque.Checked) {
					datetime_sale.Tag = 2;
					// The @@IDENTITY value returned through ExenID is the VoucherID that both
					// detail lines need, so the header insert must run first.
					VoucherID = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('Fee/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + ((txtCheque.Text == null)? "0":SqlText(txtCheque.Text)) + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0,'" + datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
					Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + cboAccCash.SelectedValue + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "'," + AmountSql() + ",0,0)");
					Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "',0," + AmountSql() + ",0)");
				} else {
					datetime_sale.Tag = 1;
					VoucherID = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('Fee/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
					Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + cboAccCash.SelectedValue + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "'," + AmountSql() + ",0,0)");
					Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "',0," + AmountSql() + ",0)");
				}
			}
		}
		
		/// <summary>
		/// Rewrites the voucher whose id fillrecord put in groupBox2.Tag. One batch updates the
		/// header, then the debit line (found by AmountCre = 0) and the credit line (found by
		/// AmountDeb = 0) with the new account, amount and description. When Exec returns 0, a new
		/// voucher is inserted instead, just as CreatVoucher does.
		/// </summary>
		private void UptadeVoucher() {
			string VoucherID;
			
			if (xtraTabControl1.SelectedTabPage.Name == "tabCash") {
				if (optCheque.Checked) {
					datetime_sale.Tag = 2;
                    // The two lines are told apart by which amount is zero, so the debit line must
                    // keep AmountCre at 0 and the credit line AmountDeb at 0 for these updates to
                    // find them.
                    if (Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'Fee/" + SqlText(txt_sale_billno.Text) + "', CheqNo = N'" + SqlText(txtCheque.Text) + "', EntryDate = Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb =" + AmountSql() + ", AmountCre =0 , Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre =0); UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb = 0, AmountCre = " + AmountSql() + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0)") == 0)
					{
						VoucherID = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('Fee/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + ((txtCheque.Text == null)? "0":SqlText(txtCheque.Text)) + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0,'" + datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
						Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + cboAccCash.SelectedValue + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "'," + AmountSql() + ",0,0)");
						Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "',0," + AmountSql() + ",0)");
					}
				} else {
					datetime_sale.Tag = 1;
					if (Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'Fee/" + SqlText(txt_sale_billno.Text) + "', EntryDate =Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb = " + AmountSql() + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre = 0); UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb = 0, AmountCre = " + AmountSql() + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0)") == 0) {
						VoucherID = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('Fee/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
						Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + cboAccCash.SelectedValue + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "'," + AmountSql() + ",0,0)");
						Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + Fn.GetRecords("SELECT Fee FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Fee Reciept No:" + SqlText(txt_sale_billno.Text) + "',0," + AmountSql() + ",0)");
					}
				}
			}
		}
		
		/// <summary>
		/// Column 2 always shows the close image, whatever value it holds.
		/// </summary>
		private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			if (e.ColumnIndex == 2) {
				e.Value = global::My.Resources.Resources.close;
			}
		}
		
		/// <summary>
		/// Over the delete column the grid selects whole rows, so a click there selects the row
		/// that CellClick then removes through SelectedRows. Elsewhere, single cells are selected.
		/// </summary>
		private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.ColumnIndex == 2) {
				dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			} else {
				dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
			}
		}
		
		/// <summary>
		/// Deletes a fee line after a yes/no prompt. In update mode it removes the tblFee_DTL row
		/// by the id in column 3, logging the DELETE text in TblDelLog first, and then rewrites the
		/// payment and the voucher. In any other mode only the grid row goes. Finally the total is
		/// recomputed through CellEndEdit for row 0.
		/// </summary>
		private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e) {
			string Sql;
			
			if (e.ColumnIndex == 2) {
				//Deleting Grid Detail
				DialogResult answer = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
				if (answer == DialogResult.Yes) {
					if (btn_sale_save.Text == "&Update") {
						// Requires at least two real lines. For example, 2 lines plus the blank
						// row give 3 - 1 = 2, so one line may go; a single line is kept.
						if (this.dgv_Sale_detail.Rows.Count - 1 > 1) {
							Sql = "DELETE FROM tblFee_DTL WHERE (id =" + dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value + ")";
							// The exact DELETE text is logged before it runs.
							string logSql = ("INSERT INTO TblDelLog (Sql) VALUES (N'" + Sql + "')");
							
							fn.Exec(logSql);
							fn.Exec(Sql);
							// Removes the rows in SelectedRows, which the full-row selection from
							// CellMouseMove fills; a row that cannot be removed is skipped.
							foreach (DataGridViewRow ro in dgv_Sale_detail.SelectedRows) {
								try {
									dgv_Sale_detail.Rows.Remove(ro);
								} catch {
								}
							}
							UpdateBill();
							UptadeVoucher();
						} else {
							MessageBox.Show("Atleast one record ....");
						}
						
					} else {
						foreach (DataGridViewRow ro in dgv_Sale_detail.SelectedRows) {
							try {
								dgv_Sale_detail.Rows.Remove(ro);
							} catch {
							}
						}
					}
					
					// Passing row 0 makes CellEndEdit fill row 0's amount if it is empty and then
					// add up every line again.
					this.dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));
					
				}
			}
		}
		
		private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e) {
			// The Delete key therefore cannot clear a cell; lines are removed only through the
			// delete column.
			if (e.KeyCode == Keys.Delete) {
				//just marks the event as 'handled'
				//so further processing will not occur
				e.SuppressKeyPress = true;
			}
		}
		
		/// <summary>
		/// Passes the receipt number to the invoice form through MyModule.Parm1 and shows that
		/// form's shared instance inside the main window.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e) {
			MyModule.Parm1 = txt_sale_billno.Text;
			Sale_Invce.Default.MdiParent = FrmMain.Default;
			Sale_Invce.Default.Show();
		}
		
		private void dgv_Sale_detail_CellEnter(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			cboChk = true;
		}
		
		private void dgv_Sale_detail_CellLeave(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
			cboChk = false;
		}

		/// <summary>
		/// Balance = total - received, recomputed whenever either value changes; for example, a
		/// total of 1500 and 1000 received give 500. An empty total counts as 0, and received text
		/// that does not parse counts as 0.
		/// </summary>
		private void txt_total_TextChanged(object sender, EventArgs e) {
			double paid;
			double.TryParse(textBox4.Text, out paid);
			textBox5.Text = Convert.ToString(Convert.ToDouble(((txt_total.Text == "")? "0":txt_total.Text)) - paid);
		}
		
		private void textBox4_TextChanged(object sender, EventArgs e) {
			// A pasted amount that is not a number counts as 0 here; saving asks for a valid one.
			double paid;
			double.TryParse(textBox4.Text, out paid);
			textBox5.Text = Convert.ToString(Convert.ToDouble(((txt_total.Text == "")? "0":txt_total.Text)) - paid);
		}
		
		/// <summary>
		/// Lets through only digits and control keys such as Backspace, so a decimal point or a
		/// minus sign cannot be typed; pasted text is not filtered here.
		/// </summary>
		private void textBox4_KeyPress(object sender, KeyPressEventArgs e) {
			e.Handled = !char.IsDigit(e.KeyChar) & !char.IsControl(e.KeyChar);
		}
		
		/// <summary>
		/// On Enter, picks the highest numeric receipt number among that student's fee rows that
		/// have no payment (Payment null or 0) and loads it. For example, receipt 55 paid and
		/// receipt 61 unpaid give 61. Input that is not numeric clears the form; an empty result
		/// clears it too, and fillrecord still runs afterwards.
		/// </summary>
		private void textBox1_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == (char)13) {
                long admNo;
                // Parsing to a long first means the query gets the number written in the invariant
                // culture.
                if (!long.TryParse(this.textBox1.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out admNo)) {
                    this.Refreshform();
                    return;
                }
                // convert(int, FeeRecNo) makes MAX compare numbers, not text, so receipt 100 ranks
                // above 99.
                txt_sale_billno.Text = fn.GetRecords("SELECT MAX(convert(int,tblFee.FeeRecNo)) AS Expr1 FROM tblFee INNER JOIN tblStudentRecord ON tblFee.Std_ID = tblStudentRecord.Std_ID WHERE (tblStudentRecord.Adm_No = " + admNo.ToString(CultureInfo.InvariantCulture) + ") AND (isnull(tblFee.Payment, 0) = 0)")[0].ToString();
				if (this.txt_sale_billno.Text == "") {
					this.Refreshform();
				}
				this.fillrecord();
			}
		}

		/// <summary>
		/// Doubles each single quote so the text stays one T-SQL string literal; for example, it's
		/// becomes it''s. A null passes through unchanged and adds nothing when concatenated.
		/// </summary>
		private static string SqlText(string value) {
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
