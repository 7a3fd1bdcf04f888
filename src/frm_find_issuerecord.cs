/*
 * A find dialog for issuances, filtered by the company in MyModule.CompID and a picked date, which
 * passes the selected issuance to the shared FrmIssue window. The form keeps one default instance,
 * created on demand by Default. Both a double-click and Cancel close this dialog and show
 * FrmIssue.Default maximized inside FrmMain. Only the double-click first loads the record and
 * switches FrmIssue to update mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AccountSystem
{
	/// <summary>Lists this company's issuances of a date; a double-click loads one into FrmIssue for update.</summary>
	public class frm_find_issuerecord : System.Windows.Forms.Form
	{

		private System.ComponentModel.IContainer components = null;
		public frm_find_issuerecord()
		{
			InitializeComponent();
			if (defaultInstance == null)
				defaultInstance = this;
		}
		#region Default Instance

		private static frm_find_issuerecord defaultInstance;

		public static frm_find_issuerecord Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new frm_find_issuerecord();
					// Hooked here so that closing the form clears the static field, and the next
					// Default call builds a new instance.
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

		private System.Windows.Forms.GroupBox grpbx_issue_det;
		private System.Windows.Forms.DateTimePicker datetimepicker_findissue;
		private System.Windows.Forms.GroupBox grpbx_frmfind;
		private System.Windows.Forms.DataGridView dgv_findissue_frm;
		internal DevExpress.XtraEditors.SimpleButton btn_findissue_close;

		private void InitializeComponent()
		{
			this.grpbx_issue_det = new System.Windows.Forms.GroupBox();
			this.datetimepicker_findissue = new System.Windows.Forms.DateTimePicker();
			this.grpbx_frmfind = new System.Windows.Forms.GroupBox();
			this.dgv_findissue_frm = new System.Windows.Forms.DataGridView();
			this.btn_findissue_close = new DevExpress.XtraEditors.SimpleButton();
			this.grpbx_issue_det.SuspendLayout();
			this.grpbx_frmfind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv_findissue_frm)).BeginInit();
			this.SuspendLayout();
			// 
			// grpbx_issue_det
			// 
			this.grpbx_issue_det.Controls.Add(this.datetimepicker_findissue);
			this.grpbx_issue_det.Location = new System.Drawing.Point(20, 12);
			this.grpbx_issue_det.Name = "grpbx_issue_det";
			this.grpbx_issue_det.Size = new System.Drawing.Size(233, 34);
			this.grpbx_issue_det.TabIndex = 5;
			this.grpbx_issue_det.TabStop = false;
			// 
			// datetimepicker_findissue
			// 
			this.datetimepicker_findissue.Location = new System.Drawing.Point(6, 11);
			this.datetimepicker_findissue.Name = "datetimepicker_findissue";
			this.datetimepicker_findissue.Size = new System.Drawing.Size(214, 20);
			this.datetimepicker_findissue.TabIndex = 0;
			this.datetimepicker_findissue.ValueChanged += new System.EventHandler(this.datetimepicker_findissue_ValueChanged);
			// 
			// grpbx_frmfind
			// 
			this.grpbx_frmfind.Controls.Add(this.dgv_findissue_frm);
			this.grpbx_frmfind.Location = new System.Drawing.Point(20, 62);
			this.grpbx_frmfind.Name = "grpbx_frmfind";
			this.grpbx_frmfind.Size = new System.Drawing.Size(440, 189);
			this.grpbx_frmfind.TabIndex = 4;
			this.grpbx_frmfind.TabStop = false;
			// 
			// dgv_findissue_frm
			// 
			this.dgv_findissue_frm.AllowUserToAddRows = false;
			this.dgv_findissue_frm.AllowUserToDeleteRows = false;
			this.dgv_findissue_frm.AllowUserToResizeColumns = false;
			this.dgv_findissue_frm.AllowUserToResizeRows = false;
			this.dgv_findissue_frm.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dgv_findissue_frm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgv_findissue_frm.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.dgv_findissue_frm.ColumnHeadersHeight = 20;
			this.dgv_findissue_frm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv_findissue_frm.Location = new System.Drawing.Point(6, 19);
			this.dgv_findissue_frm.Name = "dgv_findissue_frm";
			this.dgv_findissue_frm.ReadOnly = true;
			this.dgv_findissue_frm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_findissue_frm.Size = new System.Drawing.Size(428, 150);
			this.dgv_findissue_frm.TabIndex = 1;
			this.dgv_findissue_frm.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_findissue_frm_DataBindingComplete);
			this.dgv_findissue_frm.DoubleClick += new System.EventHandler(this.dgv_findissue_frm_DoubleClick);
			// 
			// btn_findissue_close
			// 
			this.btn_findissue_close.Appearance.Font = new Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_findissue_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.btn_findissue_close.Appearance.Options.UseFont = true;
			this.btn_findissue_close.Appearance.Options.UseForeColor = true;
			this.btn_findissue_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_findissue_close.Location = new System.Drawing.Point(376, 257);
			this.btn_findissue_close.LookAndFeel.UseDefaultLookAndFeel = false;
			this.btn_findissue_close.Name = "btn_findissue_close";
			this.btn_findissue_close.Size = new System.Drawing.Size(84, 23);
			this.btn_findissue_close.TabIndex = 28;
			this.btn_findissue_close.Text = "&Cancel";
			this.btn_findissue_close.Click += new System.EventHandler(this.btn_findissue_close_Click);
			// 
			// frm_find_issuerecord
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btn_findissue_close;
			this.ClientSize = new System.Drawing.Size(472, 288);
			this.Controls.Add(this.btn_findissue_close);
			this.Controls.Add(this.grpbx_issue_det);
			this.Controls.Add(this.grpbx_frmfind);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_find_issuerecord";
			this.Text = "Find Issuance";
			this.Load += new System.EventHandler(this.frm_find_issuerecord_Load);
			this.grpbx_issue_det.ResumeLayout(false);
			this.grpbx_frmfind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv_findissue_frm)).EndInit();
			this.ResumeLayout(false);

		}

		private void datetimepicker_findissue_ValueChanged(object sender, System.EventArgs e)
		{
			fillIssues();
		}

		private void frm_find_issuerecord_Load(object sender, System.EventArgs e)
		{
			fillIssues();
		}

		/// <summary>This company's issuances on the picked date; column 0 is Issue_id.</summary>
		private void fillIssues()
		{
			// The INNER JOIN drops issuances whose Contact_id has no account row; the item-sale
			// search keeps such rows. Column 0, Issue_id, is hidden once binding completes.
			dgv_findissue_frm.DataSource = TableAdapter.Query(new System.Data.DataTable(), "SELECT tblIssue.Issue_id, tblIssue.Issued_bill_no as 'Bill No.', tbl_Account.ContactName as 'Contact Name' FROM tblIssue INNER JOIN tbl_Account ON tblIssue.Contact_id = tbl_Account.Contact_id WHERE (tblIssue.CompID = @p0) and (tblIssue.Issue_date = @p1)", MyModule.CompID, datetimepicker_findissue.Value.Date);
		}

		private void dgv_findissue_frm_DoubleClick(object sender, System.EventArgs e)
		{
			if (dgv_findissue_frm.CurrentRow == null)
				return;
			// temp1 receives the four fields in this select order before fillrecord runs. If the
			// issuance has been removed meanwhile, Rows[0] throws.
			FrmIssue.Default.temp1 = TableAdapter.Query(new System.Data.DataTable(), "SELECT Issue_id, Contact_id, Issue_date, Issued_bill_no FROM tblIssue WHERE (Issue_id = @p0)", dgv_findissue_frm.CurrentRow.Cells[0].Value).Rows[0].ItemArray;
			this.Close();
			FrmIssue.Default.MdiParent = FrmMain.Default;
			FrmIssue.Default.WindowState = FormWindowState.Maximized;
			FrmIssue.Default.Show();
			FrmIssue.Default.fillrecord();
			FrmIssue.Default.btn_sale_save.Text = "&Update";
			FrmIssue.Default.btn_purchase_find.Text = "&Cancel";
		}

		private void dgv_findissue_frm_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
		{
			dgv_findissue_frm.RowHeadersVisible = false;
			dgv_findissue_frm.Columns[0].Visible = false;
			dgv_findissue_frm.Columns[1].Width = 80;
			dgv_findissue_frm.Columns[2].Width = 200;
		}

		private void btn_findissue_close_Click(object sender, System.EventArgs e)
		{
			this.Close();
			// Cancel also shows FrmIssue.Default again, maximized in FrmMain, but loads no record
			// and leaves its button captions unchanged.
			FrmIssue.Default.MdiParent = FrmMain.Default;
			FrmIssue.Default.WindowState = FormWindowState.Maximized;
			FrmIssue.Default.Show();
		}
	}
}
