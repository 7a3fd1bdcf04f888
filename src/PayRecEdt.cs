/*
 * Loads one stored pay slip, chosen by MyModule.ParmA, into a header area and a grid of pay lines,
 * lets the user change lines and remarks, and writes the changes back to tblPay and tblPay_DTL.
 * Load fills the employee, account and salary-type lists first, then fillrecord reads the header
 * and lines. The header's Pay_ID is kept in txt_sale_billno.Tag, and each stored line's tblPay_DTL
 * id sits in the hidden SaleDet_id column; UpdateBill uses that id to choose between inserting and
 * updating a line. The save button's caption acts as a mode switch, and every grid loop stops at
 * Rows.Count - 1 because the last row is the grid's empty new-row placeholder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Value;
using System.Data.SqlClient;
namespace AccountSystem
{
    public partial class PayRecEdt : Form
    {
        #region default Instance

        /// <summary>
        /// Holds the header row read by fillrecord, in the order of its SELECT: 0 Pay_ID, 1
        /// PaySlipNo, 2 Emp_ID, 3 Fee_Month, 4 Payment, 5 Remarks, 6 DOP; indexes 0, 1, 2, 3 and 5
        /// are copied into controls.
        /// </summary>
        public object[] temp1;
        /// <summary>
        /// Instance handed out by Default; the first form built, through either the constructor or
        /// Default, is stored here.
        /// </summary>
        private static PayRecEdt defaultInstance;

        public PayRecEdt()
        {
            InitializeComponent();
            // A form built with new registers itself only when none is stored yet, so a second
            // form does not replace the one Default returns.
            if (defaultInstance == null)
                defaultInstance = this;
        }

        /// <summary>
        /// On first use this builds the form and hooks FormClosed, so once that form closes the
        /// next access builds a fresh one.
        /// </summary>
        public static PayRecEdt Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new PayRecEdt();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the field on close keeps Default from returning a form that has already
            // been closed.
            defaultInstance = null;
        }

        #endregion

        #region validations

        public bool validatesale()
        {
            bool pass = true;

            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the pay slip nunmber");
                txt_sale_billno.Focus();
                pass = false;
                return pass;
            }


           
            if (cbo_customer.Text == "")
            {
                MessageBox.Show("choose the staff");
                cbo_customer.Focus();
                pass = false;
                return pass;
            }
         

            return pass;
        }

        /// <summary>
        /// Checks each data row and stops at the first one with no salary type or no amount, so at
        /// most one message appears. With two lines shown, Rows.Count is 3 and only rows 0 and 1
        /// are checked.
        /// </summary>
        public bool validatesalegridview()
        {
            bool pass = true;
            for (int counter = 0; counter < dgv_Sale_detail.Rows.Count - 1; counter++)
            {

                if (dgv_Sale_detail.Rows[counter].Cells["gdv_prod_name"].Value == null)
                {
                    MessageBox.Show("Choose salary type");
                    pass = false;
                    break;
                }
                if (dgv_Sale_detail.Rows[counter].Cells["Prchse_Prod_Amount"].Value == null)
                {
                    MessageBox.Show("Insert value in amount");
                    pass = false;
                    break;
                }

            }

            return pass;
        }
        /// <summary>
        /// Must run after the employee combo and the grid's salary-type column have their items,
        /// because it selects the employee and each line's type by ID rather than by text.
        /// </summary>
        public void fillrecord()
        {

            temp1 = fn.GetRecords("SELECT Pay_ID, PaySlipNo, Emp_ID, Fee_Month, Payment, Remarks, DOP FROM tblPay WHERE (PaySlipNo = '" + MyModule.ParmA.Replace("'", "''") + "')");
            

            // The Pay_ID kept here, not the displayed slip number, is the key UpdateBill and the
            // detail statements use to find the slip.
            txt_sale_billno.Tag = temp1[0];

            cbo_customer.SelectedValue = temp1[2];
            txt_sale_billno.Text = temp1[1].ToString();
            dateTimePicker1.Value = (DateTime)temp1[3];
            textBox2.Text = temp1[5].ToString();
            datetime_sale.Tag = 1;
            DataSet dset = fn.FillDSet("SELECT Salarytype_ID AS [Pay Type], Pay,ID FROM tblPay_DTL WHERE (Pay_ID =" + 
             txt_sale_billno.Tag + ")");
            // Trace for three stored lines: the grid starts with just its placeholder (Count 1),
            // this Add makes 2, and each pass fills row mycount and adds a row while Count is
            // below 4, ending with rows 0 to 2 filled plus the placeholder. With no stored lines
            // one empty line stays.
            dgv_Sale_detail.Rows.Add();
            for (int mycount = 0; mycount <= dset.Tables[0].Rows.Count - 1; mycount++)
            {

                dgv_Sale_detail.Rows[mycount].Cells["gdv_prod_name"].Value = dset.Tables[0].Rows[mycount][0];
                dgv_Sale_detail.Rows[mycount].Cells["Prchse_Prod_Amount"].Value = dset.Tables[0].Rows[mycount][1];
                // Keeping the stored line id in the hidden column is what makes UpdateBill update
                // this line instead of inserting a copy.
                dgv_Sale_detail.Rows[mycount].Cells["SaleDet_id"].Value = dset.Tables[0].Rows[mycount][2];

                if (dgv_Sale_detail.Rows.Count < dset.Tables[0].Rows.Count + 1)
                    dgv_Sale_detail.Rows.Add();

            }

            // Each amount goes through Convert.ToInt32, so it is rounded to a whole number before
            // it is added; the total label is written only when at least one amount is present.
            double ttl = 0;
            for (int mycount = 0; mycount < dgv_Sale_detail.Rows.Count - 1; mycount++)
            {
                if (dgv_Sale_detail.Rows[mycount].Cells["Prchse_Prod_Amount"].Value!=null)
                {
                    ttl = ttl + Convert.ToInt32(dgv_Sale_detail.Rows[mycount].Cells["Prchse_Prod_Amount"].Value);
                    txt_total.Text = ttl.ToString();
                }
            }

        }

        /// <summary>
        /// Clears only the slip number, cheque number and total; grid rows, remarks and combos
        /// stay, so callers clear the grid themselves.
        /// </summary>
        public void Refreshform()
        {
            txt_sale_billno.Text = "";
            
            txtCheque.Text = "";
            txt_total.Text = "";

        }
        /// <summary>
        /// Stops at the first failure and focuses the field concerned. The check that the slip
        /// number is not already in tblPay runs only while the save button reads &amp;Save, so a
        /// slip opened for &amp;Update is not rejected for matching its own stored number.
        /// </summary>
        public bool validateSale()
        {
            bool pass = true;

            if (txt_sale_billno.Text == "")
            {
                MessageBox.Show("Enter the Pay slip nunmber");
                txt_sale_billno.Focus();
                pass = false;
                return pass;
            }
           
            if (cbo_customer.Text == "" )
            {
                MessageBox.Show("choose the staff");
                cbo_customer.Focus();
                pass = false;
                return pass;
            }
            else
            {
                if (fn.RecordChk("SELECT PaySlipNo FROM tblPay WHERE (PaySlipNo = '" + txt_sale_billno.Text.Replace("'", "''") + "')") == false && btn_sale_save.Text == "&Save")
                {
                    MessageBox.Show("bill number allready in use .... please enter another no.");
                    txt_sale_billno.Focus();
                    pass = false;
                    return pass;
                }
            }
           

            return pass;
        }

        #endregion
        private MyModule Fn = new MyModule();
        #region Events

        Value.MyDB fn = new Value.MyDB();

        /// <summary>
        /// Order matters: the lists must be filled before fillrecord sets selected values by ID.
        /// optCash starts checked, so fillCbo loads the cash account list first.
        /// </summary>
        private void Frm_Sale_Load(object sender, EventArgs e)
        {

            if (MyModule.UserType == 0)
            {
                btn_purchase_find.Visible = false;
            }
            fillCbo();
            // Each employee item shows the ID, the name, ' S/o ' or ' D/o ' by gender, and the
            // father's name or 'Not Available'; the value behind it is Emp_ID, which fillrecord
            // selects.
            fn.fillCombo(cbo_customer, "SELECT Emp_ID, CONVERT(varchar, Emp_ID) + ' ' + Name + (CASE Gender WHEN 'Male' THEN ' S/o ' ELSE ' D/o ' END) + ISNULL(Father_name, 'Not Available') AS FullName FROM tbl_Employees");
            fn.fillGrdCombo(gdv_prod_name, "SELECT Salarytype_ID, SalaryName FROM tblSalaryType");

            fillrecord();
           
        }

        /// <summary>
        /// Only digits and control keys such as Backspace are let through to the slip number box.
        /// </summary>
        private void txt_sale_billno_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar);
        }

        public bool validateproductduplication()
        {
            return true;
        }

        private void lockRec()
        {
        }

        /// <summary>
        /// The caption picks the action: &amp;Save inserts a new slip, &amp;Update rewrites the
        /// open one through UpdateBill, and &amp;Add New clears the form and switches to &amp;Save.
        /// The designer starts it at &amp;Update. Both saving paths need at least one data row
        /// besides the placeholder, which Rows.Count - 1 &gt; 0 checks.
        /// </summary>
        private void btn_prchse_save_Click(object sender, EventArgs e)
        {
            if (btn_sale_save.Text == "&Save")
            {
                txt_sale_billno.Enabled = false ;
                Fn.GetNum(txt_sale_billno, "SELECT COUNT(id) AS Expr1 FROM tblPay");
                
                      
                if (tr == true)
                {
                    
                    if (validateSale())
                    {
                        if (validatesalegridview())
                        {
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {

                                    #region " inserting sale record "

                                    double payment;
                                    // If Received is not a number, TryParse leaves payment at 0;
                                    // invariant culture keeps the decimal point as '.' in the SQL
                                    // text whatever the user's locale.
                                    double.TryParse(textBox4.Text, out payment);
                                    // The trailing Select @@Identity makes the insert return the
                                    // new Pay_ID, stored in the Tag so the detail rows below point
                                    // at the new header.
                                    txt_sale_billno.Tag = fn.ExenID("INSERT INTO tblPay (Emp_ID, DOP, PaySlipNo, Fee_Month, Repli,Payment)VALUES (" + 
                                        cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + 
                                       txt_sale_billno.Text.Replace("'", "''") + "',Convert(Datetime,'" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'),0," + payment.ToString(System.Globalization.CultureInfo.InvariantCulture) 
                                       + ") Select @@Identity").ToString();

                                    // validatesalegridview has already required a type and amount
                                    // in every data row, so the ToString calls on them do not meet
                                    // null.
                                    for (int counter = 0; counter < dgv_Sale_detail.Rows.Count - 1; counter++)
                                    {

                                        SqlCommand cmd1 = new SqlCommand();
                                        cmd1.CommandText = "INSERT INTO tblPay_DTL(Pay_ID, Salarytype_ID, Pay, Repli) VALUES (@Fee_ID,@Feetype_ID,@Fee,  @repli)";
                                        cmd1.Parameters.AddWithValue("@Fee_ID", txt_sale_billno.Tag.ToString());
                                        cmd1.Parameters.AddWithValue("@Feetype_ID", dgv_Sale_detail.Rows[counter].Cells["gdv_prod_name"].Value.ToString());
                                        cmd1.Parameters.AddWithValue("@Fee", dgv_Sale_detail.Rows[counter].Cells["Prchse_Prod_Amount"].Value.ToString());
                                        cmd1.Parameters.AddWithValue("@repli", 0);
                                        fn.CmdExe(cmd1);
                                        lockRec();
                                    }

                                    #endregion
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

            else
            {
                if (btn_sale_save.Text == "&Update")
                {
                    if (tr == true)
                    {
                        if (validateSale())
                        {
                            if (validatesalegridview())
                            {
                                if (dgv_Sale_detail.Rows.Count - 1 > 0)
                                {
                                    if (validateproductduplication())
                                    {
                                        #region " updating sale record "

                                        UpdateBill();
                                        #endregion
                                        lockRec();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Must Enter At least One Record");
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("please enter numeric values in amount fields");
                    }
                }
                else
                {
                    if (btn_sale_save.Text == "&Add New")
                    {
                        // Re-enables both group boxes and the grid, hides Print and empties the
                        // grid and total so the next slip starts blank.
                        grpbx_purchase.Enabled = true;
                        grp_bx_purchase.Enabled = true;
                        btnPrint.Visible = false;
                        Refreshform();
                        btn_sale_save.Text = "&Save";
                        btn_purchase_find.Text = "&Search";
                        dgv_Sale_detail.Rows.Clear();
                        dgv_Sale_detail.Enabled = true;
                        txt_total.Text = "";
                    }
                }

            }

        }

        /// <summary>
        /// Writes only Remarks and Repli = 0 to the header, then walks the data rows: a row with no
        /// hidden id was never stored and is inserted, a row with an id is updated. Rows already
        /// removed from the grid are not touched here; CellClick deletes those itself.
        /// </summary>
        private void UpdateBill()
        {
            SqlCommand cmd8 = new SqlCommand();
            cmd8.CommandText = "UPDATE    tblPay SET Remarks = '" + textBox2.Text.Replace("'", "''") +
            "',Repli = 0 Where (Pay_ID=@sale_id)";
            cmd8.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(cmd8);
            for (int counter = 0; counter < dgv_Sale_detail.Rows.Count - 1; counter++)
            {

                if (dgv_Sale_detail.Rows[counter].Cells["SaleDet_id"].Value == null)
                {
                    SqlCommand cmd3 = new SqlCommand();
                    cmd3.CommandText = "INSERT INTO tblPay_DTL (Pay_ID, Salarytype_ID, Pay, Repli) VALUES(@sale_id, @prod_id, @qty, 0)";
                    cmd3.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());
                    cmd3.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[counter].Cells["gdv_prod_name"].Value.ToString());
                    cmd3.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[counter].Cells["Prchse_Prod_Amount"].Value.ToString());
                    // The value returned by the insert call is kept in the hidden id cell; when it
                    // is not null, a later UpdateBill updates this row instead of inserting it
                    // again.
                    dgv_Sale_detail.Rows[counter].Cells["SaleDet_id"].Value = fn.ExenID(cmd3);
                    continue;
                }

                SqlCommand cmd2 = new SqlCommand();


                // Matching Pay_ID as well as id limits the update to lines of the slip that is
                // open.
                cmd2.CommandText = "UPDATE tblPay_DTL Set Salarytype_ID=@prod_id, Pay=@qty,Repli=0 " +
                    "Where Pay_ID=@sale_id And id=@SaleDet_id";




                cmd2.Parameters.AddWithValue("@SaleDet_id", dgv_Sale_detail.Rows[counter].Cells["SaleDet_id"].Value.ToString());



                cmd2.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag.ToString());



                cmd2.Parameters.AddWithValue("@prod_id", dgv_Sale_detail.Rows[counter].Cells["gdv_prod_name"].Value.ToString());

                cmd2.Parameters.AddWithValue("@qty", dgv_Sale_detail.Rows[counter].Cells["Prchse_Prod_Amount"].Value.ToString());

                fn.CmdExe(cmd2);

            }
        }

        /// <summary>
        /// When a salary type is chosen, its default Amount fills the amount cell only if that cell
        /// is still empty, so a value the user typed is kept. The total is recalculated every time,
        /// also for a line with no type yet or a type without a default amount.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // If the chosen type has no row in tblSalaryType, Rows[0] throws and the catch blanks
            // the edited row's amount; the same happens when an amount cannot be turned into an
            // Int32, for example text typed as "abc".
            try
            {
                if (dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value != null)
                {
                    DataSet dset1 = fn.FillDSet("SELECT Amount FROM tblSalaryType WHERE (Salarytype_ID = '" + dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");
                    if (System.Convert.IsDBNull(dset1.Tables[0].Rows[0][0]) == false)
                    {
                        if (dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value == null)
                        {
                            dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = dset1.Tables[0].Rows[0][0];
                        }
                    }
                }

                double ttl = 0;
                // Stops at Count - 1 to skip the placeholder; amounts are rounded to whole numbers
                // by Convert.ToInt32 before being added.
                for (int mycount = 0; mycount < dgv_Sale_detail.Rows.Count - 1; mycount++)
                {
                    if (dgv_Sale_detail.Rows[mycount].Cells["Prchse_Prod_Amount"].Value != null)
                    {
                        ttl = ttl + Convert.ToInt32(dgv_Sale_detail.Rows[mycount].Cells["Prchse_Prod_Amount"].Value);
                    }
                }
                // Written once after the loop, so an empty grid shows 0 here, unlike fillrecord,
                // which leaves the label unchanged.
                txt_total.Text = ttl.ToString();

            }
            catch (Exception)
            {
                // Any failure above, in the lookup or in the sum, lands here; the total label
                // keeps the value it had before.
                dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = null;
            }

        }

        private void dgv_Sale_detail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// With the caption &amp;Cancel this resets the form much as &amp;Add New does, but leaves
        /// the grid's own Enabled state as it is; otherwise it opens frm_find_salerecord as a modal
        /// dialog.
        /// </summary>
        private void btn_purchase_find_Click(object sender, EventArgs e)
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
                txt_total.Text = "";
            }
            else
            {
                frm_find_salerecord.Default.ShowDialog();
            }

        }

        private void btn_purchase_cancel_Click(object sender, EventArgs e)
        {
            btn_sale_save.Text = "&Add New";

            txt_sale_billno.Text  = "";
            Refreshform();
            dgv_Sale_detail.Rows.Clear();
            txt_sale_billno.Enabled  = false;
            dgv_Sale_detail.Enabled = false;

        }

        private void dgv_Sale_detail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dgv_Sale_detail.RowHeadersVisible = false;

        }
        private bool tr = true;
        private void Frm_Sale_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void dgv_Sale_detail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
        }

        /// <summary>
        /// Fills cboAccCash from the accounts of MyModule.CompID: for cash, names containing
        /// 'Cash'; for cheque, names containing 'bank' but not 'Charges'. Only optCash is read, so
        /// the list follows the current check state whichever radio raised the event. The cheque
        /// number label and box are shown only for cheque.
        /// </summary>
        private void fillCbo()
        {
            if (this.optCash.Checked == true)
            {
                this.lblCheque.Visible = false;
                this.txtCheque.Visible = false;
                // When CodeSt for the company reads "True" the account code leads the item text,
                // otherwise the name leads. Codes are zero-padded to 2, 3 and 4 digits, so head 1,
                // sub-head 5 and entry 23 show as 01-005-0023.
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True")
                {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
                else
                {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
            }
            else
            {
                this.lblCheque.Visible = true;
                this.txtCheque.Visible = true;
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

        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
         
            fillCbo();
            
        }

        /// <summary>
        /// Switching the choice raises CheckedChanged on both radios, once for the one cleared and
        /// once for the one set, so the list is rebuilt twice with the same result.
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
        /// Column 2 is the image column x; each of its cells, the placeholder included, shows the
        /// close image, which CellClick treats as a delete button.
        /// </summary>
        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            {
                if (e.ColumnIndex == 2)
                {

                    e.Value = global::My.Resources.Resources.close;

                }
            }
        }

        /// <summary>
        /// Full-row selection while the pointer is over column 2 makes a click there select the
        /// whole row, which CellClick needs because it removes SelectedRows rather than the clicked
        /// cell's row.
        /// </summary>
        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                ((DataGridView)sender).SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                ((DataGridView)sender).SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// For a stored slip (caption &amp;Update), deletion is refused when only one data line is
        /// left: one line means 2 rows, and 2 - 1 = 1. Otherwise a line with an id is deleted in
        /// the database first, then the grid row goes and UpdateBill writes the rest.
        /// </summary>
        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {

                DialogResult answer = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if (answer == DialogResult.Yes)
                {
                    if (btn_sale_save.Text == "&Update")
                    {
                        if (((DataGridView)sender).Rows.Count - 1 <= 1)
                        {
                            MessageBox.Show("Atleast one record ....");
                        }
                        else
                        {

                            // Cells[3] is the hidden SaleDet_id column; a line without it was never
                            // stored, so it only leaves the grid. The delete text is written to
                            // TblDelLog before it runs, so every deleted stored line has a log entry.
                            string sql = "DELETE FROM tblPay_DTL WHERE (id =" + dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value + ")";
                            string sqllog = "INSERT INTO TblDelLog (Sql) VALUES (N'" + sql + "')"; 
                            if (dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value != null)
                            {
                                fn.Exec(sqllog);
                                fn.Exec(sql);
                            }
                            // Removing the uncommitted placeholder row throws; the empty catch
                            // lets the loop go on with the remaining selected rows.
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

                            // Rewrites every remaining line so the stored slip matches the grid
                            // after the removal.
                            UpdateBill();
                        }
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



                    // Calling CellEndEdit for row 0 recomputes the total after a removal; it also
                    // reruns the default-amount lookup for the first row, which only fills an
                    // empty amount.
                    dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));
                }
            }
        }

        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {

            // Marking Delete as handled stops the grid's own Delete key handling, so the keyboard
            // cannot remove lines past the confirmation in the icon column.
            if (e.KeyCode == Keys.Delete)
                e.SuppressKeyPress = true;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The slip number is handed over in MyModule.Parm1 before Sale_Invce is shown as a
            // child window of FrmMain.
            MyModule.Parm1 = txt_sale_billno.Text;
            Sale_Invce.Default.MdiParent = FrmMain.Default;
            Sale_Invce.Default.Show();
        }

        bool cboChk = false;
        private System.Windows.Forms.ComboBox cb = new System.Windows.Forms.ComboBox();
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
            double payment;
            double.TryParse(textBox4.Text, out payment);
            textBox5.Text = (Convert.ToDouble(txt_total.Text != "" ? txt_total.Text : "0") - payment).ToString();
        }

        /// <summary>
        /// Balance is the total label minus Received. With a total of "1500" and Received "200" it
        /// shows 1300; text that does not parse as Received counts as 0, and an empty total counts
        /// as 0, so Received "200" with no total gives -200.
        /// </summary>
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            double payment;
            double.TryParse(textBox4.Text, out payment);
            textBox5.Text = (Convert.ToDouble(txt_total.Text != "" ? txt_total.Text : "0") - payment).ToString();
        }

        #endregion


    }
}
