/*
 * Runs a Windows form for entering, editing, deleting and printing product issue records, each
 * made of a master row in tblIssue and detail rows in TblIssueDTL. The Save button's caption acts
 * as the form's mode: "&Save" inserts a new issue, "&Update" rewrites a loaded one, and "&Add New"
 * clears the form for the next entry. Before anything is written, the validators run in a fixed
 * order: the quantity flag, the header check, the grid check, the at-least-one-row check, and then
 * the duplicate check. The grid always ends with the uncommitted new row, so loops stop one row
 * (or two, for pair checks) before Rows.Count. Detail row ids are kept in a hidden grid column,
 * and that is how updates tell stored lines from new ones.
 */
using System;
using System.Windows.Forms;
using Value;
using System.Data.SqlClient;
using Microsoft.VisualBasic.CompilerServices;

namespace AccountSystem
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FrmIssue : Form
    {

        /// <summary>
        /// The first instance built becomes the shared default, even when it is created directly
        /// rather than through Default.
        /// </summary>
        public FrmIssue()
        {
            InitializeComponent();
            if (defaultInstance == null)
                defaultInstance = this;
        }

        #region Default Instance

        private static FrmIssue defaultInstance;

        /// <summary>
        /// Lazily creates the shared form. Only an instance made here is hooked to FormClosed, so
        /// only its closing clears the field and lets the next call build a fresh form.
        /// </summary>
        public static FrmIssue Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmIssue();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        #endregion
        /// <summary>
        /// Holds the outcome of the last quantity parse in CellEndEdit. Save and Update refuse to
        /// run while it is false, and it stays false until a later edit parses.
        /// </summary>
        bool validate_Qty_price = true;
        MyModule Fn = new MyModule();
        Value.MyDB fn = new Value.MyDB();
        /// <summary>
        /// Set by code outside this form before fillrecord runs: [0] issue id, [1] contact id, [2]
        /// issue date, [3] bill number.
        /// </summary>
        public object[] temp1;
        #region Functions & Methods

        /// <summary>
        /// Checks that the bill number and customer text are filled and focuses the first empty
        /// one. Unlike validateSale, it does not check whether the bill number is already used.
        /// </summary>
        public bool validatesale()
        {
            bool _Result = true;
            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                _Result = false;

            }
            else if (cbo_customer.Text == "")
            {
                MessageBox.Show("choose the Customer");
                cbo_customer.Focus();
                _Result = false;
            }

            return _Result;
        }
        /// <summary>
        /// Walks every row except the trailing new row and stops at the first missing product,
        /// missing quantity or non-numeric quantity. It shows one message and returns false.
        /// </summary>
        public bool validatesalegridview()
        {
            bool _Result = true;
            for (int i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
            {
                if (this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value == null)
                {
                    MessageBox.Show("Choose Product Name");
                    _Result = false;
                    break;
                }
                else if (this.dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value == null)
                {
                    MessageBox.Show("Insert value in Field Product Quantity");
                    _Result = false;
                    break;
                }
                else if (!double.TryParse(this.dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value.ToString(), out _))
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                    _Result = false;
                    break;
                }
            }
            return _Result;
        }
        /// <summary>
        /// Loads a stored issue: the header comes from temp1, and the detail lines are read again
        /// with the issue id kept in the bill number's Tag.
        /// </summary>
        public void fillrecord()
        {
            txt_sale_billno.Tag = this.temp1[0];
            cbo_customer.SelectedValue = this.temp1[1];
            datetime_sale.Value = (DateTime)this.temp1[2];
            this.txt_sale_billno.Text = temp1[3].ToString();
            System.Data.DataSet d = fn.FillDSet("SELECT     prod_id as 'Product Name', prod_qty as Quantity,Issu_DTL_ID FROM TblIssueDTL WHERE(Issue_id = " + txt_sale_billno.Tag + ")");
            // The grid holds its new row, so this extra row lets row i exist when i is written.
            // With 2 detail rows, Add makes Count 2, i=0 adds a third row (2 < 3), and i=1 adds
            // none (3 < 3 fails). That leaves 2 filled rows plus the new row.
            dgv_Sale_detail.Rows.Add();
            for (int i = 0; i <= d.Tables[0].Rows.Count - 1; i++)
            {
                dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value = d.Tables[0].Rows[i][0];
                dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value = d.Tables[0].Rows[i][1];
                // The stored detail id marks the row as already saved, so UpdateBill updates it
                // instead of inserting it.
                dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value = d.Tables[0].Rows[i][2];
                if (dgv_Sale_detail.Rows.Count < d.Tables[0].Rows.Count + 1)
                    dgv_Sale_detail.Rows.Add();
            }
        }

        public void Refreshform()
        {
            txt_sale_billno.Text = "";
        }
        /// <summary>
        /// Checks the header before saving. The bill number must be present, a customer must be
        /// both typed and selected, and in Save mode the bill number must not already exist for the
        /// current company.
        /// </summary>
        public bool validateSale()
        {
            bool _Result = false;
            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                _Result = false;

            }

            else if (cbo_customer.Text == "" || cbo_customer.SelectedValue == null)
            {
                MessageBox.Show("choose the vendor");
                cbo_customer.Focus();
                _Result = false;

            }

            else if (TableAdapter.Query(new System.Data.DataTable(), "SELECT Issued_bill_no FROM tblIssue WHERE (Issued_bill_no = '" + txt_sale_billno.Text.Replace("'", "''") + "') AND (CompID = @p0)", MyModule.CompID).Rows.Count > 0 & btn_sale_save.Text == "&Save")
            {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                txt_sale_billno.Focus();
                return false;
            }
            else
            {
                return true;
            }

            return _Result;
        }
        #endregion
        #region "form events"
        private void Frm_Sale_Load(object sender, System.EventArgs e)
        {
            // The grid must start with only its new row, because every loop in this form assumes
            // the last row is the uncommitted one.
            dgv_Sale_detail.Rows.Clear(); // Mono makes the empty new line a real one as the window is created
            // The bill number field is disabled and filled from a count of this company's issues,
            // not typed by the user.
            txt_sale_billno.Enabled = false;
            Fn.GetNum(txt_sale_billno, "SELECT COUNT(Issue_id) AS Expr1 FROM tblIssue WHERE (CompID = " + MyModule.CompID + ")");
            fn.fillCombo(cbo_customer, "SELECT Contact_id, ContactName FROM tbl_Account where CompanyID = " + MyModule.CompID);
            fn.fillGrdCombo(gdv_prod_name, "SELECT Prod_id, Prod_name FROM tbl_Product");
        }
        private void txt_sale_billno_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allows only digits and control keys such as Backspace; every other character is
            // swallowed.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }
        /// <summary>
        /// Compares every pair of real rows by product id. The bounds leave out the new row: with 3
        /// real rows Count is 4, so it checks (0,1), (0,2) and (1,2). Missing values convert to 0,
        /// which is why validatesalegridview runs first.
        /// </summary>
        public bool validateproductduplication()
        {
            bool _Result = true;
            for (int i = 0; i < dgv_Sale_detail.Rows.Count - 2; i++)
            {
                for (int j = i; j < dgv_Sale_detail.Rows.Count - 2; j++)
                {
                    if (Convert.ToInt32(dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value) == Convert.ToInt32(dgv_Sale_detail.Rows[j + 1].Cells["gdv_prod_name"].Value))
                    {
                        MessageBox.Show("Duplicate Products are not allowed.");
                        // Moves the grid cursor up one row after the warning.
                        SendKeys.Send("{UP}");
                        _Result = false;
                        break;
                    }
                }
            }
            return _Result;
        }
        /// <summary>
        /// Freezes the header and grid after a successful write, shows Print, and switches the
        /// button to "&amp;Add New" so the next click starts a fresh entry.
        /// </summary>
        void lockRec()
        {
            grpbx_purchase.Enabled = false;
            grp_bx_purchase.Enabled = false;
            btnPrint.Visible = true;
            btn_sale_save.Text = "&Add New";
        }
        /// <summary>
        /// Dispatches on the Save button's caption. Save and Update share the same chain of checks
        /// and differ only in how they write. Add New unlocks and clears the form.
        /// </summary>
        private void btn_prchse_save_Click(System.Object sender, System.EventArgs e)
        {
            if (btn_sale_save.Text == "&Save")
            {
                int i;
                txt_sale_billno.Enabled = false;
                // Fills the bill number again from the current issue count just before validation,
                // so the value checked and stored comes from this moment.
                Fn.GetNum(txt_sale_billno, "SELECT COUNT(Issue_id) AS Expr1 FROM tblIssue WHERE (CompID = " + MyModule.CompID + ")");
                if (validate_Qty_price == true)
                {
                    if (validateSale() == true)
                    {
                        if (validatesalegridview() == true)
                        {
                            // Rows.Count minus the new row gives the number of real lines, and at
                            // least one is required.
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication() == true)
                                {
                                    // Inserts the master row with apostrophes doubled in the bill
                                    // number and the date sent as yyyy-MM-dd. The statement ends
                                    // with Select @@Identity, and the returned value is kept in
                                    // the Tag as the Issue_id for every detail row below.
                                    txt_sale_billno.Tag = fn.ExenID("INSERT INTO tblIssue (Contact_id, Issue_date, Issued_bill_no,Repli,CompID)VALUES (" 
                                        + cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + txt_sale_billno.Text.Replace("'", "''") + "',0," + MyModule.CompID + ") Select @@Identity").ToString();

                                    // Writes one detail row per real grid line with parameters,
                                    // always with Repli 0.
                                    for (i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
                                    {
                                        SqlCommand cmd = new SqlCommand();
                                        cmd.CommandText = "INSERT INTO TblIssueDTL(Issue_id, prod_id, prod_qty, Repli) VALUES (@sale_id,@prod_id,@qty, @repli)";
                                        cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                                        cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@repli", 0);
                                        fn.CmdExe(cmd);
                                        lockRec();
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
            else if (btn_sale_save.Text == "&Update")
            {
                if (validate_Qty_price == true)
                {

                    if (validateSale() == true)
                    {
                        if (validatesalegridview() == true)
                        {
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication() == true)
                                {
                                    UpdateBill();
                                    lockRec();
                                }
                            }
                            else { MessageBox.Show("Must Enter At least One Product Record"); }
                        }
                    }
                }

                else
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                }
            }
            else if (btn_sale_save.Text == "&Add New")
            {
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_sale_save.Text = "&Save";
                btn_purchase_find.Text = "&Search";
                dgv_Sale_detail.Rows.Clear();
            }

        }

       /// <summary>
       /// Rewrites the master row by the id in the Tag, then syncs each real grid line. Lines
       /// without a stored detail id are inserted, and the others are updated by both issue id and
       /// detail id.
       /// </summary>
       private void UpdateBill()
        {
            SqlCommand cmdSaveSaleMaster = new SqlCommand();

            cmdSaveSaleMaster.CommandText = "UPDATE    tblIssue SET Contact_id = @contact_id"
                + ", Issue_date = @issue_date, Issued_bill_no = @bill_no, Repli = 0 WHERE     (Issue_id = @sale_id)";
            cmdSaveSaleMaster.Parameters.AddWithValue("@contact_id", cbo_customer.SelectedValue);
            cmdSaveSaleMaster.Parameters.AddWithValue("@issue_date", datetime_sale.Value.ToString("yyyy-MM-dd"));
            cmdSaveSaleMaster.Parameters.AddWithValue("@bill_no", txt_sale_billno.Text);
            cmdSaveSaleMaster.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(cmdSaveSaleMaster);
            for (int rows = 0; rows < dgv_Sale_detail.Rows.Count - 1; rows++)
            {
                if (dgv_Sale_detail.Rows[rows].Cells["SaleDet_id"].Value == null)
                {
                    SqlCommand cmdInsert = new SqlCommand();
                    cmdInsert.CommandText = "INSERT INTO TblIssueDTL (Issue_id, prod_id, prod_qty, Repli) VALUES(@sale_id, @prod_id, @qty, 0)";
                    cmdInsert.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmdInsert.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[rows].Cells["gdv_prod_name"].Value.ToString());
                    cmdInsert.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[rows].Cells["Prchse_prod_qty"].Value.ToString());
                    // Saving the returned id back into the hidden cell means a later UpdateBill
                    // call updates this line instead of inserting it a second time.
                    dgv_Sale_detail.Rows[rows].Cells["SaleDet_id"].Value = fn.ExenID(cmdInsert);
                }
                else
                {
                    SqlCommand cmd = new SqlCommand();
                    // Matching on Issue_id as well as the detail id means a line can only change
                    // within the issue being edited.
                    cmd.CommandText = "UPDATE TblIssueDTL Set prod_id=@prod_id, prod_qty=@qty,Repli=0 Where Issue_id=@sale_id And Issu_DTL_ID=@SaleDet_id";
                    cmd.Parameters.AddWithValue("@SaleDet_id", dgv_Sale_detail.Rows[rows].Cells["SaleDet_id"].Value.ToString());
                    cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[rows].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[rows].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@repli", 0);
                    fn.CmdExe(cmd);
                }
            }
        }

        /// <summary>
        /// Parses the quantity of the edited row and sets validate_Qty_price to match. The row
        /// check skips header indexes and the trailing new row, and an empty cell leaves the flag
        /// unchanged.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            double qty_val;
            if (e.RowIndex >= 0 && e.RowIndex + 1 < dgv_Sale_detail.Rows.Count)
            {
                if (dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value != null)
                {
                    try
                    {
                        qty_val = double.Parse(this.dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value.ToString());
                        validate_Qty_price = true;

                    }
                    catch (Exception)
                    {
                        this.validate_Qty_price = false;

                        MessageBox.Show("please enter numeric values in Quantity and price fields");
                    }
                }
            }
        }

        private void dgv_Sale_detail_CellValidated(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// In Cancel mode it resets the form the same way Add New does. Otherwise it opens the
        /// issue search dialog modally.
        /// </summary>
        private void btn_purchase_find_Click(System.Object sender, System.EventArgs e)
        {
            if (btn_purchase_find.Text == "&Cancel")
            {
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_sale_save.Text = "&Save";
                btn_purchase_find.Text = "&Search";
                dgv_Sale_detail.Rows.Clear();
            }
            else
            {
                frm_find_issuerecord.Default.ShowDialog();
            }
        }
        /// <summary>
        /// Returns the form to the locked "&amp;Add New" state. Disabling the grid also stops the
        /// close prompt in Frm_Sale_FormClosing.
        /// </summary>
        private void btn_purchase_cancel_Click(System.Object sender, System.EventArgs e)
        {
            btn_sale_save.Text = "&Add New";
            txt_sale_billno.Text = "";
            Refreshform();
            dgv_Sale_detail.Rows.Clear();
            txt_sale_billno.Enabled = false;
            dgv_Sale_detail.Enabled = false;
        }
        private void dgv_Sale_detail_DataBindingComplete(object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            dgv_Sale_detail.RowHeadersVisible = false;
        }

        /// <summary>
        /// Asks about unsaved work only when the grid has a real row and is still enabled. Yes
        /// keeps the form open and runs the current Save/Update branch, No lets it close, and
        /// Cancel keeps it open.
        /// </summary>
        private void Frm_Sale_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (dgv_Sale_detail.Rows.Count > 1 & this.dgv_Sale_detail.Enabled)
            {
                DialogResult s = MessageBox.Show("Are You Want to Save Changes ?", "Save", MessageBoxButtons.YesNoCancel);
                if (s == DialogResult.Yes)
                {
                    e.Cancel = true;
                    this.btn_prchse_save_Click(sender, e);
                }

                if (s == DialogResult.No)
                {
                    e.Cancel = false;
                }

                if (s == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }


        #endregion

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgv_Sale_detail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {

        }

        /// <summary>
        /// Column 2 is the image column, and every one of its cells shows the close image, which
        /// makes it the per-row delete button.
        /// </summary>
        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2) e.Value = global::My.Resources.Resources.close;
        }

        /// <summary>
        /// Switching to full-row selection over column 2 means a click there selects the whole row,
        /// which CellClick then removes through SelectedRows.
        /// </summary>
        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Deletes a line when its column 2 image is clicked. In Update mode the stored line is
        /// removed from the database and the rest are saved again. In other modes only the grid row
        /// is removed.
        /// </summary>
        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {


            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                DialogResult s = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if (s == DialogResult.Yes)
                {
                    if (btn_sale_save.Text == "&Update")
                    {
                        // At least one real line must remain in a stored issue, so deletion is
                        // refused when only one is left.
                        if (dgv_Sale_detail.Rows.Count - 1 > 1)
                        {
                            // Cells[3] is the hidden detail id column.
                            object dtlId = this.dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value;
                            if (dtlId != null) // a line added since the load is not stored yet
                            {
                                // The delete statement's text is written to TblDelLog before the
                                // parameterized delete runs, so the log holds a readable record of
                                // what was removed.
                                string q = "DELETE FROM TblIssueDTL WHERE (Issu_DTL_ID =" + dtlId + ")";
                                SqlCommand cmdLog = new SqlCommand();
                                cmdLog.CommandText = "INSERT INTO TblDelLog (Sql) VALUES (@sql)";
                                cmdLog.Parameters.AddWithValue("@sql", q);
                                fn.CmdExe(cmdLog);
                                SqlCommand cmdDelete = new SqlCommand();
                                cmdDelete.CommandText = "DELETE FROM TblIssueDTL WHERE (Issu_DTL_ID = @dtl_id)";
                                cmdDelete.Parameters.AddWithValue("@dtl_id", dtlId);
                                fn.CmdExe(cmdDelete);
                            }
                            foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                            {
                                try
                                {
                                    // Removing the uncommitted new row throws, and any such
                                    // failure is swallowed here so the other selected rows are
                                    // still removed.
                                    dgv_Sale_detail.Rows.Remove(row);
                                }
                                catch (Exception)
                                {

                                }
                            }
                            // Saves the remaining lines and the header again so the stored issue
                            // matches the grid after the removal.
                            UpdateBill();
                        }
                        else
                        {
                            MessageBox.Show("Atleast one record ....");
                        }
                    }
                    else
                        foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                        {
                            try
                            {
                                dgv_Sale_detail.Rows.Remove(row);
                            }
                            catch (Exception)
                            {

                            }
                        }

                    // Runs the quantity check again with the click's row index, so
                    // validate_Qty_price reflects the grid as it now stands.
                    this.dgv_Sale_detail_CellEndEdit(this.dgv_Sale_detail, e);
                }

            }

        }

        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppresses the Delete key, so rows can only be removed through the column 2 button
            // and its confirmation.
            if (e.KeyCode == Keys.Delete) e.SuppressKeyPress = true;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

            // Passes the bill number through MyModule.Parm1 to the invoice form, which is then
            // shown as an MDI child of the main form.
            MyModule.Parm1 = txt_sale_billno.Text;
            Sale_Invce.Default.MdiParent = FrmMain.Default;
            Sale_Invce.Default.Show();
        }

        #region  Windows Form Designer generated code 

        //Required by the Windows Form Designer

        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.GroupBox grp_bx_purchase;

        private System.Windows.Forms.GroupBox grpbx_purchase;
        private System.Windows.Forms.ComboBox cbo_customer;
        private System.Windows.Forms.DateTimePicker datetime_sale;
        private System.Windows.Forms.Label lbl_Sale_date;
        private System.Windows.Forms.Label lbl_Sale_Customer;
        private System.Windows.Forms.Label lbl_Sale_bill_no;


        public System.Windows.Forms.DataGridView dgv_Sale_detail;

        public System.Windows.Forms.TextBox txt_sale_billno;
        private System.Windows.Forms.GroupBox groupBox1;
        internal DevExpress.XtraEditors.SimpleButton btn_close;
        internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
        internal DevExpress.XtraEditors.SimpleButton btn_purchase_find;
        internal DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        /// <summary>
        /// Product combo column at index 0. Its cell values are product ids, compared as integers
        /// in the duplicate check and stored as prod_id.
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_prod_qty;
        /// <summary>
        /// Image column at index 2, used as the row delete button by CellFormatting, CellMouseMove
        /// and CellClick.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn x;
        /// <summary>
        /// Hidden column at index 3 holding Issu_DTL_ID. It is null for lines not yet stored, and
        /// UpdateBill and the delete path rely on that.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleDet_id;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIssue));
            this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
            this.dgv_Sale_detail = new System.Windows.Forms.DataGridView();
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Prchse_prod_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.x = new System.Windows.Forms.DataGridViewImageColumn();
            this.SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grp_bx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
            this.grpbx_purchase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp_bx_purchase
            // 
            this.grp_bx_purchase.Controls.Add(this.dgv_Sale_detail);
            this.grp_bx_purchase.Controls.Add(this.panel1);
            this.grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_bx_purchase.Location = new System.Drawing.Point(0, 111);
            this.grp_bx_purchase.Name = "grp_bx_purchase";
            this.grp_bx_purchase.Size = new System.Drawing.Size(747, 382);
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
            this.Prchse_prod_qty,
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
            this.dgv_Sale_detail.Location = new System.Drawing.Point(34, 16);
            this.dgv_Sale_detail.Name = "dgv_Sale_detail";
            this.dgv_Sale_detail.RowHeadersVisible = false;
            this.dgv_Sale_detail.Size = new System.Drawing.Size(710, 363);
            this.dgv_Sale_detail.TabIndex = 16;
            this.dgv_Sale_detail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellClick);
            this.dgv_Sale_detail.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellEndEdit);
            this.dgv_Sale_detail.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Sale_detail_CellFormatting);
            this.dgv_Sale_detail.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Sale_detail_CellMouseMove);
            this.dgv_Sale_detail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellValidated);
            this.dgv_Sale_detail.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_Sale_detail_DataBindingComplete);
            this.dgv_Sale_detail.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgv_Sale_detail_EditingControlShowing);
            this.dgv_Sale_detail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_Sale_detail_KeyDown);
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
            this.lbl_Sale_Customer.Size = new System.Drawing.Size(53, 17);
            this.lbl_Sale_Customer.TabIndex = 2;
            this.lbl_Sale_Customer.Text = "Person";
            // 
            // lbl_Sale_bill_no
            // 
            this.lbl_Sale_bill_no.AutoSize = true;
            this.lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Sale_bill_no.Location = new System.Drawing.Point(16, 46);
            this.lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
            this.lbl_Sale_bill_no.Size = new System.Drawing.Size(76, 17);
            this.lbl_Sale_bill_no.TabIndex = 1;
            this.lbl_Sale_bill_no.Text = "Issuance #";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btn_close);
            this.groupBox1.Controls.Add(this.btn_sale_save);
            this.groupBox1.Controls.Add(this.btn_purchase_find);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 493);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(747, 58);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Appearance.Options.UseForeColor = true;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(387, 20);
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
            this.btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(657, 19);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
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
            this.btn_sale_save.Location = new System.Drawing.Point(567, 19);
            this.btn_sale_save.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_sale_save.Name = "btn_sale_save";
            this.btn_sale_save.Size = new System.Drawing.Size(84, 24);
            this.btn_sale_save.TabIndex = 31;
            this.btn_sale_save.Text = "&Save";
            this.btn_sale_save.Click += new System.EventHandler(this.btn_prchse_save_Click);
            // 
            // btn_purchase_find
            // 
            this.btn_purchase_find.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btn_purchase_find.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btn_purchase_find.Appearance.Options.UseFont = true;
            this.btn_purchase_find.Appearance.Options.UseForeColor = true;
            this.btn_purchase_find.Image = ((System.Drawing.Image)(resources.GetObject("btn_purchase_find.Image")));
            this.btn_purchase_find.Location = new System.Drawing.Point(477, 19);
            this.btn_purchase_find.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_purchase_find.Name = "btn_purchase_find";
            this.btn_purchase_find.Size = new System.Drawing.Size(84, 24);
            this.btn_purchase_find.TabIndex = 32;
            this.btn_purchase_find.Text = "&Search";
            this.btn_purchase_find.Click += new System.EventHandler(this.btn_purchase_find_Click);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(31, 363);
            this.panel1.TabIndex = 17;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Quantity";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "ID";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            this.dataGridViewTextBoxColumn2.Width = 5;
            // 
            // gdv_prod_name
            // 
            this.gdv_prod_name.DataPropertyName = "Product Name";
            this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Product Name";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 400;
            // 
            // Prchse_prod_qty
            // 
            this.Prchse_prod_qty.HeaderText = "Quantity";
            this.Prchse_prod_qty.Name = "Prchse_prod_qty";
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
            // FrmIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 551);
            this.Controls.Add(this.grp_bx_purchase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbx_purchase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmIssue";
            this.Text = "Products Issuance";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_Sale_FormClosing);
            this.Load += new System.EventHandler(this.Frm_Sale_Load);
            this.grp_bx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).EndInit();
            this.grpbx_purchase.ResumeLayout(false);
            this.grpbx_purchase.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }

}
