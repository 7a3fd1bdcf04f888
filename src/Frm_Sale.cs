/*
 * Runs the sale entry form. The user enters or loads a bill header and its product lines in the
 * grid, and saving writes the bill, its detail lines and a two-line accounting voucher to the
 * database. The save button's text acts as the form's mode: "&Save" inserts a new bill, "&Update"
 * rewrites a loaded one, and "&Add New" (set by lockRec after a write) unlocks and clears the
 * form. Grid edits go through dgv_Sale_detail_CellEndEdit, which keeps txt_total current, and
 * txt_total in turn drives the credit balance. Three control tags carry state between methods:
 * txt_sale_billno.Tag holds the Sale_id, datetime_sale.Tag the payment kind (1 cash, 2 cheque, 3
 * credit) and groupBox2.Tag the linked VoucherID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Value;
using System.Data.SqlClient;

namespace AccountSystem
{
    public partial class Frm_Sale
    {


        /// <summary>
        /// The first instance built becomes the shared default instance, whether it came through
        /// Default or through new; instances built later leave it as it is.
        /// </summary>
        public Frm_Sale()
        {
            InitializeComponent();
            if ((defaultInstance == null))
                defaultInstance = this;
        }

        #region Default Instance

        /// <summary>
        /// Backs Default. It is cleared when a form created by Default closes, so the next access
        /// builds a fresh form.
        /// </summary>
        private static Frm_Sale defaultInstance;

        /// <summary>
        /// Hands out one shared form and creates it on first use or after the previous one closed.
        /// Only instances created here get the FormClosed handler, so an instance made with new
        /// stays in the field after it closes.
        /// </summary>
        public static Frm_Sale Default
        {
            get
            {
                if ((defaultInstance == null))
                {
                    defaultInstance = new Frm_Sale();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }
        /// <summary>
        /// Resetting to null lets Default build a new form after the user closes the old one,
        /// because a closed form is disposed and cannot be shown again.
        /// </summary>
        private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        #endregion


        #region "Validation"

        /// <summary>
        /// Checks only the header and stops at the first empty field: bill number first, then
        /// customer. It shows a message and moves focus to that control. Unlike validateSale, it
        /// does not look for a bill number already in use.
        /// </summary>
        public bool validatesale()
        {
            bool validatesalechk = true;
            if ((txt_sale_billno.Text == ""))
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                validatesalechk = false;
            }
            else if ((cbo_customer.Text == ""))
            {
                MessageBox.Show("choose the Customer");
                cbo_customer.Focus();
                validatesalechk = false;
            }
            return validatesalechk;
        }

        /// <summary>
        /// Walks every grid row except the last, which is the grid's empty new-row placeholder. It
        /// reports the first missing value in the order product, rate, quantity, unit. For example,
        /// with 3 rows it checks rows 0 and 1, and only a null cell counts as missing.
        /// </summary>
        public bool validatesalegridview()
        {
            bool saldgvchk = true;
            for (int i = 0; i <= (dgv_Sale_detail.Rows.Count - 2); i++)
            {
                if ((dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value == null))
                {
                    MessageBox.Show("Choose Product Name");
                    saldgvchk = false;
                    break;
                }
                else if ((dgv_Sale_detail.Rows[i].Cells["prchse_prod_rate"].Value == null))
                {
                    MessageBox.Show("Insert value in Field Product Rate");
                    saldgvchk = false;
                    break;
                }
                else if ((dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value == null))
                {
                    MessageBox.Show("Insert value in Field Product Quantity");
                    saldgvchk = false;
                    break;
                }
                else if ((dgv_Sale_detail.Rows[i].Cells["dgv_Prchse_prod_Unit"].Value == null))
                {
                    MessageBox.Show("Choose Unit");
                    saldgvchk = false;
                    break;
                }
            }
            return saldgvchk;
        }

        /// <summary>
        /// Loads a found bill into the form from temp1. temp1 must hold, in order: the Sale_id, the
        /// customer id, the sale date as a DateTime, the bill number and the payment kind. Grid
        /// lines, total, payment tab and the VoucherID in groupBox2.Tag all follow from these five
        /// values.
        /// </summary>
        public void fillrecord()
        {
            // The Sale_id goes in the tag rather than the text. The detail query and later updates
            // key on it, while the text shows the bill number.
            txt_sale_billno.Tag=temp1[0];
            cbo_customer.SelectedValue=temp1[1];
            datetime_sale.Value = (DateTime)temp1[2];
            txt_sale_billno.Text = temp1[3].ToString();
            datetime_sale.Tag = temp1[4].ToString();
            // The query computes the amount as rate times quantity, so a loaded line with rate 25
            // and quantity 4 shows 100 without any cell edit.
            DataSet ds1 = fn.FillDSet("SELECT     prod_id as 'Product Name',Prod_rate as Rate, prod_qty as Quantity,Prod_rate*prod_qty as Amount,Unit_id as Unit,SaleDet_id FROM tbl_SaleDetail WHERE(Sale_id = " + this.txt_sale_billno.Tag + ")");
            // One row is added before the loop so row 0 exists. Each pass then adds a row while
            // the grid has fewer rows than the data rows plus one. With 3 data rows and only the
            // placeholder at the start: 2 rows after this Add, 3 after row 0, 4 after row 1, and
            // no add after row 2. That leaves 3 filled lines plus the placeholder.
            dgv_Sale_detail.Rows.Add();
            int i = 0 ;
            for (i = 0 ; i <= (ds1.Tables[0].Rows.Count - 1); i++) {
            dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value = ds1.Tables[0].Rows[i][0];
            dgv_Sale_detail.Rows[i].Cells["prchse_prod_rate"].Value = ds1.Tables[0].Rows[i][1];
            dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value = ds1.Tables[0].Rows[i][2];
            dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value = ds1.Tables[0].Rows[i][3];
            dgv_Sale_detail.Rows[i].Cells["dgv_Prchse_prod_Unit"].Value = ds1.Tables[0].Rows[i][4];
                // The hidden SaleDet_id marks the line as already stored. UpdateBill then takes
                // its UPDATE branch for it, and a delete also removes it from tbl_SaleDetail.
                dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value = ds1.Tables[0].Rows[i][5];
                    if (dgv_Sale_detail.Rows.Count < ds1.Tables[0].Rows.Count + 1)
                    {
                        dgv_Sale_detail.Rows.Add();

                    }               
                  
            }
            // Re-adds every line's amount and skips the placeholder row. txt_total is written only
            // when some line has an amount, so with no amounts it keeps its earlier text.
            double total =0;
            for ( i = 0 ; i <= dgv_Sale_detail.Rows.Count - 2; i++) {
                if(dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value!=null)
                {
            total=total+Convert.ToDouble(dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value);
            txt_total.Text= total.ToString();
                }
                   
            }
            // The payment kind picks the tab: "1" is cash, "2" is cheque, anything else is credit.
            // The voucher is found by its number, "SL/" plus the bill number. The query takes the
            // detail line whose account is not the company's Sales account and selects AccEntryID
            // then VoucherID. Index [0] feeds the cash combo and [1] goes to groupBox2.Tag for
            // UptadeVoucher.
            if (datetime_sale.Tag.ToString() == "1")
            {
                xtraTabControl1.SelectedTabPage = tabCash;
                optCash.Checked = true;
                cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
            }
            else if (datetime_sale.Tag.ToString() == "2")
            {
                xtraTabControl1.SelectedTabPage = tabCash;
                optCheque.Checked = true;
                cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
                // The cheque number is read back from the voucher header by the VoucherID just
                // stored in groupBox2.Tag, so that line must come first.
                txtCheque.Text = Fn.GetRecords("SELECT CheqNo FROM TblVoucherHDR WHERE (VoucherID =" + groupBox2.Tag + ")")[0];
            }
            else
            {
                // A credit bill only needs the VoucherID here. The credit account follows the
                // customer selection through cbo_customer_SelectedIndexChanged.
                xtraTabControl1.SelectedTabPage = tabCredit;
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
            }



        }

        /// <summary>
        /// Clears only the bill number, opening balance, cheque number and total. The grid, combos
        /// and tags are left as they are, so callers clear the grid themselves.
        /// </summary>
        public void Refreshform()
        {
            txt_sale_billno.Text = "";
            txtOpening.Text = "";
            txtCheque.Text = "";
            txt_total.Text = "";         
            

        }

        /// <summary>
        /// Runs the same header checks as validatesale. While the button reads "&amp;Save", it also
        /// refuses the bill when fn.RecordChk returns false for the typed number. The single &amp;
        /// evaluates both sides, so that lookup runs in every mode. Quotes in the bill number are
        /// doubled before it goes into the query.
        /// </summary>
        public bool validateSale()
        {
            bool salechk = true;
            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                salechk = false;
            }
            else if (cbo_customer.Text == "")
            {
                MessageBox.Show("choose the vendor");
                cbo_customer.Focus();
                salechk = false;
            }
           

            else if (fn.RecordChk("SELECT Sale_bill_no FROM tbl_Sale WHERE (Sale_bill_no = '" + this.txt_sale_billno.Text.Replace("'", "''") + "')") == false & this.btn_sale_save.Text == "&Save")
            {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                txt_sale_billno.Focus();
                salechk = false;
            }
            return salechk;
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Fills the payment account combo, the customer list and the product and unit grid columns
        /// before any line is entered. It locks the bill number box and passes it to Fn.GetNum
        /// along with a count of this company's sales.
        /// </summary>
        private void Frm_Sale_Load(object sender, EventArgs e)
        {
            dgv_Sale_detail.Rows.Clear(); // Mono makes the empty new line a real one as the window is created
            // Users with UserType 0 get no Search button, so this form gives them no way to open
            // an earlier bill.
            if (MyModule.UserType == 0)
                btn_purchase_find.Visible = false;
            fillCbo();
            this.txt_sale_billno.Enabled = false;
            Fn.GetNum(txt_sale_billno, "SELECT COUNT(Sale_id) AS Expr1 FROM tbl_Sale WHERE (CompID = " + MyModule.CompID + ")");
            fn.fillCombo(cbo_customer, "SELECT Contact_id, ContactName FROM tbl_Account where CompanyID = " + MyModule.CompID + "");
            fn.fillGrdCombo(gdv_prod_name, "SELECT Prod_id, Prod_name FROM tbl_Product");
            fn.fillGrdCombo(dgv_Prchse_prod_Unit, "SELECT Unit_id, Unit_title FROM tbl_Unit");
        }

        /// <summary>
        /// Lets only digits and control keys such as Backspace through. Pasted text is not filtered
        /// by this handler.
        /// </summary>
        private void txt_sale_billno_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        public bool validateproductduplication()
        {
            return true;
        }

        /// <summary>
        /// Puts the form into a read-only view after a write. Both input group boxes and the
        /// payment tabs are disabled, Print appears, and the save button becomes "&amp;Add New",
        /// which the next click uses to unlock and clear everything.
        /// </summary>
        private void lockRec()
        {
            grpbx_purchase.Enabled = false;
            grp_bx_purchase.Enabled = false;
            xtraTabControl1.Enabled = false;
            btnPrint.Visible = true;
            btn_sale_save.Text = "&Add New";
        }
        /// <summary>
        /// One handler serves three modes, chosen by the button text. In "&amp;Save" and
        /// "&amp;Update" the checks run in a fixed order: the numeric flag from the last cell edit,
        /// then the header, then the grid lines, then at least one line. The first failure stops
        /// the write.
        /// </summary>
        private void btn_prchse_save_Click(System.Object sender, System.EventArgs e)
        {

            if ((btn_sale_save.Text == "&Save"))
            {               
                    txt_sale_billno.Enabled = false;
                    // Fn.GetNum receives the bill box again on every save attempt, before any
                    // check reads its text.
                    Fn.GetNum(txt_sale_billno, "SELECT COUNT(Sale_id) AS Expr1 FROM tbl_Sale WHERE (CompID = " + MyModule.CompID + ")");
                    if (validate_Qty_price)
                    {
                        if (validateSale())
                        {
                            if (validatesalegridview())
                            {
                                // Rows.Count includes the placeholder, so Count - 1 is the number
                                // of real lines; a value of 0 means nothing was entered.
                                if (this.dgv_Sale_detail.Rows.Count - 1 > 0)
                                {
                                    if (validateproductduplication() == true)
                                    {                                      
                                        // The voucher is written first because CreatVoucher sets
                                        // datetime_sale.Tag to the payment kind. The tbl_Sale
                                        // insert below stores that tag in Sale_On.
                                        CreatVoucher();

                                        // The batch ends with SELECT @@Identity so it yields the
                                        // new Sale_id. What fn.ExenID gives back is kept in
                                        // txt_sale_billno.Tag and used as Sale_id for every detail
                                        // row.
                                        txt_sale_billno.Tag = (fn.ExenID("INSERT INTO tbl_Sale (Contact_id, Sale_date, Sale_bill_no, Created, Modifed, Repli,CompID,Sale_On)VALUES (" + cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + txt_sale_billno.Text + "','" + DateTime.Now.ToString() + "','" + DateTime.Now.ToString() + "',0," + MyModule.CompID + "," + this.datetime_sale.Tag + ") Select @@Identity")).ToString();
                                        // Detail rows are inserted one by one with parameters,
                                        // skipping the placeholder row. lockRec runs after each
                                        // row and leaves the same locked state each time.
                                        for (int i = 0; i <= dgv_Sale_detail.Rows.Count - 2; i++)
                                        {
                                            SqlCommand insertrec = new SqlCommand();
                                            insertrec.CommandText = "INSERT INTO tbl_SaleDetail(Sale_id, prod_id, prod_qty, Prod_rate, Unit_id, Repli) VALUES (@sale_id,@prod_id,@qty,@rate,@unit_id,  @repli)";
                                            insertrec.Parameters.AddWithValue("@sale_id", (txt_sale_billno.Tag).ToString());
                                            insertrec.Parameters.AddWithValue("@prod_id", (dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value).ToString());
                                            insertrec.Parameters.AddWithValue("@qty", (dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value).ToString());
                                            insertrec.Parameters.AddWithValue("@rate", (dgv_Sale_detail.Rows[i].Cells["prchse_prod_rate"].Value).ToString());
                                            insertrec.Parameters.AddWithValue("@unit_id", (dgv_Sale_detail.Rows[i].Cells["dgv_Prchse_prod_Unit"].Value).ToString());
                                            insertrec.Parameters.AddWithValue("@repli", 0);
                                            fn.CmdExe(insertrec);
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
                        // validate_Qty_price is false after a cell edit whose quantity or rate did
                        // not parse. It stays false until a later edit parses again.
                        MessageBox.Show("please enter numeric values in Quantity and price fields");
                        return;
                    }
                                  
               
            }
            else if ((btn_sale_save.Text == "&Update"))
            {                
                    if (validate_Qty_price)
                    {                       
                        if (validateSale())
                        {
                            if (validatesalegridview())
                            {
                                if (this.dgv_Sale_detail.Rows.Count - 1 > 0)
                                {
                                    if (validateproductduplication() == true)
                                    {
                                        // The voucher is written before the bill because
                                        // UptadeVoucher sets datetime_sale.Tag and UpdateBill
                                        // writes that tag to Sale_On. Swapping the two would store
                                        // the previous payment kind.
                                        UptadeVoucher();
                                        UpdateBill();
                                        lockRec();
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
            else if ((btn_sale_save.Text == "&Add New"))
            {
                // Unlocks the inputs and clears the form for a new bill, including the grid and
                // the total.
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                xtraTabControl1.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_sale_save.Text = "&Save";
                btn_purchase_find.Text = "&Search";
                dgv_Sale_detail.Rows.Clear();
                txt_total.Text = "";
            }
        }

        /// <summary>
        /// Rewrites the header of the loaded bill, keyed by the Sale_id in txt_sale_billno.Tag, and
        /// then each line. Lines with no SaleDet_id are inserted and the rest are updated in place.
        /// Lines removed from the grid are not handled here; dgv_Sale_detail_CellClick deletes them
        /// directly.
        /// </summary>
        private void UpdateBill()
        {           
            SqlCommand cmd1 = new SqlCommand();
            cmd1.CommandText = "UPDATE    tbl_Sale SET Contact_id = @contact_id, Sale_date = @sale_date, Sale_bill_no = @bill_no,Sale_On=@sale_on WHERE     (Sale_id = @sale_id)";
            // A missing customer or payment kind is sent as DBNull, because AddWithValue with a
            // null value leaves the parameter without a value.
            cmd1.Parameters.AddWithValue("@contact_id", cbo_customer.SelectedValue ?? DBNull.Value);
            cmd1.Parameters.AddWithValue("@sale_date", datetime_sale.Value.Date);
            cmd1.Parameters.AddWithValue("@bill_no", this.txt_sale_billno.Text);
            cmd1.Parameters.AddWithValue("@sale_on", this.datetime_sale.Tag ?? DBNull.Value);
            cmd1.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(cmd1);
            for (int i = 0; i <= dgv_Sale_detail.Rows.Count - 2; i++)
            {
                if (dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value == null)
                {
                    SqlCommand insertrec = new SqlCommand();
                    insertrec.CommandText = "INSERT INTO tbl_SaleDetail (Sale_id, prod_id, prod_qty, Prod_rate, Unit_id, Repli) VALUES (@sale_id,@prod_id,@qty,@rate,@unit_id,@repli)";
                    insertrec.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    insertrec.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    insertrec.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                    insertrec.Parameters.AddWithValue("@rate", dgv_Sale_detail.Rows[i].Cells["prchse_prod_rate"].Value.ToString());
                    insertrec.Parameters.AddWithValue("@unit_id", dgv_Sale_detail.Rows[i].Cells["dgv_Prchse_prod_Unit"].Value.ToString());
                    insertrec.Parameters.AddWithValue("@repli", 0);
                    // The hidden ID cell now holds fn.ExenID's result, and that value decides this
                    // line's branch on the next Update.
                    dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value = fn.ExenID(insertrec);
                }
                else
                {
                    SqlCommand cmd = new SqlCommand();
                    // Matching on Sale_id as well as SaleDet_id limits the update to this bill's
                    // own lines.
                    cmd.CommandText = "UPDATE tbl_SaleDetail Set prod_id=@prod_id, prod_qty=@qty, Prod_rate=@rate, Unit_id=@unit_id, Repli=0 Where Sale_id=@sale_id And SaleDet_id=@SaleDet_id";
                    cmd.Parameters.AddWithValue("@SaleDet_id", dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value.ToString());
                    cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@rate", dgv_Sale_detail.Rows[i].Cells["prchse_prod_rate"].Value.ToString());
                    cmd.Parameters.AddWithValue("@unit_id", dgv_Sale_detail.Rows[i].Cells["dgv_Prchse_prod_Unit"].Value.ToString());
                    cmd.Parameters.AddWithValue("@repli", 0);
                    fn.CmdExe(cmd);
                }
            }
        }

        /// <summary>
        /// Runs after any cell edit and is also called from the delete handler. It resolves a typed
        /// barcode to a product and fills the product's price only when no rate was entered. It
        /// always resets the unit to the product's unit, computes the line amount and re-sums all
        /// amounts into txt_total.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            DataSet ds = new DataSet();
            try
            {               
                double qty, rate, amount_line, total_amount=0;
                int i=0;
                // A barcode, when present, takes priority over the chosen product: its Prod_id
                // replaces the combo value.
                if (Convert.ToString(dgv_Sale_detail.Rows[e.RowIndex].Cells["BarCode"].Value) != "")
                {
                    try
                    {
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value =Convert.ToInt32( Fn.GetRecords("SELECT Prod_id FROM tbl_Product WHERE (Barcode = '" + Convert.ToString(dgv_Sale_detail.Rows[e.RowIndex].Cells["BarCode"].Value).Replace("'", "''") + "')")[0]);
                        validateproductduplication();
                    }
                    catch
                    {
                        MessageBox.Show("Wrong barcode or product not registered");
                        // After a bad barcode an Up key press is sent, which moves the grid's
                        // current cell up a row.
                        System.Windows.Forms.SendKeys.Send("{UP}");
                    }                    
                }
                // If the product cell is empty the query matches no product, Rows[0] throws, and
                // the outer catch blanks the rate.
                ds = fn.FillDSet("SELECT Prod_Price, Prod_id,Unit_id  FROM tbl_Product WHERE (Prod_id = '" + dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");
                if (!(Convert.IsDBNull(ds.Tables[0].Rows[0][0])))
                {
                    // A rate the user typed is kept. Only an empty rate takes the product's price,
                    // and in that case the quantity is set to 1.
                    if ((dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value == null))
                    {
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value = ds.Tables[0].Rows[0][0];
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value = 1;
                    }
                    dgv_Sale_detail.Rows[e.RowIndex].Cells["dgv_Prchse_prod_Unit"].Value = ds.Tables[0].Rows[0][2];
                    amount_line = 0;
                    if (e.RowIndex >= 0 || e.RowIndex + 1 < dgv_Sale_detail.Rows.Count)
                    {
                        if (dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value != null & dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value != null)
                        {
                            try
                            {
                                // Parsing uses the current culture. For example, quantity "3" and
                                // rate "12.50" give an amount of 37.5. Text that does not parse
                                // sets validate_Qty_price to false, which blocks Save and Update,
                                // and the amount is written as 0.
                                qty = double.Parse(dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value.ToString());
                                rate = double.Parse(dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value.ToString());
                                amount_line = qty * rate;
                                validate_Qty_price = true;
                            }
                            catch (Exception)
                            {
                                validate_Qty_price = false;
                                MessageBox.Show("please enter numeric values in Quantity and price fields");
                            }
                            dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = amount_line;                            
                        }
                        
                    }
                    // The total skips the placeholder row and is rewritten after each line that
                    // has an amount. For example, lines of 37.5 and 100 leave 137.5.
                    for (i = 0; i <= dgv_Sale_detail.Rows.Count - 2; i++)
                    {
                        if (dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value != null)
                        {
                            total_amount = total_amount + Convert.ToDouble(dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value);
                            txt_total.Text = total_amount.ToString();
                        }

                    }
                    
                    
                }
            }
            catch (Exception)
            { dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value = null; }
        }

        private void dgv_Sale_detail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {            
        }

        /// <summary>
        /// When the button reads "&amp;Cancel", it clears and unlocks the form the same way
        /// "&amp;Add New" does. Otherwise it shows frm_find_salerecord's shared form as a modal
        /// dialog.
        /// </summary>
        private void btn_purchase_find_Click(System.Object sender, System.EventArgs e)
        {
            if ((btn_purchase_find.Text == "&Cancel"))
            {
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                xtraTabControl1.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_sale_save.Text= "&Save";
                btn_purchase_find.Text = "&Search";
                dgv_Sale_detail.Rows.Clear();
                txt_total.Text = "";
            }
            else
            {
                frm_find_salerecord.Default.ShowDialog();
                
            }
            
        }

        private void btn_purchase_cancel_Click(System.Object sender, System.EventArgs e)
        {
            btn_sale_save.Text = "&Add New";
            txt_sale_billno.Text = "";
            Refreshform();
            dgv_Sale_detail.Rows.Clear();
            txt_sale_billno.Enabled = false;
            dgv_Sale_detail.Enabled = false;
        }

        private void dgv_Sale_detail_DataBindingComplete(System.Object sender, System.Windows.Forms.DataGridViewBindingCompleteEventArgs e)
        {
            this.dgv_Sale_detail.RowHeadersVisible = false;

        }

        /// <summary>
        /// Asks to save only while real lines exist (Count &gt; 1 allows for the placeholder) and
        /// the grid is enabled. After lockRec the grid's parent box is disabled, so Enabled reads
        /// false and the form closes without asking. Yes keeps the form open and runs the save
        /// handler; Cancel also keeps it open.
        /// </summary>
        private void Frm_Sale_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (dgv_Sale_detail.Rows.Count > 1 && dgv_Sale_detail.Enabled == true)
            {
                DialogResult res = MessageBox.Show("Are You Want to Save Changes ?", "Save", MessageBoxButtons.YesNoCancel);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                    btn_prchse_save_Click(sender, e);
                }
                if (res == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = false;
                }
                if (res == System.Windows.Forms.DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// True only while a grid cell has focus. CellEnter sets it, CellLeave clears it, and
        /// EditingControlShowing checks it before setting up the combo.
        /// </summary>
        bool cboChk=false;
        /// <summary>
        /// Turns a combo column's editor into a type-ahead box that suggests matching list items as
        /// the user types. The text is cleared so typing starts from empty.
        /// </summary>
        private void dgv_Sale_detail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (cboChk)
            {
                if (e.Control is ComboBox)
                {
                    cb = (ComboBox)e.Control;
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                    cb.Text = null;
                }
            }
        }
        #endregion
        /// <summary>
        /// Fills the payment account combo from the account tables. With Cash Payment it lists
        /// accounts whose name contains "Cash" and hides the cheque fields. With Cheque it lists
        /// accounts containing "bank" but not "Charges" and shows the cheque fields. When the
        /// company's CodeSt is "True" the display starts with the code, otherwise with the name.
        /// </summary>
        private void fillCbo()
        {
          if (optCash.Checked)
            {
                    lblCheque.Visible = false;
                    txtCheque.Visible = false;
                    if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                    {
                // The code is built from zero-padded parts of 2, 3 and 4 digits. For example, head
                // code 1, sub code 5 and entry code 23 give 01-005-0023.
                Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");

                    }
                    else
                    {
                        Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                    }                 
            }
            else
            {
                lblCheque.Visible = true;
                txtCheque.Visible = true;
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");

                }
                else
                {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }                                
            }
        }

        /// <summary>
        /// Refills on every tab switch, including a switch to the credit tab, whose own combo is
        /// not touched here.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            fillCbo();
        }

        /// <summary>
        /// Switching between the two radio buttons raises CheckedChanged on both, so fillCbo runs
        /// twice per switch, and the second run sees the final state.
        /// </summary>
        private void optCash_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }

        private void optCheque_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo(); 
        }

        /// <summary>
        /// The credit account listed is the account entry whose EntryAccID equals the chosen
        /// customer's Contact_Code, limited to this company's account heads.
        /// </summary>
        private void cbo_customer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fn.fillCombo(cboAccVendors, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccID =" + Fn.GetRecords("SELECT Contact_Code, Contact_id FROM tbl_Account WHERE (Contact_id = "+cbo_customer.SelectedValue+")")[0] + ")");
        }

        /// <summary>
        /// The opening balance is all debits minus all credits posted to the chosen account. The
        /// LEFT JOIN and ISNULL make it 0 when the account has no postings. The total balance adds
        /// the current bill: for example, an opening of 1200 and a bill of 300 give 1500. On any
        /// failure the opening box is cleared.
        /// </summary>
        private void cboAccVendors_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtOpening.Clear();
                txtOpening.Text = Fn.GetRecords("SELECT ISNULL(CONVERT(Varchar, SUM(TblVoucherDTL.AmountDeb-TblVoucherDTL.AmountCre)), '0') AS OpenBalance,   TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName AS Expr1 FROM TblAccSubHead INNER JOIN  TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID INNER JOIN  TblAccHead ON TblAccSubHead.AccHeadID = TblAccHead.AccHeadID LEFT OUTER JOIN  TblVoucherDTL ON TblAccEntry.EntryAccID = TblVoucherDTL.AccEntryID WHERE (TblAccEntry.EntryAccID = " + cboAccVendors.SelectedValue + ") GROUP BY TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName, TblAccSubHead.AccSubName, TblAccEntry.EntryAccName")[0];
                if ((this.txt_total.Text != ""))
                {
                    this.txtBalance.Text = (Convert.ToDouble(this.txtOpening.Text) + Convert.ToDouble(this.txt_total.Text)).ToString();
                }
            }
            catch
            {
                this.txtOpening.Text = "";
            }
        }

        /// <summary>
        /// Keeps the credit balance in step with txt_total. A blank or non-numeric opening or total
        /// throws, and the balance is left blank.
        /// </summary>
        private void txt_total_TextChanged(object sender, EventArgs e)
        {
            try {  txtBalance.Text = (Convert.ToDouble(this.txtOpening.Text) + Convert.ToDouble(this.txt_total.Text)).ToString(); }
            catch { txtBalance.Text = ""; }
        }

        /// <summary>
        /// Writes the voucher for a new bill: a header numbered "SL/" plus the bill number, then a
        /// debit line to the payment account and a credit line to the company's Sales account. Both
        /// lines carry txt_total, so a 500 bill gives a debit of 500 and a credit of 500. The
        /// account and datetime_sale.Tag follow the tab and the radio button: cash 1, cheque 2,
        /// credit 3 (using the customer's account).
        /// </summary>
        private void CreatVoucher()
        {
            string voucherId;

            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")            
            {
                if (optCheque.Checked == true)
                {
                    datetime_sale.Tag = 2;
                    // A cheque voucher also stores the cheque number, or "0" when none was typed,
                    // with its quotes doubled. The header identity comes back through SELECT
                    // @@IDENTITY and is used for both detail lines.
                    voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('SL/" + txt_sale_billno.Text + "','" + datetime_sale.Text + "','" + ((this.txtCheque.Text != "") ? txtCheque.Text.Replace("'", "''") : "0") + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0,'" + datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + cboAccCash.SelectedValue + "','Sale Bill:" + txt_sale_billno.Text + "'," + txt_total.Text + ",0,0)");
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + "','Sale Bill:" + txt_sale_billno.Text + "',0," + txt_total.Text + ",0)");
                }
                else
                {
                    datetime_sale.Tag = 1;
                    voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('SL/" + txt_sale_billno.Text + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + cboAccCash.SelectedValue + "','Sale Bill:" + txt_sale_billno.Text + "'," + txt_total.Text + ",0,0)");
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + "','Sale Bill:" + txt_sale_billno.Text + "',0," + txt_total.Text + ",0)");
                }            
            }
            else
            {
                datetime_sale.Tag = 3;
                voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('SL/" + txt_sale_billno.Text + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + cboAccVendors.SelectedValue + "','Sale Bill:" + txt_sale_billno.Text + "'," + txt_total.Text + ",0,0)");
                Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + voucherId + ",'" + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + "','Sale Bill:" + txt_sale_billno.Text + "',0," + txt_total.Text + ",0)");
            }            

        }

        /// <summary>
        /// Rewrites the voucher whose VoucherID is in groupBox2.Tag, so fillrecord must have loaded
        /// it first. The two detail lines are told apart by their zero side: the line with
        /// AmountCre 0 is the debit to the payment account, and the line with AmountDeb 0 is the
        /// credit to Sales. Both get the current total, and datetime_sale.Tag is reset exactly as
        /// in CreatVoucher.
        /// </summary>
        private void UptadeVoucher()
        {
            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (optCheque.Checked == true)
                {
                    datetime_sale.Tag = 2;
                    Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'SL/" + txt_sale_billno.Text + "', CheqNo = N'" + txtCheque.Text.Replace("'", "''") + "', EntryDate = Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb =" + txt_total.Text + ", AmountCre =0 , Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre =0); UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb = 0, AmountCre = " + txt_total.Text + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0)");
                }
                else
                {
                    datetime_sale.Tag = 1;
                    Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'SL/" + txt_sale_billno.Text + "', EntryDate =Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb = " + txt_total.Text + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre = 0); UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb = 0, AmountCre = " + txt_total.Text + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0)");

                }
            }
            else
            {
                datetime_sale.Tag = 3;
                Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'SL/" + txt_sale_billno.Text + "', EntryDate = Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); UPDATE TblVoucherDTL SET AccEntryID = " + cboAccVendors.SelectedValue + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb = " + txt_total.Text + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre = 0); UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID + "")[0] + ", Description = N'Sale Bill:" + txt_sale_billno.Text + "', AmountDeb = 0, AmountCre = " + txt_total.Text + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0)");
            }             

        }

        /// <summary>
        /// Column 6, the seventh grid column, always shows the close image, which marks the delete
        /// action handled in CellClick.
        /// </summary>
        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex==6)
            {
                e.Value = global::My.Resources.Resources.close; 
            }
        }

        /// <summary>
        /// Over column 6 the grid switches to full-row selection, so a click there selects the
        /// whole row. The SelectedRows loop in CellClick depends on this.
        /// </summary>
        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {            
            if (e.ColumnIndex == 6)            
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;            
            else
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Deletes the clicked line after a Yes answer. For a loaded bill in "&amp;Update" mode, at
        /// least two real lines must exist; a stored line is logged in TblDelLog as its DELETE
        /// statement text before it is deleted, and the bill and voucher are rewritten at once. For
        /// a new bill the line is only removed from the grid.
        /// </summary>
        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 6)
            {
                DialogResult answer = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if (answer == System.Windows.Forms.DialogResult.Yes)
                {
                    if (btn_sale_save.Text == "&Update")
                    {
                        // Rows.Count includes the placeholder, so 3 rows means 2 real lines and
                        // the delete is allowed, leaving 1 line.
                        if (dgv_Sale_detail.Rows.Count - 1 > 1)
                        {
                                // Cells[7] is the hidden SaleDet_id column, the eighth in the
                                // grid's column order.
                                string sqlstr = "DELETE FROM tbl_SaleDetail WHERE (SaleDet_id =" + dgv_Sale_detail.Rows[e.RowIndex].Cells[7].Value + ")";
                                string sqlstr1 = "INSERT INTO TblDelLog (Sql) VALUES (N'" + sqlstr + "')";
                                if (dgv_Sale_detail.Rows[e.RowIndex].Cells[7].Value != null) // a line added since the bill was loaded is not in the table yet
                                {
                                    fn.Exec(sqlstr1);
                                    fn.Exec(sqlstr);
                                }
                                // Removing the uncommitted placeholder row throws, and the empty
                                // catch swallows it.
                                foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                                {
                                    try { dgv_Sale_detail.Rows.Remove(row); }
                                    catch { }
                                }                           
                            dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0)); // the voucher takes the total of the lines left
                            UpdateBill();
                            UptadeVoucher();    
                        }
                        else
                        {
                            MessageBox.Show("Atleast one record ....");
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                        {
                            try { dgv_Sale_detail.Rows.Remove(row); }
                            catch { }
                        }
                    }                   
                    // Recomputes from row 0 after any removal so that txt_total matches the lines
                    // left.
                    dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));
                }

            }
        }

        /// <summary>
        /// Suppressing the Delete key stops it from removing rows, so lines are removed only
        /// through the column 6 click and its database handling.
        /// </summary>
        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Passes the bill number through MyModule.Parm1 and shows the shared Sale_Invce form
        /// inside the shared FrmMain window.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            MyModule.Parm1 = txt_sale_billno.Text;           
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
    }
}
