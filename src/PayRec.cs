/*
 * Runs the pay receipt screen. A pay slip is found either by its slip number or as an employee's
 * latest slip. fillrecord then loads the tblPay header, its tblPay_DTL lines and the linked
 * "Pay/<slip>" voucher, and the user can change the paid amount, date and cash or bank account.
 * btn_prchse_save_Click picks its path from the save button's caption: "&Update" rewrites the
 * voucher and the tblPay row, while "&Save" inserts a voucher, a header, its lines and a queued
 * SMS_OUT message. State passes between steps through control properties: txt_sale_billno.Tag
 * holds Pay_ID and groupBox2.Tag holds the VoucherID, so fillrecord must run before any update or
 * line deletion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Value;
using AccountSystem;
namespace AccountSystem
{
    public partial class PayRec : Form
    {
        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling each apostrophe, so it's
        /// becomes it''s; null yields an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Reads a number typed in the user's culture and writes it in invariant form for SQL, so
        /// under a culture with comma decimals "12,5" becomes "12.5". Empty or non-numeric text
        /// makes decimal.Parse throw a FormatException.
        /// </summary>
        private static string SqlNumber(string value)
        {
            return decimal.Parse(value, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Checks only that a slip number and a staff entry are present. The checks stop at the
        /// first failure, which shows a message, moves focus to that control and returns false.
        /// </summary>
        public bool validatesale()
        {
            bool functionReturnValue = true;

            if ((txt_sale_billno.Text == ""))
            {
                MessageBox.Show("Enter the pay slip nunmber");
                txt_sale_billno.Focus();
                functionReturnValue = false;
            }
            else if ((cbo_customer.Text == ""))
            {
                MessageBox.Show("choose the staff");
                cbo_customer.Focus();
                functionReturnValue = false;
            }

            return functionReturnValue;
        }
        /// <summary>
        /// Walks every grid row except the last, because the grid keeps one trailing blank row (see
        /// fillrecord). It fails on the first row that lacks either a pay type or an amount and
        /// shows a single message.
        /// </summary>
        public bool validatesalegridview()
        {
            bool functionReturnValue = true;

            for (int i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
            {
                if (dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value == null)
                {
                    MessageBox.Show("Choose fee type");
                    functionReturnValue = false;
                    break;
                }
                else if (dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value == null)
                {
                    MessageBox.Show("Insert value in amount");
                    functionReturnValue = false;
                    break;
                }
            }

            return functionReturnValue;
        }
        /// <summary>
        /// Last header row fetched by fillrecord, indexed by the column position of its SELECT: 0
        /// Pay_ID, 2 Emp_ID, 3 Fee_Month, 4 Payment, 6 DOP.
        /// </summary>
        public object[] temp1;
        /// <summary>
        /// Loads the slip named in txt_sale_billno into the form. Any exception along the way, such
        /// as no matching row, a non-date Fee_Month or a missing voucher line, is caught, and
        /// Refreshform then clears the slip box, grid, total and paid amount.
        /// </summary>
        public void fillrecord()
        {
            try
            {
                

                temp1 = fn.GetRecords("SELECT Pay_ID, PaySlipNo, Emp_ID, Fee_Month, Payment, Remarks, DOP FROM tblPay WHERE (PaySlipNo = '" + SqlText(txt_sale_billno.Text) + "')" );
                // Pay_ID is kept on the slip box's Tag; the detail query below, UpdateBill and
                // line deletion all read it from there.
                txt_sale_billno.Tag = temp1[0];
                cbo_customer.SelectedValue = temp1[2];
                // DOP falls back to the current time when it is not a DateTime, for example a
                // database NULL. Fee_Month has no fallback, so a non-date value there throws into
                // the catch.
                datetime_sale.Value = temp1[6] is DateTime ? (DateTime)temp1[6] : DateTime.Now;
                dateTimePicker1.Value = (DateTime)temp1[3];
                textBox4.Text = temp1[4].ToString();
                // Marks cash mode, the same value the voucher methods write for cash; cheque mode
                // writes 2.
                datetime_sale.Tag = 1;
                DataSet dset = fn.FillDSet("SELECT Salarytype_ID AS [Pay Type], Pay,ID FROM tblPay_DTL WHERE (Pay_ID =" + txt_sale_billno.Tag + ")");
                dgv_Sale_detail.Rows.Clear();
                // The grid does not allow user-added rows, so one blank row is added by hand and
                // the loop keeps exactly one blank row at the end. With three detail lines the row
                // count goes 1, 2, 3, 4 and row 3 stays empty; with no lines the single blank row
                // remains.
                dgv_Sale_detail.Rows.Add();
                for (int c = 0; c <= dset.Tables[0].Rows.Count - 1; c++)
                {
                    dgv_Sale_detail.Rows[c].Cells["gdv_prod_name"].Value = dset.Tables[0].Rows[c][0];
                    dgv_Sale_detail.Rows[c].Cells["Prchse_Prod_Amount"].Value = dset.Tables[0].Rows[c][1];
                    dgv_Sale_detail.Rows[c].Cells["SaleDet_id"].Value = dset.Tables[0].Rows[c][2];
                    if (!(dgv_Sale_detail.Rows.Count >= dset.Tables[0].Rows.Count + 1))
                    {
                        dgv_Sale_detail.Rows.Add();
                    }
                }
                // Sums the loaded amounts as whole numbers, since Convert.ToInt32 rounds each
                // value: 1200.40 and 300.60 add up to 1200 + 301 = 1501. Writing txt_total fires
                // txt_total_TextChanged, which refreshes the balance.
                double tot = 0;
                for (int c = 0; c < dgv_Sale_detail.Rows.Count - 1; c++)
                {
                    if ((dgv_Sale_detail.Rows[c].Cells["Prchse_Prod_Amount"].Value != null))
                    {
                        tot = tot + Convert.ToInt32(dgv_Sale_detail.Rows[c].Cells["Prchse_Prod_Amount"].Value);
                    }
                }
                txt_total.Text = tot.ToString();
                // Starting from cash makes fillCbo load the cash accounts (through
                // optCash_CheckedChanged when the option changes), so the voucher's account is
                // matched against that list first.
                optCash.Checked = true;
                // Holds the VoucherID of the linked voucher, or 0 when none is found.
                // UptadeVoucher uses it as the key of all three of its UPDATE statements.
                groupBox2.Tag = 0;
                // The voucher is looked up by its number, "Pay/" followed by the slip number,
                // which is the same form CreatVoucher writes.
                if (!fn.RecordChk("SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "')"))
                {
                    // The voucher line whose account is not the company's Salary account (taken
                    // from tblMonthCloseing) is the cash or bank side. Its AccEntryID, column 0,
                    // is tried against the cash list.
                    cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Salary FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))" )[0];
                    // A null SelectedValue means the account is not in the cash list. The form
                    // then switches to cheque, which reloads the combo with bank accounts through
                    // optCheque_CheckedChanged, and the same account is tried again.
                    if ((cboAccCash.SelectedValue == null))
                    {
                        optCheque.Checked = true;
                        cboAccCash.SelectedValue = fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Salary FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))" )[0];
                    }
                    // Column 1 of the same voucher line gives the VoucherID for later updates.
                    groupBox2.Tag = Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "'))) AND (AccEntryID <>(SELECT Salary FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))" )[1];
                }
                textBox4.Focus();
            }
            catch
            {
                Refreshform();
            }
        }
        /// <summary>
        /// Clears the slip number, cheque number, grid, total and paid amount. The paid amount is
        /// reset to "0" because the balance handlers read it. cbo_customer, the dates, the account
        /// choice and both Tags keep their values.
        /// </summary>
        public void Refreshform()
        {
            txt_sale_billno.Text = "";
            txtCheque.Text = "";
            dgv_Sale_detail.Rows.Clear();
            txt_total.Text = "";
            textBox4.Text = "0";
            txt_sale_billno.Focus();
        }
        /// <summary>
        /// Same checks as validatesale, plus a slip-number check that matters only when the button
        /// reads "&amp;Save". The &amp; operator does not short-circuit, so the tblPay lookup runs
        /// in every mode before the caption is compared.
        /// </summary>
        public bool validateSale()
        {
            bool functionReturnValue = true;

            if ((txt_sale_billno.Text == ""))
            {
                MessageBox.Show("Enter the Pay slip nunmber");
                txt_sale_billno.Focus();
                functionReturnValue = false;
            }
            else if ((cbo_customer.Text == ""))
            {
                MessageBox.Show("choose the staff");
                cbo_customer.Focus();
                functionReturnValue = false;
            }
            else if (!fn.RecordChk("SELECT PaySlipNo FROM tblPay WHERE (PaySlipNo = '" + SqlText(txt_sale_billno.Text) + "')" ) & btn_sale_save.Text == "&Save")
            {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                txt_sale_billno.Focus();
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Fills the account combo for the default cash option, the staff combo and the pay-type
        /// grid column before the user can search. Staff entries show the Emp_ID, the name, ' S/o '
        /// for 'Male' or ' D/o ' otherwise, and the father's name, or 'Not Available' when it is
        /// NULL.
        /// </summary>
        private void Frm_Sale_Load(object sender, EventArgs e)
        {
            fillCbo();
            fn.fillCombo(cbo_customer, "SELECT Emp_ID, CONVERT(varchar, Emp_ID) + ' ' + Name + (CASE Gender WHEN 'Male' THEN ' S/o ' ELSE ' D/o ' END) + ISNULL(Father_name, 'Not Available') AS FullName FROM tbl_Employees");
            fn.fillGrdCombo(gdv_prod_name, "SELECT Salarytype_ID, SalaryName FROM tblSalaryType");
            txt_sale_billno.Focus();
        }

        /// <summary>
        /// On Enter, loads the typed slip only when both Fn.RecordChk calls return true; otherwise
        /// the form is reset. The first query returns a row only if the same employee has a tblPay
        /// row with a later Fee_Month than this slip, because HAVING keeps MAX(Fee_Month) only when
        /// it exceeds the slip's own month. The second query returns a row only when this slip's
        /// Payment is above zero.
        /// </summary>
        private void txt_sale_billno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                if (Fn.RecordChk("SELECT MAX(Fee_Month) AS Expr1 FROM tblPay WHERE (Emp_ID =(SELECT Emp_ID FROM tblPay AS tblPay_1 WHERE (PaySlipNo = '" + SqlText(txt_sale_billno.Text) + "')))HAVING (MAX(Fee_Month) > (SELECT Fee_Month FROM tblPay WHERE (PaySlipNo = '" + SqlText(txt_sale_billno.Text) + "')))"))
                {
                    if (Fn.RecordChk("SELECT PaySlipNo, Payment FROM tblPay WHERE (Payment > 0) AND (PaySlipNo = '" + SqlText(txt_sale_billno.Text) + "')"))
                    {
                        fillrecord();
                    }
                    else
                    {
                        Refreshform();
                    }
                }
                else
                {
                    Refreshform();
                }
            }
        }

        /// <summary>
        /// Always returns true, so this step never stops either save branch.
        /// </summary>
        public bool validateproductduplication()

        {
            return true;
        }
        private void lockRec()
        {
        }
        private bool tr = true;
        /// <summary>
        /// Chooses its path from the button caption, which the designer sets to "&amp;Update"; the
        /// "&amp;Save" path runs only when the caption is exactly "&amp;Save". Both paths validate
        /// the header, then the grid, then require at least one non-blank row before writing.
        /// </summary>
        private void btn_prchse_save_Click(object sender, System.EventArgs e)
        {
            if (btn_sale_save.Text == "&Save")
            {
                // In save mode the slip box is locked, and Fn.GetNum is given it together with a
                // count of tblPay rows before any validation runs.
                txt_sale_billno.Enabled = false;
                Fn.GetNum(txt_sale_billno, "SELECT COUNT(id) AS Expr1 FROM tblPay");
                // Only an empty paid amount is rejected here, so "0" passes in save mode, unlike
                // in the update branch.
                if (textBox4.Text == "")
                {
                    MessageBox.Show("Please Amount !!!!");
                }
                else if (tr)
                {

                    if (validateSale())
                    {
                        if (validatesalegridview())
                        {
                            // Count - 1 leaves out the trailing blank row, so at least one real
                            // line is required.
                            if (dgv_Sale_detail.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {
                                    SqlCommand cmd;
                                    // The voucher is written first and the tblPay header second,
                                    // so both carry the same slip number.
                                    CreatVoucher();
                                    // The INSERT batch ends with SELECT @@Identity, and the new
                                    // Pay_ID it returns replaces the slip box's Tag so the detail
                                    // inserts can reference it. Dates go in as yyyy-MM-dd text
                                    // converted on the server. The paid amount goes through
                                    // SqlNumber, which throws on text that is not a number.
                                    txt_sale_billno.Tag = fn.ExenID("INSERT INTO tblPay (Emp_ID, DOP, PaySlipNo, Fee_Month, Repli,Payment)VALUES (" + cbo_customer.SelectedValue + ", Convert(Datetime,'" + datetime_sale.Value.ToString("yyyy-MM-dd") + "'),'" + SqlText(txt_sale_billno.Text) + "',Convert(Datetime,'" + dateTimePicker1.Value.ToString("yyyy-MM-dd") + "'),0," + SqlNumber(textBox4.Text) + ") Select @@Identity").ToString();

                                    // Inserts one tblPay_DTL row for each non-blank grid row using
                                    // parameters. The values are passed as strings, and the server
                                    // converts them to the column types.
                                    for (int i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
                                    {
                                        cmd = new SqlCommand(
                                            "INSERT INTO tblPay_DTL(Pay_ID, Salarytype_ID, Pay, Repli) VALUES (@Fee_ID,@Feetype_ID,@Fee,  @repli)"
                                        );
                                        cmd.Parameters.AddWithValue("@Fee_ID", txt_sale_billno.Tag.ToString());
                                        cmd.Parameters.AddWithValue("@Feetype_ID", dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Fee", dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@repli", 0);

                                        fn.CmdExe(cmd);
                                    }

                                    // Queues an outgoing text message in SMS_OUT for the phone
                                    // number of tblStudentRecord row Std_ID = 1. The message is
                                    // built from the paid amount, the pay month text, the staff
                                    // entry, the total and the balance, with char(13) line breaks.
                                    Fn.Exec("INSERT INTO SMS_OUT(receiver, msg, operator, msgtype, sender, reference, status)VALUES (N'" + Fn.GetRecords("SELECT Tel_Cell FROM tblStudentRecord WHERE (Std_ID = 1)")[0] + "', N'Dear Sir,'+char(13)+'It is inform to you that we have received Rs." + SqlNumber(textBox4.Text) + " fee for the month of " + SqlText(dateTimePicker1.Text) + " on account of " + SqlText(cbo_customer.Text) + ".'+char(13)+'Total Fee Due Rs." + SqlText(txt_total.Text) + "'+char(13)+'Received Rs." + SqlNumber(textBox4.Text) + "'+char(13)+'Balance " + SqlText(textBox5.Text) + "'+char(13)+'Greenfield Academy”', N'vodafone1', N'GSMSMS', N'School', N'nill', N'send')");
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
                // Update mode rejects an empty amount and the exact text "0". With a zero amount,
                // both voucher lines would match both line filters in UptadeVoucher.
                if (textBox4.Text == "0" || textBox4.Text == "")
                {
                    MessageBox.Show("Please Amount !!!!");
                }
                else
                    if (tr)
                    {
                        if (validateSale())
                        {
                            if (validatesalegridview())
                            {
                                if (dgv_Sale_detail.Rows.Count - 1 > 0)
                                {
                                    if (validateproductduplication())
                                    {
                                        // The voucher is rewritten while groupBox2.Tag still holds
                                        // the VoucherID from fillrecord, then the header is
                                        // updated, and only after that does Refreshform clear the
                                        // screen. The grid lines themselves are not rewritten
                                        // here.
                                        UptadeVoucher();
                                        UpdateBill();
                                        Refreshform();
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
        }
        /// <summary>
        /// Rewrites Payment and DOP of the tblPay row whose Pay_ID fillrecord stored on the slip
        /// box's Tag, and resets Repli to 0. Values go as parameters: the amount as the typed text
        /// and the date as yyyy-MM-dd text.
        /// </summary>
        private void UpdateBill()
        {

            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "UPDATE    tblPay SET Payment = @payment, DOP = @dop,Repli = 0 WHERE     (Pay_ID = @sale_id)";
            cmd.Parameters.AddWithValue("@payment", textBox4.Text);
            cmd.Parameters.AddWithValue("@dop", datetime_sale.Value.ToString("yyyy-MM-dd"));
            cmd.Parameters.AddWithValue("@sale_id", txt_sale_billno.Tag);
            fn.CmdExe(cmd);
        }
        /// <summary>
        /// After a cell edit, fills in the amount from the chosen pay type's default Amount in
        /// tblSalaryType. This happens only when the amount cell is still empty and the default is
        /// not NULL. The handler then recomputes the total over all non-blank rows. Any exception,
        /// such as a type with no tblSalaryType row, clears the edited row's amount instead.
        /// dgv_Sale_detail_CellClick also calls this with row 0 only to refresh the total.
        /// </summary>
        private void dgv_Sale_detail_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value != null)
                {
                    DataSet dset = fn.FillDSet("SELECT Amount FROM tblSalaryType WHERE (Salarytype_ID = '" + dgv_Sale_detail.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')");
                    if (!Convert.IsDBNull(dset.Tables[0].Rows[0][0]))
                    {
                        if ((dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value == null))
                        {
                            dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = dset.Tables[0].Rows[0][0];
                        }
                    }
                }
                double tot = 0;
                for (int i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
                {
                    if ((dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value != null))
                    {
                        tot = tot + Convert.ToInt32(dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value);
                    }
                }
                txt_total.Text = tot.ToString();
            }
            catch (Exception)
            {
                dgv_Sale_detail.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = null;
            }
        }
        private void dgv_Sale_detail_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }
        /// <summary>
        /// Resets the form, sets the button caption to "&amp;Add New", and disables both the slip
        /// box and the grid.
        /// </summary>
        private void btn_purchase_cancel_Click(object sender, System.EventArgs e)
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
        private void Frm_Sale_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// True while a grid cell has focus: CellEnter sets it and CellLeave clears it. It gates
        /// the combo changes in EditingControlShowing.
        /// </summary>
        bool cboChk;
        private ComboBox cb = new ComboBox();

        /// <summary>
        /// When a combo cell starts editing, its editing control becomes an editable drop-down that
        /// suggests matches from its own items as the user types. Its text is cleared so typing
        /// starts fresh.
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
        MyModule Fn = new MyModule();
        Value.MyDB fn = new Value.MyDB();
        /// <summary>
        /// Reloads cboAccCash to match the payment option. Cash lists accounts whose name contains
        /// 'Cash'. Cheque lists accounts containing 'bank' but not 'Charges', and also shows the
        /// cheque number controls. When tblMonthCloseing.CodeSt reads "True" the code comes before
        /// the name, otherwise after it. Codes are zero-padded to 2, 3 and 4 digits, so head 1,
        /// sub-head 5 and entry 23 give "01-005-0023".
        /// </summary>
        private void fillCbo()
        {
            if (optCash.Checked == true)
            {
                lblCheque.Visible = false;
                txtCheque.Visible = false;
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
        private void xtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            fillCbo();
        }
        /// <summary>
        /// Checking one radio button unchecks the other in the same group box, so both
        /// CheckedChanged handlers fire and fillCbo runs twice per switch.
        /// </summary>
        private void optCash_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }
        private void optCheque_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }
        private void CreatVoucher()
        {
            string newid;
            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (optCheque.Checked == true)
                {
                    datetime_sale.Tag = 2; newid = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('Pay/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + SqlText(!txtCheque.Text.Equals(null) ? txtCheque.Text : "0") + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "',0,'" + datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + cboAccCash.SelectedValue + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "',0," + SqlNumber(textBox4.Text) + ",0)");
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "'," + SqlNumber(textBox4.Text) + ",0,0)");
                }
                else
                {
                    datetime_sale.Tag = 1;
                    newid = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('Pay/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + cboAccCash.SelectedValue + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "',0," + SqlNumber(textBox4.Text) + ",0)");
                    Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "'," + SqlNumber(textBox4.Text) + ",0,0)");
                }
            }
        }
        /// <summary>
        /// Rewrites the voucher whose VoucherID fillrecord left in groupBox2.Tag, using one batch
        /// of three UPDATEs. They change the header's number and date (plus the cheque number in
        /// cheque mode), the credit line found by AmountDeb = 0, and the debit line found by
        /// AmountCre = 0. When Fn.Exec returns 0 for the batch, a new header and two lines are
        /// inserted in the same way as CreatVoucher.
        /// </summary>
        private void UptadeVoucher()
        {
            string newid;
            if (xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (optCheque.Checked == true)
                {

                    datetime_sale.Tag = 2;
                    if (Fn.Exec(@"UPDATE TblVoucherHDR SET VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "', CheqNo = N'" + SqlText(txtCheque.Text) + "', EntryDate = Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); " + "UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Pay Slip No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb =0, AmountCre =" + SqlNumber(textBox4.Text) + " , Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb =0); " + "UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Pay Slip No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb =  " + SqlNumber(textBox4.Text) + ", AmountCre =0, Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre = 0)") == 0)
                    {
                        newid = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('Pay/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + SqlText(!txtCheque.Text.Equals(null) ? txtCheque.Text : "0") + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "',0,'" + datetime_sale.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                        Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + cboAccCash.SelectedValue + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "',0," + SqlNumber(textBox4.Text) + ",0)");
                        Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "'," + SqlNumber(textBox4.Text) + ",0,0)");
                    }
                }
                else
                {
                    datetime_sale.Tag = 1;
                    if (Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'Pay/" + SqlText(txt_sale_billno.Text) + "', EntryDate =Convert(varchar,'" + datetime_sale.Text + "',102), Modified = N'" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + "); " + "UPDATE TblVoucherDTL SET AccEntryID = " + cboAccCash.SelectedValue + ", Description = N'Pay Slip No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb = 0, AmountCre = " + SqlNumber(textBox4.Text) + ", Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountDeb = 0); " + "UPDATE TblVoucherDTL SET AccEntryID = " + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Pay Slip No:" + SqlText(txt_sale_billno.Text) + "', AmountDeb = " + SqlNumber(textBox4.Text) + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + groupBox2.Tag + " and AmountCre = 0)") == 0)
                    {
                        newid = Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('Pay/" + SqlText(txt_sale_billno.Text) + "','" + datetime_sale.Text + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "',0," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                        Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + cboAccCash.SelectedValue + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "',0," + SqlNumber(textBox4.Text) + ",0)");
                        Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + newid + ",'" + Fn.GetRecords("SELECT Salary FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Pay Slip No:" + SqlText(txt_sale_billno.Text) + "'," + SqlNumber(textBox4.Text) + ",0,0)");
                    }
                }
            }
        }

        /// <summary>
        /// Shows the close image in every cell of column index 2; clicking a cell in that column
        /// deletes its row.
        /// </summary>
        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                e.Value = My.Resources.Resources.close;
            }
        }

        /// <summary>
        /// Hovering over column 2 switches to full-row selection, so the click that follows selects
        /// the whole row, which the delete handler then removes through SelectedRows. Elsewhere,
        /// cells are selected one at a time.
        /// </summary>
        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        /// <summary>
        /// After a Yes answer in Update mode, deletes the clicked line's tblPay_DTL row by the id
        /// in column index 3. This happens only while more than one non-blank row exists (Count - 1
        /// &gt; 1). The DELETE text is logged into TblDelLog before it runs. The selected grid rows
        /// are then removed, and UpdateBill and UptadeVoucher re-save the current paid amount. In
        /// any other mode the rows are only removed from the grid. Either way, the total is then
        /// recomputed through dgv_Sale_detail_CellEndEdit.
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
                        if (dgv_Sale_detail.Rows.Count - 1 > 1)
                        {
                            string sql = "DELETE FROM tblPay_DTL WHERE (id =" + dgv_Sale_detail.Rows[e.RowIndex].Cells[3].Value + ")";
                            string sqllog = "INSERT INTO TblDelLog (Sql) VALUES (N'" + sql + "')";
                            fn.Exec(sqllog);
                            fn.Exec(sql);
                            foreach (DataGridViewRow row in dgv_Sale_detail.SelectedRows)
                            {
                                try
                                {
                                    // Any error while removing a row is ignored, and the loop
                                    // moves on to the next selected row.
                                    dgv_Sale_detail.Rows.Remove(row);
                                }
                                catch
                                {
                                }
                            }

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
                            try
                            {
                                dgv_Sale_detail.Rows.Remove(row);
                            }
                            catch
                            {
                            }
                        }
                    }
                    dgv_Sale_detail_CellEndEdit(dgv_Sale_detail, new DataGridViewCellEventArgs(e.ColumnIndex, 0));
                }
            }
        }

        /// <summary>
        /// Swallows the Delete key, so grid rows can be removed only by clicking column 2.
        /// </summary>
        private void dgv_Sale_detail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Passes the slip number to the invoice form through MyModule.Parm1, then opens the shared
        /// Sale_Invce.Default instance inside FrmMain.Default.
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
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

        private void txt_total_TextChanged(object sender, EventArgs e)
        {
            textBox5.Text = (Convert.ToDouble
                ((txt_total.Text == "") ? "0" : txt_total.Text)
                - Convert.ToDouble((textBox4.Text == "") ? "0" : textBox4.Text)).ToString();
        }
        private void textBox4_TextChanged(object sender, EventArgs e)
        {
            textBox5.Text = (Convert.ToDouble
                ((txt_total.Text == "") ? "0" : txt_total.Text)
                - Convert.ToDouble((textBox4.Text == "") ? "0" : textBox4.Text)).ToString();
        }

        /// <summary>
        /// Accepts only digits and control keys such as Backspace, so a decimal point cannot be
        /// typed here.
        /// </summary>
        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// On Enter, puts the employee's highest slip number into the slip box and loads that slip.
        /// Slip numbers are compared as integers, so 10 ranks above 9. When the query gives an
        /// empty value the form is reset first, and fillrecord still runs afterwards with whatever
        /// slip text is present.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                txt_sale_billno.Text = fn.GetRecords("SELECT MAX(convert(int,tblPay.PaySlipNo)) AS Expr1 FROM tblPay INNER JOIN tbl_Employees ON tblPay.Emp_ID = tbl_Employees.Emp_ID WHERE (tbl_Employees.Emp_ID = '" + SqlText(textBox1.Text) + "')" )[0].ToString();
                if (txt_sale_billno.Text == "")
                {
                    Refreshform();
                }
                fillrecord();
            }
        }
    }
}
