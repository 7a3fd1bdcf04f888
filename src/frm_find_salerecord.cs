/*
 * Lists one company's sales for a chosen day and opens the double-clicked sale in the sale window.
 * On load and on each date change, the same query joins tbl_Sale to tbl_Account, filters by
 * MyModule.CompID and the picker's date, and hands the grid to fn.fillGrid. The binding handler
 * then hides the id column. Double-clicking reads that hidden Sale_id, stores the sale's header on
 * Frm_Sale.Default.temp1, closes this form and shows the sale window in update mode. Cancel just
 * returns to that window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Value;
using System.Data.SqlClient;
using System.Security.Cryptography;
namespace AccountSystem
{
	public class frm_find_salerecord : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// fn runs every query on this form.
		/// </summary>
		Value.MyDB fn = new Value.MyDB();
		public frm_find_salerecord()
		{
			InitializeComponent();
			// The first form constructed, whether through Default or directly, becomes the shared
			// instance unless one already exists.
			if (defaultInstance == null)
				defaultInstance = this;
		}
		#region Default Instance

		private static frm_find_salerecord defaultInstance;

		public static frm_find_salerecord Default
		{
			get
			{
				if (defaultInstance == null)
				{
					// Only instances created here get the close handler, which clears the field so
					// the next Default call builds a fresh form.
					defaultInstance = new frm_find_salerecord();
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
		private System.Windows.Forms.DateTimePicker datetimepicker_findsale;

		private System.Windows.Forms.GroupBox grpbx_frmfind;
		private System.Windows.Forms.DataGridView dgv_findsale_frm;
		internal DevExpress.XtraEditors.SimpleButton btn_findsale_close;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_find_salerecord));
			this.grpbx_purchse_det = new System.Windows.Forms.GroupBox();
			this.datetimepicker_findsale = new System.Windows.Forms.DateTimePicker();
			this.grpbx_frmfind = new System.Windows.Forms.GroupBox();
			this.dgv_findsale_frm = new System.Windows.Forms.DataGridView();
			this.btn_findsale_close = new DevExpress.XtraEditors.SimpleButton();
			this.grpbx_purchse_det.SuspendLayout();
			this.grpbx_frmfind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_findsale_frm)).BeginInit();
			this.SuspendLayout();
			// 
			// grpbx_purchse_det
			// 
			this.grpbx_purchse_det.Controls.Add(this.datetimepicker_findsale);
			this.grpbx_purchse_det.Location = new System.Drawing.Point(20, 12);
			this.grpbx_purchse_det.Name = "grpbx_purchse_det";
			this.grpbx_purchse_det.Size = new System.Drawing.Size(233, 34);
			this.grpbx_purchse_det.TabIndex = 5;
			this.grpbx_purchse_det.TabStop = false;
			// 
			// datetimepicker_findsale
			// 
			this.datetimepicker_findsale.Location = new System.Drawing.Point(6, 11);
			this.datetimepicker_findsale.Name = "datetimepicker_findsale";
			this.datetimepicker_findsale.Size = new System.Drawing.Size(214, 20);
			this.datetimepicker_findsale.TabIndex = 0;
			this.datetimepicker_findsale.ValueChanged += new System.EventHandler(this.datetimepicker_findsale_ValueChanged);
			// 
			// grpbx_frmfind
			// 
			this.grpbx_frmfind.Controls.Add(this.dgv_findsale_frm);
			this.grpbx_frmfind.Location = new System.Drawing.Point(20, 62);
			this.grpbx_frmfind.Name = "grpbx_frmfind";
			this.grpbx_frmfind.Size = new System.Drawing.Size(440, 189);
			this.grpbx_frmfind.TabIndex = 4;
			this.grpbx_frmfind.TabStop = false;
			// 
			// dgv_findsale_frm
			// 
			this.dgv_findsale_frm.AllowUserToAddRows = false;
			this.dgv_findsale_frm.AllowUserToDeleteRows = false;
			this.dgv_findsale_frm.AllowUserToResizeColumns = false;
			this.dgv_findsale_frm.AllowUserToResizeRows = false;
			this.dgv_findsale_frm.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgv_findsale_frm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv_findsale_frm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgv_findsale_frm.ColumnHeadersHeight = 20;
			this.dgv_findsale_frm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv_findsale_frm.Location = new System.Drawing.Point(6, 19);
			this.dgv_findsale_frm.Name = "dgv_findsale_frm";
			this.dgv_findsale_frm.ReadOnly = true;
			this.dgv_findsale_frm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_findsale_frm.Size = new System.Drawing.Size(428, 150);
			this.dgv_findsale_frm.TabIndex = 1;
			this.dgv_findsale_frm.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_findsale_frm_DataBindingComplete);
			this.dgv_findsale_frm.DoubleClick += new System.EventHandler(this.dgv_findsale_frm_DoubleClick);
			// 
			// btn_findsale_close
			// 
			this.btn_findsale_close.Appearance.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_findsale_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.btn_findsale_close.Appearance.Options.UseFont = true;
			this.btn_findsale_close.Appearance.Options.UseForeColor = true;
			this.btn_findsale_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_findsale_close.Image = (System.Drawing.Image)(resources.GetObject("btn_findsale_close.Image"));
			this.btn_findsale_close.Location = new System.Drawing.Point(376, 257);
			this.btn_findsale_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_findsale_close.Name = "btn_findsale_close";
			this.btn_findsale_close.Size = new System.Drawing.Size(84, 23);
			this.btn_findsale_close.TabIndex = 28;
			this.btn_findsale_close.Text = "&Cancel";
			this.btn_findsale_close.Click += new System.EventHandler(this.btn_findsale_close_Click);
			// 
			// frm_find_salerecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_findsale_close;
			this.ClientSize = new System.Drawing.Size(472, 288);
			this.Controls.Add(this.btn_findsale_close);
			this.Controls.Add(this.grpbx_purchse_det);
			this.Controls.Add(this.grpbx_frmfind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_find_salerecord";
			this.Text = "Find Sale";
			this.Load += new System.EventHandler(this.frm_find_salerecord_Load);
			this.grpbx_purchse_det.ResumeLayout(false);
			this.grpbx_frmfind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_findsale_frm)).EndInit();
			this.ResumeLayout(false);

		}

		private void datetimepicker_findsale_ValueChanged(object sender, System.EventArgs e)
		{
			// The date is formatted as yyyy-MM-dd and converted with style 102, which yields
			// midnight of that day, so only Sale_date values equal to it match.
			fn.fillGrid(dgv_findsale_frm, "SELECT tbl_Sale.Sale_id, tbl_Sale.Sale_bill_no as 'Bill No.', tbl_Account.ContactName as 'Contact Name' FROM tbl_Sale INNER JOIN tbl_Account ON tbl_Sale.Contact_id = tbl_Account.Contact_id WHERE (tbl_Sale.CompID = " + MyModule.CompID + ") and (tbl_Sale.Sale_date = convert(datetime,'" + datetimepicker_findsale.Value.ToString("yyyy-MM-dd") + "',102))");
		}

		private void frm_find_salerecord_Load(object sender, System.EventArgs e)
		{
			// A DateTimePicker starts at the current date, so the first listing shows today's
			// sales.
			fn.fillGrid(dgv_findsale_frm, "SELECT tbl_Sale.Sale_id, tbl_Sale.Sale_bill_no as 'Bill No.', tbl_Account.ContactName as 'Contact Name' FROM tbl_Sale INNER JOIN tbl_Account ON tbl_Sale.Contact_id = tbl_Account.Contact_id WHERE (tbl_Sale.CompID = " + MyModule.CompID + ") and (tbl_Sale.Sale_date = convert(datetime,'" + datetimepicker_findsale.Value.ToString("yyyy-MM-dd") + "',102))");
		}

		private void dgv_findsale_frm_DoubleClick(object sender, System.EventArgs e)
		{
			// Returning when no row is current avoids reading a cell from an empty grid.
			if (dgv_findsale_frm.CurrentRow == null)
				return;
			// Loads the chosen bill's header into Frm_Sale before that window is shown and
			// fillrecord is called.
			Frm_Sale.Default.temp1 =fn.GetRecords( "SELECT  Sale_id,Contact_id, Sale_date, Sale_bill_no,Sale_On FROM tbl_Sale WHERE (Sale_id = " + dgv_findsale_frm.CurrentRow.Cells[0].Value + ")");
			this.Close();
			Frm_Sale.Default.MdiParent = FrmMain.Default;
			Frm_Sale.Default.WindowState = FormWindowState.Maximized;
			Frm_Sale.Default.Show();
			// fillrecord is called only after temp1 is set and the window is shown.
			Frm_Sale.Default.fillrecord();
			// Relabels the sale window's buttons so the loaded bill is saved as an update and
			// its find button acts as Cancel.
			Frm_Sale.Default.btn_sale_save.Text = "&Update";
			Frm_Sale.Default.btn_purchase_find.Text = "&Cancel";
		}

		private void dgv_findsale_frm_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
		{
			dgv_findsale_frm.RowHeadersVisible = false;
			// Column 0 holds Sale_id, which the double-click needs but the user does not. These
			// indexes expect the query's three columns.
			dgv_findsale_frm.Columns[0].Visible = false;
			dgv_findsale_frm.Columns[1].Width = 80;
			dgv_findsale_frm.Columns[2].Width = 200;
		}

		private void btn_findsale_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
			// Cancelling goes back to the sale window as a maximized child of the main
			// window.
			Frm_Sale.Default.MdiParent = FrmMain.Default;
			Frm_Sale.Default.WindowState = FormWindowState.Maximized;
			Frm_Sale.Default.Show();
		}
	}
}
