/*
 * Runs a sale-bill entry window with a header (bill number, customer, date), a grid of product
 * lines and a payment area that is either a cash/cheque tab or a credit tab. Saving first writes a
 * two-line accounting voucher numbered "SL/" plus the bill number: a debit of the bill total to
 * the chosen cash, bank or customer account, and an equal credit to the company's Sales account
 * from tblMonthCloseing. It then inserts the tbl_Sale header and one tbl_SaleDetail row per grid
 * line. To reopen a bill, a caller fills temp1 and calls fillrecord, which restores the lines, the
 * payment mode and the voucher id; the update path then rewrites the voucher and the bill in
 * place. The text of btn_sale_save ("&Save", "&Update", "&Add New") acts as the form's mode, and
 * three Tag properties carry state between methods: txt_sale_billno.Tag holds Sale_id,
 * datetime_sale.Tag the payment mode (1 cash, 2 cheque, 3 credit) and groupBox2.Tag the VoucherID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Value;

namespace AccountSystem
{
    public class Frm_SaleA : Form
    {
        /// <summary>
        /// Holds the first instance ever constructed, or the one Default builds; only instances
        /// made by Default clear it again when closed, because only they get the FormClosed
        /// handler.
        /// </summary>
        private static Frm_SaleA defaultInstance;
        private MyModule Fn = new MyModule();
        private MyDB fn = new MyDB();
        /// <summary>
        /// Bill record passed in before fillrecord runs: [0] Sale_id, [1] customer id, [2] sale
        /// date, which must be a boxed DateTime for the cast, [3] bill number text, and [4] the
        /// payment-mode code.
        /// </summary>
        public object[] temp1;
        /// <summary>
        /// Set false by dgv_Sale_detail_CellEndEdit when a quantity or rate fails to parse and back
        /// to true when both parse; the save and update branches refuse to run while it is false.
        /// </summary>
        private bool validate_Qty_price = true;
        /// <summary>
        /// Holds the last combo-box editor the grid showed, as assigned in
        /// dgv_Sale_detail_EditingControlShowing.
        /// </summary>
        private ComboBox cb = new ComboBox();
        private IContainer components;
        /// <summary>
        /// Whichever instance is constructed first, by any route, becomes defaultInstance; later
        /// constructions leave it alone.
        /// </summary>
        public Frm_SaleA()
        {
            InitializeComponent();
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }
        }

        /// <summary>
        /// Builds the instance on first access and hooks FormClosed, so that after the user closes
        /// it the next access creates a fresh form instead of returning a disposed one.
        /// </summary>
        public static Frm_SaleA Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new Frm_SaleA();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }
                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Checks only that a bill number and a customer are present, stopping at the first gap,
        /// and focuses that field; unlike validateSale it makes no database lookup.
        /// </summary>
        public bool validatesale()
        {
            bool flag = true;
            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                flag = false;
            }
            else if (cbo_customer.Text == "")
            {
                MessageBox.Show("choose the Customer");
                cbo_customer.Focus();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Walks every grid row except the last, which is the grid's blank new-entry row, and
        /// checks product, rate, quantity and unit in that order. The first empty cell shows its
        /// message and ends the scan. For example, a grid of 3 rows checks indices 0 and 1.
        /// </summary>
        public bool validatesalegridview()
        {
            bool flag = true;
            int index = 0;
            while (index < dgv_Sale_detail.Rows.Count-1)
            {
                if (dgv_Sale_detail.Rows[index].Cells["gdv_prod_name"].Value == null)
                {
                    MessageBox.Show("Choose Product Name");
                    flag = false;
                    break;
                }
                if (dgv_Sale_detail.Rows[index].Cells["prchse_prod_rate"].Value == null)
                {
                    MessageBox.Show("Insert value in Field Product Rate");
                    flag = false;
                    break;
                }
                if (dgv_Sale_detail.Rows[index].Cells["Prchse_prod_qty"].Value == null)
                {
                    MessageBox.Show("Insert value in Field Product Quantity");
                    flag = false;
                    break;
                }
                if (dgv_Sale_detail.Rows[index].Cells["dgv_Prchse_prod_Unit"].Value == null)
                {
                    MessageBox.Show("Choose Unit");
                    flag = false;
                    break;
                }
                index++;
            }
            return flag;
        }

        /// <summary>
        /// Expects an empty grid and a filled temp1; it loads the lines, totals them and then
        /// restores the payment tab and the voucher link that the update path needs.
        /// </summary>
        public void fillrecord()
        {
            txt_sale_billno.Tag = temp1[0];
            cbo_customer.SelectedValue = temp1[1];
            datetime_sale.Value = (DateTime)temp1[2];
            txt_sale_billno.Text = temp1[3].ToString();
            datetime_sale.Tag = temp1[4].ToString();
            
            // The six selected columns are copied by position into the grid: product, rate,
            // quantity, an Amount computed in SQL as rate times quantity, unit and the SaleDet_id
            // that later tells UpdateBill to UPDATE rather than INSERT.
            var ds = fn.FillDSet("SELECT     prod_id as 'Product Name',Prod_rate as Rate, prod_qty as Quantity,Prod_rate*prod_qty as Amount,Unit_id as Unit,SaleDet_id FROM tbl_SaleDetail WHERE(Sale_id = " + txt_sale_billno.Tag + ")");
            // Adds the first data row ahead of the blank new-entry row so that Rows[0] exists; the
            // loop then adds one more row only while the grid holds fewer rows than records plus
            // one.
            dgv_Sale_detail.Rows.Add();
            var index1 = 0;
            while (index1 <= ds.Tables[0].Rows.Count-1)
            {
                dgv_Sale_detail.Rows[index1].Cells["gdv_prod_name"].Value = ds.Tables[0].Rows[index1][0];
                dgv_Sale_detail.Rows[index1].Cells["prchse_prod_rate"].Value = ds.Tables[0].Rows[index1][1];
                dgv_Sale_detail.Rows[index1].Cells["Prchse_prod_qty"].Value = ds.Tables[0].Rows[index1][2];
                dgv_Sale_detail.Rows[index1].Cells["Prchse_Prod_Amount"].Value = ds.Tables[0].Rows[index1][3];
                dgv_Sale_detail.Rows[index1].Cells["dgv_Prchse_prod_Unit"].Value = ds.Tables[0].Rows[index1][4];
                dgv_Sale_detail.Rows[index1].Cells["SaleDet_id"].Value = ds.Tables[0].Rows[index1][5];
                // Worked example with 3 records: the grid starts at 2 rows, grows to 3 after
                // record 0 and to 4 after record 1, and at record 2 the test 4 < 4 fails, leaving
                // 3 filled rows and the blank row.
                if (dgv_Sale_detail.Rows.Count < ds.Tables[0].Rows.Count+ 1)
                {
                    this.dgv_Sale_detail.Rows.Add();
                }
                index1++;
            }
            // Sums Amount over the filled rows, so 100 and 50 give 150. Each write to txt_total
            // fires txt_total_TextChanged, which refreshes the credit balance.
            double total = 0.0;
            for (var index2 = 0; index2 < dgv_Sale_detail.Rows.Count - 1; ++index2)
            {
                if (dgv_Sale_detail.Rows[index2].Cells["Prchse_Prod_Amount"].Value != null)
                {
                    total += Convert.ToDouble(dgv_Sale_detail.Rows[index2].Cells["Prchse_Prod_Amount"].Value);
                    txt_total.Text = total.ToString();
                }
            }
            // The mode code is the Sale_On value that CreatVoucher or UptadeVoucher stored: "1"
            // cash, "2" cheque, anything else credit.
            if (datetime_sale.Tag.ToString() == "1")
            {
                // Switching the tab and checking the option both refill cboAccCash through
                // fillCbo, which has to happen before SelectedValue is set so the stored account
                // is in the list.
                xtraTabControl1.SelectedTabPage = tabCash;
                optCash.Checked = true;
                // Finds the voucher by its "SL/" number and takes the detail line whose account is
                // not the company's Sales account, which is the debit line; element [0] is that
                // line's account and selects it in cboAccCash.
                cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) " +
                                                         "AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                // Element [1] of the same lookup is the VoucherID; ExecVoucherUpdate binds
                // groupBox2.Tag as @VoucherID, so an update depends on this line having run.
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) " +
                                              "AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
            }
            else if(datetime_sale.Tag.ToString() == "2")
            {
                xtraTabControl1.SelectedTabPage = tabCash;
                optCheque.Checked = true;
                cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) " +
                                                         "AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) " +
                                              "AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
                // The cheque number is read back from the voucher header, using the VoucherID just
                // stored in groupBox2.Tag.
                txtCheque.Text = Fn.GetRecords("SELECT CheqNo FROM TblVoucherHDR WHERE (VoucherID =" + groupBox2.Tag +")")[0];
            }
            else
            {
                xtraTabControl1.SelectedTabPage = tabCredit;
                groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'SL/" + txt_sale_billno.Text + "'))) " +
                                              "AND (AccEntryID <>(SELECT Sales FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
            }

        }

        /// <summary>
        /// Clears only the bill number, opening balance, cheque and total boxes; callers that need
        /// an empty grid clear it themselves, and the customer, date and Tag values are left as
        /// they are.
        /// </summary>
        public void Refreshform()
        {
            txt_sale_billno.Text = "";
            txtOpening.Text = "";
            txtCheque.Text = "";
            txt_total.Text = "";
        }

        /// <summary>
        /// Adds a database check to the bill-number and customer checks. The non-short-circuit
        /// &amp; means the lookup query runs in every mode, but its result only blocks when the
        /// button reads "&amp;Save", so an update may keep its own bill number.
        /// </summary>
        public bool validateSale()
        {
            var flag = true;
            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the bill nunmber");
                txt_sale_billno.Focus();
                flag = false;
            }
            else if (cbo_customer.Text == "")
            {
                MessageBox.Show("choose the vendor");
                cbo_customer.Focus();
                flag = false;
            }
            else if(!fn.RecordChk("SELECT Sale_bill_no FROM tbl_Sale WHERE (Sale_bill_no = '"+txt_sale_billno.Text.Replace("'", "''")+"')") & btn_sale_save.Text=="&Save")
            {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                txt_sale_billno.Focus();
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// The cash option is checked at design time, so fillCbo loads cash accounts first. The
        /// bill number is then disabled and filled by GetNum from a count of this company's sales,
        /// and the customer, product and unit lists are loaded; setting the customer list can raise
        /// SelectedIndexChanged and fill the credit account.
        /// </summary>
        private void Frm_Sale_Load(object sender, EventArgs e)
        {
            dgv_Sale_detail.Rows.Clear(); // Mono makes the empty new line a real one as the window is created
            fillCbo();
            txt_sale_billno.Enabled = false;
            Fn.GetNum(txt_sale_billno, "SELECT COUNT(Sale_id) AS Expr1 FROM tbl_Sale WHERE (CompID = " + MyModule.CompID + ")");
            fn.fillCombo(cbo_customer, "SELECT Contact_id, ContactName FROM tbl_Account where CompanyID = " + MyModule.CompID);
            fn.fillGrdCombo(gdv_prod_name, "SELECT Prod_id, Prod_name FROM tbl_Product");
            fn.fillGrdCombo(dgv_Prchse_prod_Unit, "SELECT Unit_id, Unit_title FROM tbl_Unit");
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace, so a typed bill number
        /// stays numeric.
        /// </summary>
        private void txt_sale_billno_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>
        /// Compares each filled row with every later filled row. Count-2 is the last filled index,
        /// because the blank row sits at Count-1. With 3 products the grid has 4 rows: row 0 is
        /// compared with rows 1 and 2, then row 1 with row 2. Empty product cells convert to 0.
        /// </summary>
        public bool validateproductduplication()
        {
            var flag = true;
            var index1 = 0;
            while (index1 < dgv_Sale_detail.Rows.Count-2)
            {
                var index2 = index1;
                while (index2 < dgv_Sale_detail.Rows.Count-2)
                {
                    var productId = Convert.ToInt32(dgv_Sale_detail.Rows[index1].Cells["gdv_prod_name"].Value);
                    var laterProductId = Convert.ToInt32(dgv_Sale_detail.Rows[index2 + 1].Cells["gdv_prod_name"].Value);
                    if (productId == laterProductId)
                    {
                        MessageBox.Show("Duplicate Products are not allowed.");
                        flag = false;
                        // This break leaves only the inner loop, so the outer loop goes on and
                        // each further row that has a repeat shows its own message.
                        break;
                    }
                    ++index2;
                }
                ++index1;
            }
            return flag;
        }

        /// <summary>
        /// Freezes the saved bill: the header, grid and payment areas are disabled, printing is
        /// offered, and the next click on the main button takes the "&amp;Add New" branch.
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
        /// Dispatches on the button text: "&amp;Save" inserts a new bill, "&amp;Update" rewrites a
        /// loaded one, and "&amp;Add New" resets the form for the next bill.
        /// </summary>
        private void btn_prchse_save_Click(object sender, EventArgs e)
        {
            if (btn_sale_save.Text == "&Save")
            {
                int index;
                SqlCommand cmd;
                txt_sale_billno.Enabled = false;
                // Regenerates the bill number from the current sale count just before validation,
                // so the saved number reflects sales added since the form was opened.
                Fn.GetNum(txt_sale_billno, "SELECT COUNT(Sale_id) AS Expr1 FROM tbl_Sale WHERE (CompID = " + MyModule.CompID + ")");
                if (validate_Qty_price)
                {
                    if (validateSale())
                    {
                        if (validatesalegridview())
                        {
                            // Count-1 leaves out the blank new-entry row, so this requires at
                            // least one filled product line.
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {
                                    // The voucher has to be written first, because CreatVoucher
                                    // sets datetime_sale.Tag to the payment mode that the
                                    // following INSERT stores in Sale_On.
                                    CreatVoucher();
                                    // The trailing "Select @@Identity" makes ExenID return the new
                                    // Sale_id, which is kept in txt_sale_billno.Tag and bound as
                                    // @sale_id for every detail row.
                                    txt_sale_billno.Tag = fn.ExenID("INSERT INTO tbl_Sale (Contact_id, Sale_date, Sale_bill_no, Created, Modifed, Repli,CompID,Sale_On)" +
                                        "VALUES (" + cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + txt_sale_billno.Text.Replace("'", "''") +
                                        "','" + DateTime.Now + "','" + DateTime.Now + "',0," + MyModule.CompID + "," + datetime_sale.Tag +") Select @@Identity").ToString();
                                    // Inserts one tbl_SaleDetail row per filled grid line with a
                                    // Repli of 0; the blank last row is skipped by the Count-1
                                    // bound.
                                    for (index = 0; index < dgv_Sale_detail.Rows.Count - 1; ++index)
                                    {
                                        cmd = new SqlCommand();
                                        cmd.CommandText = "INSERT INTO tbl_SaleDetail(Sale_id, prod_id, prod_qty, Prod_rate, Unit_id, Repli) " +
                                                          "VALUES (@sale_id,@prod_id,@qty,@rate,@unit_id,  @repli)";
                                        cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                                        cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[index].Cells["gdv_prod_name"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[index].Cells["Prchse_prod_qty"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@rate", dgv_Sale_detail.Rows[index].Cells["prchse_prod_rate"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@unit_id", dgv_Sale_detail.Rows[index].Cells["dgv_Prchse_prod_Unit"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@repli", 0);
                                        fn.CmdExe(cmd);
                                        lockRec();
                                    }
                                }
                            }
                            else
                                MessageBox.Show("Must Enter At least One Product Record");
                        }
                    }
                }
                else
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
            }
            else if (btn_sale_save.Text == "&Update")
            {
                // Runs the same validation chain as "&Save", but the duplicate-bill-number check
                // in validateSale does not block here.
                if (validate_Qty_price)
                {
                    if (validateSale())
                    {
                        if (validatesalegridview())
                        {
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {
                                    // UptadeVoucher goes first because it sets datetime_sale.Tag,
                                    // which UpdateBill then writes to Sale_On; a change of payment
                                    // mode is thus stored on both the voucher and the bill.
                                    UptadeVoucher();
                                    UpdateBill();
                                    lockRec();
                                }
                            }
                            else
                                MessageBox.Show("Must Enter At least One Product Record");
                        }
                    }
                }
                else
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
            }
            else if (btn_sale_save.Text == "&Add New")
            {
                // Re-enables the areas lockRec disabled, hides printing and empties the header
                // boxes and the grid for a new bill.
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
        /// Rewrites the header row found by the Sale_id in txt_sale_billno.Tag and then saves each
        /// filled grid line. Lines removed from the grid are not touched here;
        /// dgv_Sale_detail_CellClick deletes them from the table.
        /// </summary>
        private void UpdateBill()
        {
            var cmd = new SqlCommand
            {
                CommandText = "UPDATE    tbl_Sale SET Contact_id = @contact_id, Sale_date = @sale_date, Sale_bill_no = @sale_bill_no,Sale_On=@sale_on WHERE     (Sale_id = @sale_id)"
            };
            cmd.Parameters.AddWithValue("@contact_id", cbo_customer.SelectedValue);
            // The date goes in as a yyyy-MM-dd string, the same format the insert path uses.
            cmd.Parameters.AddWithValue("@sale_date", datetime_sale.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@sale_bill_no", txt_sale_billno.Text);
            cmd.Parameters.AddWithValue("@sale_on", datetime_sale.Tag);
            cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(cmd);
            var index = 0;
            while (index < dgv_Sale_detail.Rows.Count - 1)
            {
                // An empty SaleDet_id marks a line added after the bill was loaded, so it is
                // inserted; lines that came from fillrecord carry their id and are updated.
                if (dgv_Sale_detail.Rows[index].Cells["SaleDet_id"].Value == null)
                {
                    cmd = new SqlCommand();
                    cmd.CommandText = "INSERT INTO tbl_SaleDetail (Sale_id, prod_id, prod_qty, Prod_rate, Unit_id, Repli) VALUES(@sale_id,@prod_id,@qty,@rate,@unit_id, 0)";
                    cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[index].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[index].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@rate", dgv_Sale_detail.Rows[index].Cells["prchse_prod_rate"].Value.ToString());
                    cmd.Parameters.AddWithValue("@unit_id", dgv_Sale_detail.Rows[index].Cells["dgv_Prchse_prod_Unit"].Value);
                    fn.CmdExe(cmd);
                }
                else
                {
                    cmd = new SqlCommand();
                    // Matching on both Sale_id and SaleDet_id confines the update to lines of this
                    // bill.
                    cmd.CommandText = "UPDATE tbl_SaleDetail Set prod_id=@prod_id, prod_qty=@qty, Prod_rate=@rate, Unit_id=@unit_id, Repli=0 Where Sale_id=@sale_id And SaleDet_id=@SaleDet_id";
                    cmd.Parameters.AddWithValue("@SaleDet_id", dgv_Sale_detail.Rows[index].Cells["SaleDet_id"].Value.ToString());
                    cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[index].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[index].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@rate", dgv_Sale_detail.Rows[index].Cells["prchse_prod_rate"].Value.ToString());
                    cmd.Parameters.AddWithValue("@unit_id", dgv_Sale_detail.Rows[index].Cells["dgv_Prchse_prod_Unit"].Value.ToString());
                    cmd.Parameters.AddWithValue("@repli", 0);
                    fn.CmdExe(cmd);
                }
                ++index;
            }
        }

        /// <summary>
        /// Runs after any cell edit. It looks up the row's product, fills in the default rate,
        /// quantity and unit, recomputes the row's Amount, and re-totals the bill.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var record = fn.FillDSet(
                    "SELECT Prod_Price, Prod_id,Unit_id  FROM tbl_Product WHERE (Prod_id = '" +
                    dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");

                // When the product has no price (NULL), nothing is filled in and the total is not
                // recomputed.
                if (!Convert.IsDBNull(record.Tables[0].Rows[0][0]))
                {
                    // Rate and quantity are filled only when the rate is still empty, so a rate
                    // the user typed survives later edits; the product's price arrives as its text
                    // form and quantity starts at 1.
                    if (dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value == null)
                    {
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value =
                            record.Tables[0].Rows[0][0].ToString();
                        dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value = 1;
                    }
                    // The unit is always taken from the product, which is why the unit column is
                    // read-only.
                    dgv_Sale_detail.Rows[e.RowIndex].Cells["dgv_Prchse_prod_Unit"].Value = record.Tables[0].Rows[0][2];
                    var prodQty = 0.0;
                    var rate = 0.0;
                    var rowAmount = 0.0;
                    var totalAmount = 0.0;
                    if (e.RowIndex >= 0 || e.RowIndex + 1 < dgv_Sale_detail.Rows.Count)
                    {
                        // Example: quantity "4" and rate "12.5" give an Amount of 50. If either
                        // fails to parse, rowAmount stays 0, so the row shows 0 and the flag
                        // blocks saving.
                        if (dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value != null &
                            dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value != null)
                        {
                            try
                            {
                                prodQty = Double.Parse(dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value.ToString());
                                rate = Double.Parse(dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value.ToString());
                                rowAmount = prodQty * rate;
                                validate_Qty_price = true;
                            }
                            catch (Exception)
                            {
                                validate_Qty_price = false;
                                MessageBox.Show("please enter numeric values in Quantity and price fields");
                            }
                            dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = rowAmount;
                        }
                    }
                    // Rebuilds the total from every filled row's Amount, as fillrecord does; the
                    // txt_total writes also refresh the credit balance.
                    for (var index = 0; index < dgv_Sale_detail.Rows.Count - 1; ++index)
                    {
                        if (dgv_Sale_detail.Rows[index].Cells["Prchse_Prod_Amount"].Value != null)
                        {
                            totalAmount += Convert.ToDouble(dgv_Sale_detail.Rows[index].Cells["Prchse_Prod_Amount"].Value);
                            txt_total.Text = totalAmount.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure in the lookup, such as a product that returns no row, clears the
                // rate so the next edit fetches the price again.
                dgv_Sale_detail.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value = null;
            }
        }

        private void dgv_Sale_detail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// In "&amp;Cancel" mode the form is reset the same way the "&amp;Add New" branch does;
        /// otherwise the sale-search dialog opens modally.
        /// </summary>
        private void btn_purchase_find_Click(object sender, EventArgs e)
        {
            if(btn_purchase_find.Text=="&Cancel")
            {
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
            else
            {
            frm_find_salerecord.Default.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the form to its idle "&amp;Add New" state with the header boxes cleared, the
        /// grid emptied and the grid itself disabled.
        /// </summary>
        private void btn_purchase_cancel_Click(object sender, EventArgs e)
        {
            btn_sale_save.Text = "&Add New";
            txt_sale_billno.Text = "";
            Refreshform();
            dgv_Sale_detail.Rows.Clear();
            txt_sale_billno.Enabled = false;
            dgv_Sale_detail.Enabled = false;
        }

        private void dgv_Sale_detail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgv_Sale_detail.RowHeadersVisible = false;
        }

        /// <summary>
        /// Asks only when the grid holds at least one filled row beyond the blank one.
        /// </summary>
        private void Frm_Sale_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (dgv_Sale_detail.Rows.Count > 1)
            {
                var dialogResult = MessageBox.Show("Are You Want to Save Changes ?", "Save", MessageBoxButtons.YesNoCancel);
                if (dialogResult == DialogResult.Yes)
                {
                    // Choosing Yes keeps the window open and runs the main button's current
                    // action, so the user sees the saved or locked result rather than the form
                    // closing.
                    e.Cancel = true;
                    btn_prchse_save_Click(sender, e);
                }
                if (dialogResult == DialogResult.No)
                    e.Cancel = false;
                if (dialogResult == DialogResult.Cancel)
                    e.Cancel = true;
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Makes the product and unit combo editors typeable and suggests matches from their own
        /// item lists while typing.
        /// </summary>
        private void dgv_Sale_detail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                cb = (ComboBox)e.Control;
                cb.DropDownStyle = ComboBoxStyle.DropDown;
                cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                cb.AutoCompleteSource = AutoCompleteSource.ListItems;
            }
        }

        /// <summary>
        /// Loads cboAccCash for the selected payment option: cash accounts whose name contains
        /// "Cash", or, for cheques, accounts containing "bank" but not "Charges"; the cheque number
        /// fields are shown only for cheques.
        /// </summary>
        private void fillCbo()
        {
            if (optCash.Checked)
            {
                lblCheque.Visible = false;
                txtCheque.Visible = false;
                // A CodeSt of "True" puts the account code before the name; otherwise the name
                // comes first. Each code part is zero-padded by RIGHT(REPLICATE('0',n) + value,
                // n), so head 3, sub-head 7 and entry 25 read "03-007-0025".
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(cboAccCash,
                        "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + " +
                        "right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+" +
                        "TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry " +
                        "ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID +
                        ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
                else
                {
                    Fn.fillCombo(cboAccCash,
                        "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + " +
                        "right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) " +
                        "FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry " +
                        "ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID +
                        ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
            }
            else
            {
                lblCheque.Visible = true;
                txtCheque.Visible = true;
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(cboAccCash,
                        "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + " +
                        "right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+" +
                        "TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry " +
                        "ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID +
                        ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }
                else
                {
                    Fn.fillCombo(cboAccCash,
                        "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + " +
                        "right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) " +
                        "FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry " +
                        "ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID +
                        ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }
            }
        }

        /// <summary>
        /// Changing the tab refills the account list, keeping it matched to the option buttons.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            fillCbo();
        }

        /// <summary>
        /// Both option handlers fire when the selection moves from one button to the other, so the
        /// list is rebuilt twice with the same result.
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
        /// Takes the customer's Contact_Code from tbl_Account and uses it as the EntryAccID of a
        /// single ledger account of this company. That account becomes the only entry of
        /// cboAccVendors, the customer's account on the credit tab.
        /// </summary>
        private void cbo_customer_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fn.fillCombo(cboAccVendors, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + " +
                "right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+" +
                "TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry " +
                "ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccID =" +
                Fn.GetRecords("SELECT Contact_Code, Contact_id FROM tbl_Account WHERE (Contact_id = " + cbo_customer.SelectedValue + ")")[0] + ")");
        }

        /// <summary>
        /// Shows the customer account's running balance, the sum of debits minus credits over all
        /// its voucher lines, and adds the current bill total to it.
        /// </summary>
        private void cboAccVendors_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtOpening.Clear();
                // The LEFT OUTER JOIN keeps an account with no voucher lines; its SUM is NULL and
                // ISNULL turns it into '0'.
                txtOpening.Text = Fn.GetRecords(
                    "SELECT ISNULL(CONVERT(Varchar, SUM(TblVoucherDTL.AmountDeb-TblVoucherDTL.AmountCre)), '0') AS OpenBalance,  " +
                    " TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName AS Expr1 FROM TblAccSubHead INNER JOIN " +
                    " TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID INNER JOIN  TblAccHead ON TblAccSubHead.AccHeadID = TblAccHead.AccHeadID LEFT OUTER JOIN " +
                    " TblVoucherDTL ON TblAccEntry.EntryAccID = TblVoucherDTL.AccEntryID WHERE (TblAccEntry.EntryAccID = " + cboAccVendors.SelectedValue +
                    ") GROUP BY TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName, TblAccSubHead.AccSubName, TblAccEntry.EntryAccName")[0];
                // Example: an opening balance of 200 and a bill total of 150 give a total balance
                // of 350.
                if (txt_total.Text != "")
                    txtBalance.Text = (Convert.ToDouble(txtOpening.Text) + Convert.ToDouble(txt_total.Text)).ToString();
            }
            catch
            {
                // Any failure, including an empty selection, blanks the opening balance.
                txtOpening.Text = "";
            }
        }

        private void txt_total_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Either box holding text that is not a number, such as an empty opening balance
                // on the cash tab, blanks the total balance instead.
                txtBalance.Text = (Convert.ToDouble(txtOpening.Text) + Convert.ToDouble(txt_total.Text)).ToString();
            }
            catch
            {
                txtBalance.Text = "";
            }
        }

        private void CreatVoucher()
        {
            string voucherId;
            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (optCheque.Checked)
                {
                    // Mode 2 is stored on the form so the tbl_Sale insert writes it to Sale_On and
                    // fillrecord can reopen the bill on the cheque option.
                    datetime_sale.Tag = 2;
                    // Only the cheque header records CheqNo, written as "0" when none was typed,
                    // plus a drawing date equal to the entry date. Created and Modified both hold
                    // user, time and machine joined by "|".
                    voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('SL/" +
                                    txt_sale_billno.Text.Replace("'", "''") + "','" + datetime_sale.Text + "','" +
                                    (txtCheque.Text != ""
                                        ? txtCheque.Text.Replace("'", "''")
                                        : "0") + "','" +
                                    MyModule.UserName + "|" +
                                    DateTime.Now + "|" +
                                    MyModule.PCInfo + "','" +
                                    MyModule.UserName + "|" +
                                    DateTime.Now + "|" +
                                    MyModule.PCInfo + "',0,'" +
                                    datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    InsertVoucherDetail(voucherId, cboAccCash.SelectedValue, txt_total.Text, "0");
                    InsertVoucherDetail(voucherId, Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0], "0", txt_total.Text);
                }
                else
                {
                    datetime_sale.Tag = 1;
                    voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('SL/" + txt_sale_billno.Text.Replace("'", "''") + "','" +
                                    datetime_sale.Text + "','" +
                                    MyModule.UserName + "|" +
                                    DateTime.Now + "|" +
                                    MyModule.PCInfo + "','" +
                                    MyModule.UserName + "|" +
                                    DateTime.Now + "|" +
                                    MyModule.PCInfo + "',0," +
                                    MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    InsertVoucherDetail(voucherId, cboAccCash.SelectedValue, txt_total.Text, "0");
                    InsertVoucherDetail(voucherId, Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0], "0", txt_total.Text);
                }
            }
            else
            {
                // On credit the debit goes to the customer's ledger account shown in cboAccVendors
                // rather than to a cash or bank account.
                datetime_sale.Tag = 3;
                voucherId = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('SL/" + txt_sale_billno.Text.Replace("'", "''") +
                                "','" + datetime_sale.Text + "','" +
                                MyModule.UserName + "|" +
                                DateTime.Now + "|" +
                                MyModule.PCInfo + "','" +
                                MyModule.UserName + "|" +
                                DateTime.Now + "|" +
                                MyModule.PCInfo + "',0," +
                                MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                InsertVoucherDetail(voucherId, cboAccVendors.SelectedValue, txt_total.Text, "0");
                InsertVoucherDetail(voucherId, Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0], "0", txt_total.Text);
            }
        }

        /// <summary>
        /// Writes one voucher line described as "Sale Bill:" plus the bill number. Callers pass the
        /// total on one side and "0" on the other, and UptadeVoucher relies on that zero to tell
        /// the two lines apart.
        /// </summary>
        private void InsertVoucherDetail(string voucherId, object accEntryId, string amountDeb, string amountCre)
        {
            var cmd = new SqlCommand("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(@VoucherID,@AccEntryID,@Description,@AmountDeb,@AmountCre,0)");
            cmd.Parameters.AddWithValue("@VoucherID", voucherId);
            cmd.Parameters.AddWithValue("@AccEntryID", accEntryId);
            cmd.Parameters.AddWithValue("@Description", "Sale Bill:" + txt_sale_billno.Text);
            cmd.Parameters.AddWithValue("@AmountDeb", amountDeb);
            cmd.Parameters.AddWithValue("@AmountCre", amountCre);
            fn.CmdExe(cmd);
        }

        private void ExecVoucherUpdate(string sql, object accEntryId, string creditDescription)
        {
            var cmd = new SqlCommand(sql);
            cmd.Parameters.AddWithValue("@VoucherNo", "SL/" + txt_sale_billno.Text);
            cmd.Parameters.AddWithValue("@CheqNo", txtCheque.Text);
            cmd.Parameters.AddWithValue("@EntryDate", datetime_sale.Text);
            cmd.Parameters.AddWithValue("@Modified", MyModule.UserName + "|" + DateTime.Now + "|" + MyModule.PCInfo);
            cmd.Parameters.AddWithValue("@VoucherID", groupBox2.Tag);
            cmd.Parameters.AddWithValue("@AccEntryID", accEntryId);
            cmd.Parameters.AddWithValue("@Description", "Sale Bill:" + txt_sale_billno.Text);
            cmd.Parameters.AddWithValue("@Amount", txt_total.Text);
            cmd.Parameters.AddWithValue("@CreditAccID", Fn.GetRecords("SELECT Sales FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0]);
            cmd.Parameters.AddWithValue("@CreditDescription", creditDescription);
            fn.CmdExe(cmd);
        }

        /// <summary>
        /// Rewrites the voucher of a loaded bill under the payment mode now selected, which may
        /// differ from the one it was saved with. Each script updates the header, then the line
        /// whose AmountCre is 0 (the debit) and the line whose AmountDeb is 0 (the Sales credit),
        /// relying on the two-line shape CreatVoucher creates.
        /// </summary>
        private void UptadeVoucher()
        {
            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (optCheque.Checked)
                {
                    datetime_sale.Tag = 2;
                    ExecVoucherUpdate("UPDATE TblVoucherHDR SET VoucherNo = @VoucherNo, CheqNo = @CheqNo, EntryDate = Convert(varchar,@EntryDate,102), Modified = @Modified, Repli = 0 WHERE (VoucherID = @VoucherID" +
                            "); UPDATE TblVoucherDTL SET AccEntryID = @AccEntryID, Description = @Description, AmountDeb =@Amount" +
                            ", AmountCre =0 , Repli = 0 WHERE (VoucherID = @VoucherID" +
                            " and AmountCre =0); UPDATE TblVoucherDTL SET AccEntryID = @CreditAccID, Description = @CreditDescription, AmountDeb = 0, AmountCre = @Amount" +
                            ", Repli = 0 WHERE (VoucherID = @VoucherID and AmountDeb = 0)",
                            cboAccCash.SelectedValue, "Sales Recipt No.:" + txt_sale_billno.Text);
                }
                else
                {
                    datetime_sale.Tag = 1;
                    ExecVoucherUpdate("UPDATE TblVoucherHDR SET VoucherNo = @VoucherNo, EntryDate =Convert(varchar,@EntryDate,102), Modified = @Modified, Repli = 0 WHERE (VoucherID = @VoucherID" +
                            "); UPDATE TblVoucherDTL SET AccEntryID = @AccEntryID, Description = @Description, AmountDeb = @Amount" +
                            ", AmountCre = 0, Repli = 0 WHERE (VoucherID = @VoucherID" +
                            " and AmountCre = 0); UPDATE TblVoucherDTL SET AccEntryID = @CreditAccID, Description = @CreditDescription, AmountDeb = 0, AmountCre = @Amount" +
                            ", Repli = 0 WHERE (VoucherID = @VoucherID and AmountDeb = 0)",
                            cboAccCash.SelectedValue, "Sales Recipt No.:" + txt_sale_billno.Text);
                }
            }
            else
            {
                datetime_sale.Tag = 3;
                ExecVoucherUpdate("UPDATE TblVoucherHDR SET VoucherNo = @VoucherNo, EntryDate = Convert(varchar,@EntryDate,102), Modified = @Modified, Repli = 0 WHERE (VoucherID = @VoucherID" +
                        "); UPDATE TblVoucherDTL SET AccEntryID = @AccEntryID, Description = @Description, AmountDeb = @Amount" +
                        ", AmountCre = 0, Repli = 0 WHERE (VoucherID = @VoucherID and AmountCre = 0); UPDATE TblVoucherDTL SET AccEntryID = @CreditAccID, Description = @CreditDescription, AmountDeb = 0, AmountCre = @Amount" +
                        ", Repli = 0 WHERE (VoucherID = @VoucherID and AmountDeb = 0)",
                        cboAccVendors.SelectedValue, "Purchase Bill:" + txt_sale_billno.Text);
            }
        }

        /// <summary>
        /// Column 5 is the image column "x"; each of its cells shows the close image so it works as
        /// a delete button.
        /// </summary>
        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 5)
                e.Value = global::My.Resources.Resources.close;
        }

        /// <summary>
        /// Hovering over column 5 switches to full-row selection so that clicking it selects the
        /// whole row, which the delete in dgv_Sale_detail_CellClick removes through SelectedRows.
        /// </summary>
        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 5)
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }

        /// <summary>
        /// Deletes the clicked row after confirmation. On a loaded bill the change is written at
        /// once; on a new bill only the grid changes.
        /// </summary>
        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 5)
            {
                var dialogResult = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    if (btn_sale_save.Text == "&Update")
                    {
                        // Count-1 counts the filled rows, so a loaded bill must keep at least one
                        // line.
                        if (dgv_Sale_detail.Rows.Count - 1 > 1)
                        {
                            // Cell 6 is the hidden SaleDet_id column. The DELETE text is first
                            // logged into TblDelLog inside an N'' literal and only then run.
                            var strSql = "DELETE FROM tbl_SaleDetail WHERE (SaleDet_id =" + dgv_Sale_detail.Rows[e.RowIndex].Cells[6].Value + ")";
                            var strSql1 = "INSERT INTO TblDelLog (Sql) VALUES (N'" + strSql + "')";
                            if (dgv_Sale_detail.Rows[e.RowIndex].Cells[6].Value != null) // a line added since the bill was loaded is not in the table yet
                            {
                                fn.Exec(strSql1);
                                fn.Exec(strSql);
                            }
                            foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                            {
                                try
                                {
                                    dgv_Sale_detail.Rows.Remove(row);
                                }
                                catch
                                {
                                }
                            }
                            dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0)); // the voucher takes the total of the lines left
                            // Writes the remaining lines and the new total back at once, so any
                            // other pending edits on the loaded bill are saved as well.
                            UpdateBill();
                            UptadeVoucher();
                        }
                        else
                            MessageBox.Show("Atleast one record ....");
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                        {
                            try
                            {
                                dgv_Sale_detail.Rows.Remove(row);
                            }
                            catch
                            {
                            }
                        }
                    }
                    // Recomputes the total for both new and loaded bills once the row is gone.
                    dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));
                }
            }
        }

        /// <summary>
        /// Swallowing the Delete key stops the grid from removing rows by itself, so rows leave
        /// only through the column 5 button.
        /// </summary>
        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
        }

        /// <summary>
        /// Hands the bill number to the invoice form through MyModule.Parm1 before showing it as a
        /// child window of the main form.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            MyModule.Parm1 = txt_sale_billno.Text;
            Sale_Invce.Default.MdiParent = FrmMain.Default;
            Sale_Invce.Default.Show();
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The column order gives the numeric indices used elsewhere (5 is the
        /// delete image, 6 the hidden SaleDet_id), and the column Names are the keys used for cell
        /// access. Unit and Amount are read-only because they are computed, cboAccVendors is
        /// disabled, and cash with the cash option is the starting selection.
        /// </summary>
        private void InitializeComponent()
        {
            var dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var componentResourceManager =
                new System.ComponentModel.ComponentResourceManager(typeof(Frm_SaleA));
            grp_bx_purchase = new System.Windows.Forms.GroupBox();
            dgv_Sale_detail = new System.Windows.Forms.DataGridView();
            gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            prchse_prod_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Prchse_prod_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dgv_Prchse_prod_Unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            x = new System.Windows.Forms.DataGridViewImageColumn();
            SaleDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            txt_total = new System.Windows.Forms.TextBox();
            grpbx_purchase = new System.Windows.Forms.GroupBox();
            cbo_customer = new System.Windows.Forms.ComboBox();
            txt_sale_billno = new System.Windows.Forms.TextBox();
            datetime_sale = new System.Windows.Forms.DateTimePicker();
            lbl_Sale_date = new System.Windows.Forms.Label();
            lbl_Sale_Customer = new System.Windows.Forms.Label();
            lbl_Sale_bill_no = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            btn_close = new DevExpress.XtraEditors.SimpleButton();
            btn_sale_save = new DevExpress.XtraEditors.SimpleButton();
            btn_purchase_find = new DevExpress.XtraEditors.SimpleButton();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabCash = new DevExpress.XtraTab.XtraTabPage();
            label3 = new System.Windows.Forms.Label();
            lblCheque = new System.Windows.Forms.Label();
            txtCheque = new System.Windows.Forms.TextBox();
            cboAccCash = new System.Windows.Forms.ComboBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            optCash = new System.Windows.Forms.RadioButton();
            optCheque = new System.Windows.Forms.RadioButton();
            tabCredit = new DevExpress.XtraTab.XtraTabPage();
            txtBalance = new System.Windows.Forms.TextBox();
            txtOpening = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            cboAccVendors = new System.Windows.Forms.ComboBox();
            btnPrint = new DevExpress.XtraEditors.SimpleButton();
            grp_bx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).BeginInit();
            grpbx_purchase.SuspendLayout();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabCash.SuspendLayout();
            groupBox2.SuspendLayout();
            tabCredit.SuspendLayout();
            SuspendLayout();
            grp_bx_purchase.Controls.Add(dgv_Sale_detail);
            grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Fill;
            grp_bx_purchase.Location = new System.Drawing.Point(0, 111);
            grp_bx_purchase.Name = "grp_bx_purchase";
            grp_bx_purchase.Size = new System.Drawing.Size(747, 287);
            grp_bx_purchase.TabIndex = 20;
            grp_bx_purchase.TabStop = false;
            dgv_Sale_detail.AllowUserToResizeColumns = false;
            dgv_Sale_detail.AllowUserToResizeRows = false;
            dgv_Sale_detail.BackgroundColor = System.Drawing.SystemColors.Control;
            dgv_Sale_detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgv_Sale_detail.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            dgv_Sale_detail.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dgv_Sale_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dgv_Sale_detail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv_Sale_detail.Columns.AddRange(gdv_prod_name, prchse_prod_rate, Prchse_prod_qty, dgv_Prchse_prod_Unit, Prchse_Prod_Amount, x, SaleDet_id);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle2;
            dgv_Sale_detail.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv_Sale_detail.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dgv_Sale_detail.Location = new System.Drawing.Point(3, 16);
            dgv_Sale_detail.Name = "dgv_Sale_detail";
            dgv_Sale_detail.RowHeadersVisible = false;
            dgv_Sale_detail.Size = new System.Drawing.Size(741, 268);
            dgv_Sale_detail.TabIndex = 16;
            dgv_Sale_detail.CellClick += new DataGridViewCellEventHandler(dgv_Sale_detail_CellClick);
            dgv_Sale_detail.CellEndEdit += new DataGridViewCellEventHandler(dgv_Sale_detail_CellEndEdit);
            dgv_Sale_detail.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_Sale_detail_CellFormatting);
            dgv_Sale_detail.CellMouseMove += new DataGridViewCellMouseEventHandler(dgv_Sale_detail_CellMouseMove);
            dgv_Sale_detail.CellValidated += new DataGridViewCellEventHandler(dgv_Sale_detail_CellValidated);
            dgv_Sale_detail.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgv_Sale_detail_DataBindingComplete);
            dgv_Sale_detail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgv_Sale_detail_EditingControlShowing);
            dgv_Sale_detail.KeyDown += new KeyEventHandler(dgv_Sale_detail_KeyDown);
            gdv_prod_name.DataPropertyName = "Product Name";
            gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            gdv_prod_name.HeaderText = "Product Name";
            gdv_prod_name.Name = "gdv_prod_name";
            gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            gdv_prod_name.Width = 230;
            prchse_prod_rate.HeaderText = "Rate";
            prchse_prod_rate.Name = "prchse_prod_rate";
            Prchse_prod_qty.HeaderText = "Quantity";
            Prchse_prod_qty.Name = "Prchse_prod_qty";
            Prchse_prod_qty.Width = 50;
            dgv_Prchse_prod_Unit.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            dgv_Prchse_prod_Unit.HeaderText = "Unit";
            dgv_Prchse_prod_Unit.Name = "dgv_Prchse_prod_Unit";
            dgv_Prchse_prod_Unit.ReadOnly = true;
            dgv_Prchse_prod_Unit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            dgv_Prchse_prod_Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            Prchse_Prod_Amount.HeaderText = "Amount";
            Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            Prchse_Prod_Amount.ReadOnly = true;
            x.HeaderText = "";
            x.Name = "x";
            x.Width = 30;
            SaleDet_id.HeaderText = "ID";
            SaleDet_id.Name = "SaleDet_id";
            SaleDet_id.Visible = false;
            SaleDet_id.Width = 5;
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            label1.Location = new System.Drawing.Point(466, 52);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(104, 17);
            label1.TabIndex = 21;
            label1.Text = "Total Amount";
            txt_total.BackColor = System.Drawing.SystemColors.Control;
            txt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txt_total.Location = new System.Drawing.Point(588, 49);
            txt_total.Name = "txt_total";
            txt_total.Size = new System.Drawing.Size(124, 23);
            txt_total.TabIndex = 20;
            txt_total.TextChanged += new EventHandler(txt_total_TextChanged);
            grpbx_purchase.BackColor = System.Drawing.SystemColors.Control;
            grpbx_purchase.Controls.Add(cbo_customer);
            grpbx_purchase.Controls.Add(txt_sale_billno);
            grpbx_purchase.Controls.Add(datetime_sale);
            grpbx_purchase.Controls.Add(lbl_Sale_date);
            grpbx_purchase.Controls.Add(lbl_Sale_Customer);
            grpbx_purchase.Controls.Add(lbl_Sale_bill_no);
            grpbx_purchase.Dock = System.Windows.Forms.DockStyle.Top;
            grpbx_purchase.Location = new System.Drawing.Point(0, 0);
            grpbx_purchase.Name = "grpbx_purchase";
            grpbx_purchase.Size = new System.Drawing.Size(747, 111);
            grpbx_purchase.TabIndex = 19;
            grpbx_purchase.TabStop = false;
            cbo_customer.FormattingEnabled = true;
            cbo_customer.Location = new System.Drawing.Point(125, 70);
            cbo_customer.Name = "cbo_customer";
            cbo_customer.Size = new System.Drawing.Size(328, 21);
            cbo_customer.TabIndex = 8;
            cbo_customer.SelectedIndexChanged += new EventHandler(cbo_customer_SelectedIndexChanged);
            txt_sale_billno.Location = new System.Drawing.Point(125, 44);
            txt_sale_billno.Name = "txt_sale_billno";
            txt_sale_billno.Size = new System.Drawing.Size(100, 20);
            txt_sale_billno.TabIndex = 6;
            txt_sale_billno.KeyPress += new KeyPressEventHandler(txt_sale_billno_KeyPress);
            datetime_sale.CustomFormat = "dd-MMMM-yyyy";
            datetime_sale.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            datetime_sale.Location = new System.Drawing.Point(570, 19);
            datetime_sale.Name = "datetime_sale";
            datetime_sale.Size = new System.Drawing.Size(139, 20);
            datetime_sale.TabIndex = 3;
            lbl_Sale_date.AutoSize = true;
            lbl_Sale_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl_Sale_date.Location = new System.Drawing.Point(529, 21);
            lbl_Sale_date.Name = "lbl_Sale_date";
            lbl_Sale_date.Size = new System.Drawing.Size(38, 17);
            lbl_Sale_date.TabIndex = 0;
            lbl_Sale_date.Text = "Date";
            lbl_Sale_Customer.AutoSize = true;
            lbl_Sale_Customer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl_Sale_Customer.Location = new System.Drawing.Point(16, 72);
            lbl_Sale_Customer.Name = "lbl_Sale_Customer";
            lbl_Sale_Customer.Size = new System.Drawing.Size(68, 17);
            lbl_Sale_Customer.TabIndex = 2;
            lbl_Sale_Customer.Text = "Customer";
            lbl_Sale_bill_no.AutoSize = true;
            lbl_Sale_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lbl_Sale_bill_no.Location = new System.Drawing.Point(16, 46);
            lbl_Sale_bill_no.Name = "lbl_Sale_bill_no";
            lbl_Sale_bill_no.Size = new System.Drawing.Size(89, 17);
            lbl_Sale_bill_no.TabIndex = 1;
            lbl_Sale_bill_no.Text = "Sale Order #";
            groupBox1.Controls.Add(btnPrint);
            groupBox1.Controls.Add(btn_close);
            groupBox1.Controls.Add(btn_sale_save);
            groupBox1.Controls.Add(btn_purchase_find);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txt_total);
            groupBox1.Controls.Add(xtraTabControl1);
            groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupBox1.Location = new System.Drawing.Point(0, 398);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(747, 153);
            groupBox1.TabIndex = 21;
            groupBox1.TabStop = false;
            btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            btn_close.Appearance.Options.UseFont = true;
            btn_close.Appearance.Options.UseForeColor = true;
            btn_close.Image = (System.Drawing.Image)componentResourceManager.GetObject("btn_close.Image");
            btn_close.Location = new System.Drawing.Point(651, 124);
            btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            btn_close.Name = "btn_close";
            btn_close.Size = new System.Drawing.Size(84, 24);
            btn_close.TabIndex = 30;
            btn_close.Text = "&Close";
            btn_close.Click += new EventHandler(btn_close_Click);
            btn_sale_save.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_sale_save.Appearance.ForeColor = System.Drawing.Color.Black;
            btn_sale_save.Appearance.Options.UseFont = true;
            btn_sale_save.Appearance.Options.UseForeColor = true;
            btn_sale_save.Image = global::My.Resources.Resources.save_all;
            btn_sale_save.Location = new System.Drawing.Point(561, 124);
            btn_sale_save.LookAndFeel.UseDefaultLookAndFeel = false;
            btn_sale_save.Name = "btn_sale_save";
            btn_sale_save.Size = new System.Drawing.Size(84, 24);
            btn_sale_save.TabIndex = 31;
            btn_sale_save.Text = "&Save";
            btn_sale_save.Click += new EventHandler(btn_prchse_save_Click);
            btn_purchase_find.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btn_purchase_find.Appearance.ForeColor = System.Drawing.Color.Green;
            btn_purchase_find.Appearance.Options.UseFont = true;
            btn_purchase_find.Appearance.Options.UseForeColor = true;
            btn_purchase_find.Image = (System.Drawing.Image)componentResourceManager.GetObject("btn_purchase_find.Image");
            btn_purchase_find.Location = new System.Drawing.Point(471, 124);
            btn_purchase_find.LookAndFeel.UseDefaultLookAndFeel = false;
            btn_purchase_find.Name = "btn_purchase_find";
            btn_purchase_find.Size = new System.Drawing.Size(84, 24);
            btn_purchase_find.TabIndex = 32;
            btn_purchase_find.Text = "&Search";
            btn_purchase_find.Click += new EventHandler(btn_purchase_find_Click);
            xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            xtraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            xtraTabControl1.Location = new System.Drawing.Point(5, 13);
            xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = tabCash;
            xtraTabControl1.Size = new System.Drawing.Size(730, 109);
            xtraTabControl1.TabIndex = 25;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabCash, tabCredit });
            xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(xtraTabControl1_SelectedPageChanged);
            tabCash.Controls.Add(label3);
            tabCash.Controls.Add(lblCheque);
            tabCash.Controls.Add(txtCheque);
            tabCash.Controls.Add(cboAccCash);
            tabCash.Controls.Add(groupBox2);
            tabCash.Name = "tabCash";
            tabCash.Size = new System.Drawing.Size(723, 80);
            tabCash.Text = "On Cash";
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label3.Location = new System.Drawing.Point(10, 47);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(74, 13);
            label3.TabIndex = 13;
            label3.Text = "Cash Account";
            lblCheque.AutoSize = true;
            lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            lblCheque.Location = new System.Drawing.Point(241, 21);
            lblCheque.Name = "lblCheque";
            lblCheque.Size = new System.Drawing.Size(64, 13);
            lblCheque.TabIndex = 12;
            lblCheque.Text = "Cheque No.";
            lblCheque.Visible = false;
            txtCheque.Location = new System.Drawing.Point(311, 18);
            txtCheque.Name = "txtCheque";
            txtCheque.Size = new System.Drawing.Size(135, 20);
            txtCheque.TabIndex = 11;
            txtCheque.Visible = false;
            cboAccCash.FormattingEnabled = true;
            cboAccCash.Location = new System.Drawing.Point(104, 44);
            cboAccCash.Name = "cboAccCash";
            cboAccCash.Size = new System.Drawing.Size(300, 21);
            cboAccCash.TabIndex = 10;
            groupBox2.Controls.Add(optCash);
            groupBox2.Controls.Add(optCheque);
            groupBox2.Location = new System.Drawing.Point(5, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(231, 34);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            optCash.AutoSize = true;
            optCash.Checked = true;
            optCash.Location = new System.Drawing.Point(11, 11);
            optCash.Name = "optCash";
            optCash.Size = new System.Drawing.Size(93, 17);
            optCash.TabIndex = 1;
            optCash.TabStop = true;
            optCash.Text = "Cash Payment";
            optCash.UseVisualStyleBackColor = true;
            optCash.CheckedChanged += new EventHandler(optCash_CheckedChanged);
            optCheque.AutoSize = true;
            optCheque.Location = new System.Drawing.Point(132, 11);
            optCheque.Name = "optCheque";
            optCheque.Size = new System.Drawing.Size(62, 17);
            optCheque.TabIndex = 0;
            optCheque.Text = "Cheque";
            optCheque.UseVisualStyleBackColor = true;
            optCheque.CheckedChanged += new EventHandler(optCheque_CheckedChanged);
            tabCredit.Controls.Add(txtBalance);
            tabCredit.Controls.Add(txtOpening);
            tabCredit.Controls.Add(label6);
            tabCredit.Controls.Add(label5);
            tabCredit.Controls.Add(label4);
            tabCredit.Controls.Add(cboAccVendors);
            tabCredit.Name = "tabCredit";
            tabCredit.Size = new System.Drawing.Size(723, 80);
            tabCredit.Text = "On Credit";
            txtBalance.BackColor = System.Drawing.Color.White;
            txtBalance.Location = new System.Drawing.Point(582, 41);
            txtBalance.Name = "txtBalance";
            txtBalance.ReadOnly = true;
            txtBalance.Size = new System.Drawing.Size(123, 20);
            txtBalance.TabIndex = 19;
            txtOpening.BackColor = System.Drawing.Color.White;
            txtOpening.Location = new System.Drawing.Point(103, 42);
            txtOpening.Name = "txtOpening";
            txtOpening.ReadOnly = true;
            txtOpening.Size = new System.Drawing.Size(123, 20);
            txtOpening.TabIndex = 18;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label6.Location = new System.Drawing.Point(472, 45);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(73, 13);
            label6.TabIndex = 17;
            label6.Text = "Total Balance";
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label5.Location = new System.Drawing.Point(22, 46);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(25, 13);
            label5.TabIndex = 16;
            label5.Text = "B/F";
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            label4.Location = new System.Drawing.Point(22, 16);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(77, 13);
            label4.TabIndex = 15;
            label4.Text = "Credit Account";
            cboAccVendors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            cboAccVendors.Enabled = false;
            cboAccVendors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cboAccVendors.FormattingEnabled = true;
            cboAccVendors.Location = new System.Drawing.Point(103, 13);
            cboAccVendors.Name = "cboAccVendors";
            cboAccVendors.Size = new System.Drawing.Size(350, 21);
            cboAccVendors.TabIndex = 14;
            cboAccVendors.SelectedIndexChanged += new EventHandler(cboAccVendors_SelectedIndexChanged);
            btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            btnPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            btnPrint.Appearance.Options.UseFont = true;
            btnPrint.Appearance.Options.UseForeColor = true;
            btnPrint.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnPrint.Image");
            btnPrint.Location = new System.Drawing.Point(381, 125);
            btnPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(84, 23);
            btnPrint.TabIndex = 33;
            btnPrint.Text = "&Print";
            btnPrint.Visible = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(747, 551);
            Controls.Add(grp_bx_purchase);
            Controls.Add(groupBox1);
            Controls.Add(grpbx_purchase);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            Name = "Frm_Sale";
            Text = "Sale";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosing += new FormClosingEventHandler(Frm_Sale_FormClosing);
            Load += new EventHandler(Frm_Sale_Load);
            grp_bx_purchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Sale_detail)).EndInit();
            grpbx_purchase.ResumeLayout(false);
            grpbx_purchase.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabCash.ResumeLayout(false);
            tabCash.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tabCredit.ResumeLayout(false);
            tabCredit.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Disabled and shown as a plain list; it only displays the customer's ledger account that
        /// cbo_customer_SelectedIndexChanged loads.
        /// </summary>
        private ComboBox cboAccVendors;
        private Label label4;
        private Label label6;
        private Label label5;
        public TextBox txtOpening;
        public TextBox txtBalance;
        private DevExpress.XtraTab.XtraTabPage tabCredit;
        private RadioButton optCheque;
        private RadioButton optCash;
        /// <summary>
        /// Besides grouping the option buttons, its Tag holds the VoucherID of a loaded bill for
        /// ExecVoucherUpdate.
        /// </summary>
        private GroupBox groupBox2;
        private ComboBox cboAccCash;
        public TextBox txtCheque;
        private Label lblCheque;
        private Label label3;
        private DevExpress.XtraTab.XtraTabPage tabCash;
        internal DevExpress.XtraEditors.SimpleButton btn_close;
        /// <summary>
        /// Its Text doubles as the form's mode and is compared with "&amp;Save", "&amp;Update" and
        /// "&amp;Add New" throughout.
        /// </summary>
        internal DevExpress.XtraEditors.SimpleButton btn_sale_save;
        internal DevExpress.XtraEditors.SimpleButton btn_purchase_find;
        private GroupBox groupBox1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DataGridViewComboBoxColumn gdv_prod_name;
        private DataGridViewTextBoxColumn prchse_prod_rate;
        private DataGridViewTextBoxColumn Prchse_prod_qty;
        private DataGridViewComboBoxColumn dgv_Prchse_prod_Unit;
        private DataGridViewTextBoxColumn Prchse_Prod_Amount;
        /// <summary>
        /// The delete-button column, index 5 in the grid.
        /// </summary>
        private DataGridViewImageColumn x;
        /// <summary>
        /// Hidden column at index 6; it stays empty for lines that are not yet stored in
        /// tbl_SaleDetail.
        /// </summary>
        private DataGridViewTextBoxColumn SaleDet_id;
        public DataGridView dgv_Sale_detail;
        /// <summary>
        /// Its Tag carries the Sale_id of the bill being saved or edited.
        /// </summary>
        public TextBox txt_sale_billno;
        private TextBox txt_total;
        private Label label1;
        private Label lbl_Sale_bill_no;
        private Label lbl_Sale_Customer;
        private Label lbl_Sale_date;
        /// <summary>
        /// Its Tag carries the payment-mode code that is stored in Sale_On.
        /// </summary>
        private DateTimePicker datetime_sale;
        private ComboBox cbo_customer;
        private GroupBox grpbx_purchase;
        private GroupBox grp_bx_purchase;
        internal DevExpress.XtraEditors.SimpleButton btnPrint;
    }
}
