/*
 * A dialog that searches item sales by date and passes the chosen one to a fresh item-sale window
 * for editing. Loading the form and every date change both call fillItemSales, which rebinds the
 * grid; DataBindingComplete then hides the id column and sets the widths of the other two. A
 * double-click looks up the full sale by the hidden id, closes the dialog and opens the new window
 * in update mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccountSystem
{
	/// <summary>
	/// Find Item Sale: lists the item sales of a date; a double-click opens the chosen one in a new
	/// item-sale window for update (the calling window hides itself once this dialog closes).
	/// </summary>
	public class frm_FIS : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components = null;
		public frm_FIS()
		{
			InitializeComponent();
		}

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

		private System.Windows.Forms.GroupBox grpbx_itemsale_det;
		private System.Windows.Forms.DateTimePicker datetimepicker_finditemsale;
		private System.Windows.Forms.GroupBox grpbx_frmfind;
		private System.Windows.Forms.DataGridView dgv_finditemsale_frm;
		private System.Windows.Forms.Button btn_finditemsale_close;

		private void InitializeComponent()
		{
			this.grpbx_itemsale_det = new System.Windows.Forms.GroupBox();
			this.datetimepicker_finditemsale = new System.Windows.Forms.DateTimePicker();
			this.grpbx_frmfind = new System.Windows.Forms.GroupBox();
			this.dgv_finditemsale_frm = new System.Windows.Forms.DataGridView();
			this.btn_finditemsale_close = new System.Windows.Forms.Button();
			this.grpbx_itemsale_det.SuspendLayout();
			this.grpbx_frmfind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_finditemsale_frm)).BeginInit();
			this.SuspendLayout();
			// 
			// grpbx_itemsale_det
			// 
			this.grpbx_itemsale_det.Controls.Add(this.datetimepicker_finditemsale);
			this.grpbx_itemsale_det.Location = new System.Drawing.Point(20, 12);
			this.grpbx_itemsale_det.Name = "grpbx_itemsale_det";
			this.grpbx_itemsale_det.Size = new System.Drawing.Size(233, 34);
			this.grpbx_itemsale_det.TabIndex = 5;
			this.grpbx_itemsale_det.TabStop = false;
			// 
			// datetimepicker_finditemsale
			// 
			this.datetimepicker_finditemsale.Location = new System.Drawing.Point(6, 11);
			this.datetimepicker_finditemsale.Name = "datetimepicker_finditemsale";
			this.datetimepicker_finditemsale.Size = new System.Drawing.Size(214, 20);
			this.datetimepicker_finditemsale.TabIndex = 0;
			this.datetimepicker_finditemsale.ValueChanged += new System.EventHandler(this.datetimepicker_finditemsale_ValueChanged);
			// 
			// grpbx_frmfind
			// 
			this.grpbx_frmfind.Controls.Add(this.dgv_finditemsale_frm);
			this.grpbx_frmfind.Location = new System.Drawing.Point(20, 62);
			this.grpbx_frmfind.Name = "grpbx_frmfind";
			this.grpbx_frmfind.Size = new System.Drawing.Size(440, 189);
			this.grpbx_frmfind.TabIndex = 4;
			this.grpbx_frmfind.TabStop = false;
			// 
			// dgv_finditemsale_frm
			// 
			this.dgv_finditemsale_frm.AllowUserToAddRows = false;
			this.dgv_finditemsale_frm.AllowUserToDeleteRows = false;
			this.dgv_finditemsale_frm.AllowUserToResizeColumns = false;
			this.dgv_finditemsale_frm.AllowUserToResizeRows = false;
			this.dgv_finditemsale_frm.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgv_finditemsale_frm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv_finditemsale_frm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgv_finditemsale_frm.ColumnHeadersHeight = 20;
			this.dgv_finditemsale_frm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv_finditemsale_frm.Location = new System.Drawing.Point(6, 19);
			this.dgv_finditemsale_frm.Name = "dgv_finditemsale_frm";
			this.dgv_finditemsale_frm.ReadOnly = true;
			this.dgv_finditemsale_frm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_finditemsale_frm.Size = new System.Drawing.Size(428, 150);
			this.dgv_finditemsale_frm.TabIndex = 1;
			this.dgv_finditemsale_frm.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_finditemsale_frm_DataBindingComplete);
			this.dgv_finditemsale_frm.DoubleClick += new System.EventHandler(this.dgv_finditemsale_frm_DoubleClick);
			// 
			// btn_finditemsale_close
			// 
			this.btn_finditemsale_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_finditemsale_close.Location = new System.Drawing.Point(376, 257);
			this.btn_finditemsale_close.Name = "btn_finditemsale_close";
			this.btn_finditemsale_close.Size = new System.Drawing.Size(84, 23);
			this.btn_finditemsale_close.TabIndex = 28;
			this.btn_finditemsale_close.Text = "Cancel";
			this.btn_finditemsale_close.Click += new System.EventHandler(this.btn_finditemsale_close_Click);
			// 
			// frm_FIS
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_finditemsale_close;
			this.ClientSize = new System.Drawing.Size(472, 288);
			this.Controls.Add(this.btn_finditemsale_close);
			this.Controls.Add(this.grpbx_itemsale_det);
			this.Controls.Add(this.grpbx_frmfind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_FIS";
			this.Text = "Find Item Sale";
			this.Load += new System.EventHandler(this.frm_FIS_Load);
			this.grpbx_itemsale_det.ResumeLayout(false);
			this.grpbx_frmfind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_finditemsale_frm)).EndInit();
			this.ResumeLayout(false);

		}

		private void datetimepicker_finditemsale_ValueChanged(object sender, System.EventArgs e)
		{
			fillItemSales();
		}

		private void frm_FIS_Load(object sender, System.EventArgs e)
		{
			fillItemSales();
		}

		/// <summary>The item sales of the picked date; column 0 is ISale_ID.</summary>
		private void fillItemSales()
		{
			// The picker's time of day is dropped, so the comparison is against midnight of the
			// picked day. The LEFT OUTER JOIN keeps sales that have no matching account, showing
			// an empty contact name.
			dgv_finditemsale_frm.DataSource = TableAdapter.Query(new System.Data.DataTable(), "SELECT tbl_ItemSale.ISale_ID, tbl_ItemSale.ISale_Bill_No as 'Bill No.', tbl_Account.ContactName as 'Contact Name' FROM tbl_ItemSale LEFT OUTER JOIN tbl_Account ON tbl_ItemSale.Contact_id = tbl_Account.Contact_id WHERE (tbl_ItemSale.ISale_Date = @p0)", datetimepicker_finditemsale.Value.Date);
		}

		private void dgv_finditemsale_frm_DoubleClick(object sender, System.EventArgs e)
		{
			if (dgv_finditemsale_frm.CurrentRow == null)
				return;
			// A new window, because the item-sale window that opened this dialog hides itself
			// when the dialog closes.
			frmItemSale itemSale = new frmItemSale();
			// The four fields are handed over as an object array in this select order, and only
			// afterwards is the window shown and FillRecord called. If the sale no longer exists,
			// Rows[0] throws.
			itemSale.ItemsaleInfo = TableAdapter.Query(new System.Data.DataTable(), "SELECT ISale_ID, ISale_Bill_No, ISale_Date, ISale_Detail FROM tbl_ItemSale WHERE (ISale_ID = @p0)", dgv_finditemsale_frm.CurrentRow.Cells[0].Value).Rows[0].ItemArray;
			this.Close();
			itemSale.MdiParent = FrmMain.Default;
			itemSale.Show();
			itemSale.FillRecord();
			itemSale.btnSave.Text = "Update";
			itemSale.txtbillno.Enabled = true;
			itemSale.dgvItemSale.Enabled = true;
		}

		private void dgv_finditemsale_frm_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
		{
			dgv_finditemsale_frm.RowHeadersVisible = false;
			// ISale_ID stays in the grid, hidden, only so that the double-click can look up the
			// sale.
			dgv_finditemsale_frm.Columns[0].Visible = false;
			dgv_finditemsale_frm.Columns[1].Width = 80;
			dgv_finditemsale_frm.Columns[2].Width = 200;
		}

		private void btn_finditemsale_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
