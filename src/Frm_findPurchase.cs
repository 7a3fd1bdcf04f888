using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace AccountSystem
{
	/// <summary>Lists this company's purchase bills of a date; a double-click loads the bill into the purchase window for update.</summary>
	public class Frm_findPurchase : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components = null;
		public Frm_findPurchase()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}
		#region Default Instance

		private static Frm_findPurchase defaultInstance;

		public static Frm_findPurchase Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new Frm_findPurchase();
					defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
				}

				return defaultInstance;
			}
		}

		static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.GroupBox grpbx_purchse_det;
		private System.Windows.Forms.DateTimePicker datetimepicker_findpurchase;

		private System.Windows.Forms.GroupBox grpbx_frmfind;
		private System.Windows.Forms.DataGridView dgv_findpurchase_frm;
		internal DevExpress.XtraEditors.SimpleButton btn_findpurchase_close;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_findPurchase));
			this.grpbx_purchse_det = new System.Windows.Forms.GroupBox();
			this.datetimepicker_findpurchase = new System.Windows.Forms.DateTimePicker();
			this.grpbx_frmfind = new System.Windows.Forms.GroupBox();
			this.dgv_findpurchase_frm = new System.Windows.Forms.DataGridView();
			this.btn_findpurchase_close = new DevExpress.XtraEditors.SimpleButton();
			this.grpbx_purchse_det.SuspendLayout();
			this.grpbx_frmfind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_findpurchase_frm)).BeginInit();
			this.SuspendLayout();
			// 
			// grpbx_purchse_det
			// 
			this.grpbx_purchse_det.Controls.Add(this.datetimepicker_findpurchase);
			this.grpbx_purchse_det.Location = new System.Drawing.Point(20, 12);
			this.grpbx_purchse_det.Name = "grpbx_purchse_det";
			this.grpbx_purchse_det.Size = new System.Drawing.Size(233, 34);
			this.grpbx_purchse_det.TabIndex = 5;
			this.grpbx_purchse_det.TabStop = false;
			// 
			// datetimepicker_findpurchase
			// 
			this.datetimepicker_findpurchase.Location = new System.Drawing.Point(6, 11);
			this.datetimepicker_findpurchase.Name = "datetimepicker_findpurchase";
			this.datetimepicker_findpurchase.Size = new System.Drawing.Size(214, 20);
			this.datetimepicker_findpurchase.TabIndex = 0;
			this.datetimepicker_findpurchase.ValueChanged += new System.EventHandler(this.datetimepicker_findpurchase_ValueChanged);
			// 
			// grpbx_frmfind
			// 
			this.grpbx_frmfind.Controls.Add(this.dgv_findpurchase_frm);
			this.grpbx_frmfind.Location = new System.Drawing.Point(20, 62);
			this.grpbx_frmfind.Name = "grpbx_frmfind";
			this.grpbx_frmfind.Size = new System.Drawing.Size(440, 189);
			this.grpbx_frmfind.TabIndex = 4;
			this.grpbx_frmfind.TabStop = false;
			// 
			// dgv_findpurchase_frm
			// 
			this.dgv_findpurchase_frm.AllowUserToAddRows = false;
			this.dgv_findpurchase_frm.AllowUserToDeleteRows = false;
			this.dgv_findpurchase_frm.AllowUserToResizeColumns = false;
			this.dgv_findpurchase_frm.AllowUserToResizeRows = false;
			this.dgv_findpurchase_frm.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgv_findpurchase_frm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv_findpurchase_frm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgv_findpurchase_frm.ColumnHeadersHeight = 20;
			this.dgv_findpurchase_frm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv_findpurchase_frm.Location = new System.Drawing.Point(6, 19);
			this.dgv_findpurchase_frm.Name = "dgv_findpurchase_frm";
			this.dgv_findpurchase_frm.ReadOnly = true;
			this.dgv_findpurchase_frm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_findpurchase_frm.Size = new System.Drawing.Size(428, 150);
			this.dgv_findpurchase_frm.TabIndex = 1;
			this.dgv_findpurchase_frm.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_findpurchase_frm_DataBindingComplete);
			this.dgv_findpurchase_frm.DoubleClick += new System.EventHandler(this.dgv_findpurchase_frm_DoubleClick);
			// 
			// btn_findpurchase_close
			// 
			this.btn_findpurchase_close.Appearance.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_findpurchase_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.btn_findpurchase_close.Appearance.Options.UseFont = true;
			this.btn_findpurchase_close.Appearance.Options.UseForeColor = true;
			this.btn_findpurchase_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_findpurchase_close.Image = (System.Drawing.Image)(resources.GetObject("btn_findpurchase_close.Image"));
			this.btn_findpurchase_close.Location = new System.Drawing.Point(376, 257);
			this.btn_findpurchase_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_findpurchase_close.Name = "btn_findpurchase_close";
			this.btn_findpurchase_close.Size = new System.Drawing.Size(84, 23);
			this.btn_findpurchase_close.TabIndex = 28;
			this.btn_findpurchase_close.Text = "&Cancel";
			this.btn_findpurchase_close.Click += new System.EventHandler(this.btn_findpurchase_close_Click);
			// 
			// Frm_findPurchase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_findpurchase_close;
			this.ClientSize = new System.Drawing.Size(472, 288);
			this.Controls.Add(this.btn_findpurchase_close);
			this.Controls.Add(this.grpbx_purchse_det);
			this.Controls.Add(this.grpbx_frmfind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Frm_findPurchase";
			this.Text = "Find Purchase";
			this.Load += new System.EventHandler(this.Frm_findPurchase_Load);
			this.grpbx_purchse_det.ResumeLayout(false);
			this.grpbx_frmfind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_findpurchase_frm)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>Lists this company's bills of the picked date: Purch_id (hidden), bill number and vendor.</summary>
		private void fillBills()
		{
			dgv_findpurchase_frm.DataSource = TableAdapter.Query(new DataTable(), "SELECT tbl_Purchase.Purch_id, tbl_Purchase.Purch_bill_no as 'Bill No.', tbl_Account.ContactName as 'Vendor Name' FROM tbl_Purchase INNER JOIN tbl_Account ON tbl_Purchase.Contact_id = tbl_Account.Contact_id WHERE (tbl_Purchase.CompID = @p0) and (tbl_Purchase.Purch_date = @p1) ORDER BY tbl_Purchase.Purch_id", MyModule.CompID, datetimepicker_findpurchase.Value.Date);
		}

		private void datetimepicker_findpurchase_ValueChanged(object sender, System.EventArgs e)
		{
			fillBills();
		}

		private void Frm_findPurchase_Load(object sender, System.EventArgs e)
		{
			fillBills();
		}

		private void dgv_findpurchase_frm_DoubleClick(object sender, System.EventArgs e)
		{
			if (dgv_findpurchase_frm.CurrentRow == null)
				return;
			// temp1 holds the bill header in the order fillrecord reads it.
			frm_Purchase.Default.temp1 = TableAdapter.Query(new DataTable(), "SELECT Purch_id, Contact_id, Purch_date, Purch_bill_no, Purch_On FROM tbl_Purchase WHERE (Purch_id = @p0)", dgv_findpurchase_frm.CurrentRow.Cells[0].Value).Rows[0].ItemArray;
			this.Close();
			frm_Purchase.Default.MdiParent = FrmMain.Default;
			frm_Purchase.Default.WindowState = FormWindowState.Maximized;
			frm_Purchase.Default.Show();
			frm_Purchase.Default.fillrecord();
			frm_Purchase.Default.btn_prchse_save.Text = "&Update";
			frm_Purchase.Default.btn_purchase_find.Text = "&Cancel";
		}

		private void dgv_findpurchase_frm_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
		{
			dgv_findpurchase_frm.RowHeadersVisible = false;
			dgv_findpurchase_frm.Columns[0].Visible = false;
			dgv_findpurchase_frm.Columns[1].Width = 80;
			dgv_findpurchase_frm.Columns[2].Width = 200;
		}

		private void btn_findpurchase_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
			frm_Purchase.Default.MdiParent = FrmMain.Default;
			frm_Purchase.Default.WindowState = FormWindowState.Maximized;
			frm_Purchase.Default.Show();
		}
	}
}
