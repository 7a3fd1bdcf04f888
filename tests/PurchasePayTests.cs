/*
 * Drives the purchase, pay slip and edit pay slip screens through their controls and private event
 * handlers, then checks what reached the database and the printed report. The constructor seeds a
 * company, accounts, a vendor with an opening credit, products, a store, a packing and salary
 * types once per run. It keeps their new ids in static fields that every test reads, and it resets
 * the inventory settings before each test. Helpers open a screen from the main menu, fill grid
 * lines the way typing does, and flatten query results into "|"-joined fields and ";"-joined rows.
 * One string equality can then check a whole table. Employees and pay slips are made per test, so
 * tests never share them.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AccountSystem.Tests
{
    /// <summary>Purchase bills (find, purchase order) and paying and editing pay slips.</summary>
    public class PurchasePayTests
    {
        /// <summary>
        /// Set after the first seeding, so later instances (one per test) reuse the static ids
        /// instead of inserting the accounts again.
        /// </summary>
        static bool ready;
        /// <summary>
        /// Identity values of the seeded rows; expected strings are built from them, so they differ
        /// between runs while the assertions still hold.
        /// </summary>
        static int cash, bank, purchases, salary, vendorAcc, vendor, rice, oil, store, carton, basic, allowance, bonus;

        public PurchasePayTests()
        {
            if (!ready)
            {
                // The company, month-closing and inventory-settings rows are inserted only when
                // absent, so a database reused across runs keeps one of each; the named rows below
                // are inserted on every run.
                UI.Db.Exec("INSERT INTO TblCompany (CompID, CompName) SELECT 1, 'Test Company' WHERE NOT EXISTS (SELECT 1 FROM TblCompany WHERE CompID = 1)");
                UI.Db.Exec("INSERT INTO tblMonthCloseing (CompID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM tblMonthCloseing WHERE CompID = 1)");
                UI.Db.Exec("INSERT INTO tbl_Inv_Set (ComID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM tbl_Inv_Set WHERE ComID = 1)");
                // Each insert ends with SELECT @@IDENTITY so Id gets the new key; the accounts
                // below hang under this head and sub-head.
                int head = Id("INSERT INTO TblAccHead (AccHeadCode, AccHeadName, CompanyID) VALUES (71, 'PP7 Head', 1) SELECT @@IDENTITY");
                int sub = Id("INSERT INTO TblAccSubHead (AccHeadID, AccSubCode, AccSubName) VALUES (" + head + ", 1, 'PP7 Sub') SELECT @@IDENTITY");
                Func<int, string, int> acc = (code, name) => Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", " + code + ", '" + name + "') SELECT @@IDENTITY");
                cash = acc(1, "PP7 Cash"); bank = acc(2, "PP7 Bank"); purchases = acc(3, "PP7 Purchases"); salary = acc(4, "PP7 Salary"); vendorAcc = acc(5, "PP7 Vendor");
                vendor = Id("INSERT INTO tbl_Account (ContactName, Contact_Code, CompanyID) VALUES ('PP7 Vendor', " + vendorAcc + ", 1) SELECT @@IDENTITY");
                int opening = Id("INSERT INTO TblVoucherHDR (VoucherNo, CompanyID) VALUES ('PP7/OPEN', 1) SELECT @@IDENTITY");
                // Credits the vendor's account 500 with no debit, so the vendor starts with a
                // balance that the purchase screen must read back.
                UI.Db.Exec("INSERT INTO TblVoucherDTL (VoucherID, AccEntryID, AmountDeb, AmountCre) VALUES (" + opening + ", " + vendorAcc + ", 0, 500)");
                rice = Id("INSERT INTO tbl_Product (Prod_name, P_Price, CompID) VALUES ('PP7 Rice', 40, 1) SELECT @@IDENTITY");
                oil = Id("INSERT INTO tbl_Product (Prod_name, P_Price, CompID) VALUES ('PP7 Oil', 150, 1) SELECT @@IDENTITY");
                store = Id("INSERT INTO tbl_Store (Str_name) VALUES ('PP7 Store') SELECT @@IDENTITY");
                carton = Id("INSERT INTO tbl_Paking (Pakg_name) VALUES ('PP7 Carton') SELECT @@IDENTITY");
                basic = Id("INSERT INTO tblSalaryType (SalaryName, Amount) VALUES ('PP7 Basic', 20000) SELECT @@IDENTITY");
                allowance = Id("INSERT INTO tblSalaryType (SalaryName, Amount) VALUES ('PP7 Allowance', 3000) SELECT @@IDENTITY");
                bonus = Id("INSERT INTO tblSalaryType (SalaryName, Amount) VALUES ('PP7 Bonus', 1200) SELECT @@IDENTITY");
                ready = true;
            }
            // Runs for every test: points the Purchases and Salary postings at this run's
            // accounts, which Voucher and PayVoucher expect on the debit side.
            UI.Db.Exec("UPDATE tblMonthCloseing SET Purchases = " + purchases + ", Salary = " + salary + ", CodeSt = 0 WHERE CompID = 1");
            // Zero shows the store, packing and expiry columns; one test sets these to one, and
            // this reset keeps that from reaching the next test.
            UI.Db.Exec("UPDATE tbl_Inv_Set SET Store = 0, P_Pack = 0, Exp_Date = 0 WHERE ComID = 1");
        }

        [Fact]
        public void PurchaseOnCashWithPrintSearchDeleteAndUpdate()
        {
            Form p = Open<frm_Purchase>("Inventory", "Purchase");
            UI.Do(() =>
            {
                Combo(p, "cbo_vendor").SelectedValue = vendor;
                Combo(p, "cboAccCash").SelectedValue = cash;
                // Rice 10 at 40 and oil 2 at 150 give 400 + 300 = 700, the total asserted below.
                Buy(p, 0, rice, "10", store, carton);
                Buy(p, 1, oil, "2", store, carton);
                // The expiry date is picked in the cell's date picker, as a user does.
                DataGridView g = Grid(p);
                // Making the expiry cell current opens its editor as a date picker; moving on to
                // the amount cell afterwards ends the edit, so the picked date lands in the cell
                // before saving.
                g.CurrentCell = g.Rows[0].Cells["dgv_expdate"];
                DateTimePicker picker = (DateTimePicker)g.EditingControl;
                picker.Checked = true;
                picker.Value = new DateTime(2027, 6, 30);
                g.CurrentCell = g.Rows[0].Cells["Prchse_Prod_Amount"];
            });
            Assert.Equal("700", Text(p, "txt_total"));
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            // The bill number is read from the form after saving, and the purchase is looked up by
            // it within company 1, since numbers are kept per company.
            string no = Text(p, "txt_prchse_billno"), id = Row("SELECT Purch_id FROM tbl_Purchase WHERE Purch_bill_no = '" + no + "' AND CompID = 1");
            // Purch_On 1 marks a cash purchase; the voucher test below shows 2 for cheque and 3
            // for the vendor tab.
            Assert.Equal(vendor + "|1", Row("SELECT Contact_id, Purch_On FROM tbl_Purchase WHERE Purch_id = " + id));
            Assert.Equal(DateTime.Today, Convert.ToDateTime(UI.Db.GetRecords("SELECT Purch_date FROM tbl_Purchase WHERE Purch_id = " + id)[0]));
            // Lines gives one "product|qty|rate|store|packing|expiry" group per detail row; the
            // oil group ends in an empty field because no expiry was picked and a null converts to
            // an empty string.
            Assert.Equal(rice + "|10.00|40.00|" + store + "|" + carton + "|2027-06-30;" + oil + "|2.00|150.00|" + store + "|" + carton + "|", Lines(id));
            // Ordering by AmountDeb puts the credit line (debit 0) first, so cash is credited 700
            // and then Purchases debited 700.
            Assert.Equal(Voucher(cash, 700), Rows(VoucherSql(no)));
            // After a save the main button turns into Add New and Print appears.
            Assert.Equal("&Add New|True", UI.Do(() => Button(p, "btn_prchse_save").Text + "|" + Button(p, "btnPrint").Visible));

            // Printing stores the bill number in MyModule.Parm1; the rendered text must carry that
            // number and a product name before the report window is closed.
            UI.Do(() => Button(p, "btnPrint").PerformClick());
            Assert.Equal(no, MyModule.Parm1);
            Assert.Contains("BillNo\t" + no, Report());
            Assert.Contains("PP7 Rice", Report());
            UI.Do(() => PO_Invioce.Default.Close());

            // Add New clears the form so that Find can load the saved bill into it.
            UI.Do(() => Button(p, "btn_prchse_save").PerformClick()); // &Add New
            Find(p, no);
            // Loaded for editing, the buttons switch to Update and Cancel, and the total, vendor
            // and cash account come back as saved.
            Assert.Equal("&Update|&Cancel|700|" + vendor + "|" + cash, UI.Do(() => Button(p, "btn_prchse_save").Text + "|" + Button(p, "btn_purchase_find").Text + "|" + Text(p, "txt_total") + "|" + Combo(p, "cbo_vendor").SelectedValue + "|" + Combo(p, "cboAccCash").SelectedValue));
            Assert.Equal(new DateTime(2027, 6, 30), UI.Do(() => Grid(p).Rows[0].Cells["dgv_expdate"].Value));
            // The rice line's key is read before its deletion, so it can be matched against the
            // logged delete statement.
            string riceLine = Row("SELECT PurchDet_id FROM tbl_Purchase_Detail WHERE Purch_id = " + id + " AND Prod_id = " + rice);
            // Icon column 8 of row 0 is the rice line; answering Yes removes it from the database
            // at once and logs the exact DELETE text in TblDelLog.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(p, 0, 8, "dataGridView1_CellClick"));
            Assert.Equal("1", Row("SELECT COUNT(*) FROM TblDelLog WHERE Sql = 'DELETE FROM tbl_Purchase_Detail WHERE (PurchDet_id =" + riceLine + ")'"));
            Assert.Equal(oil + "|2.00|150.00|" + store + "|" + carton + "|", Lines(id));
            // With rice gone, oil sits in row 0; changing its quantity to 3 gives 3 × 150 = 450.
            UI.Do(() => Buy(p, 0, oil, "3", store, carton));
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            Assert.Equal(oil + "|3.00|150.00|" + store + "|" + carton + "|", Lines(id));
            // The update rewrites the voucher to 450 instead of adding a second header, as the
            // count of 1 PO/ header shows.
            Assert.Equal(Voucher(cash, 450), Rows(VoucherSql(no)));
            Assert.Equal("1", Row("SELECT COUNT(*) FROM TblVoucherHDR WHERE VoucherNo = 'PO/" + no + "'"));
        }

        [Fact]
        public void PurchaseVoucherCreditsCashBankOrVendorAndShowsVendorBalanceAsRead()
        {
            // One pass per payment kind: 1 cash, 2 cheque drawn on the bank account, 3 on credit
            // from the vendor tab.
            foreach (int on in new[] { 1, 2, 3 })
            {
                Form p = Open<frm_Purchase>("Inventory", "Purchase");
                // Read fresh on each pass, because earlier runs and passes add to the vendor's
                // account.
                decimal opening = Convert.ToDecimal(Row("SELECT SUM(AmountDeb - AmountCre) FROM TblVoucherDTL WHERE AccEntryID = " + vendorAcc));
                UI.Do(() =>
                {
                    Combo(p, "cbo_vendor").SelectedValue = vendor;
                    // A cheque needs both the option and a number; the number is checked in the
                    // voucher header below.
                    if (on == 2) { Control<RadioButton>(p, "optCheque").Checked = true; Control<TextBox>(p, "txtCheque").Text = "CHQ-71"; }
                    // Tab 1 is the vendor tab; no cash account is chosen there, and the vendor's
                    // account is credited instead.
                    if (on == 3) Control<TabControl>(p, "xtraTabControl1").SelectedIndex = 1;
                    else Combo(p, "cboAccCash").SelectedValue = on == 1 ? cash : bank;
                    Buy(p, 0, oil, "1", store, carton);
                });
                if (on == 3)
                {
                    // If only the seeded credit were on the account, opening would be -500 and the
                    // balance shown 500 + 150 = 650: the sign flipped and the new purchase added.
                    Assert.Equal(opening, Convert.ToDecimal(Text(p, "txtOpening")));
                    Assert.Equal(-opening + 150, Convert.ToDecimal(Text(p, "txtBalance")));
                }
                Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
                string no = Text(p, "txt_prchse_billno");
                Assert.Equal(on.ToString(), Row("SELECT Purch_On FROM tbl_Purchase WHERE Purch_bill_no = '" + no + "' AND CompID = 1"));
                // A cash or vendor purchase carries no cheque number; Row turns both a null and an
                // empty value into "".
                Assert.Equal(on == 2 ? "CHQ-71" : "", Row("SELECT CheqNo FROM TblVoucherHDR WHERE VoucherNo = 'PO/" + no + "'"));
                Assert.Equal(Voucher(on == 1 ? cash : on == 2 ? bank : vendorAcc, 150), Rows(VoucherSql(no)));
            }
        }

        [Fact]
        public void ColumnsHiddenByInventorySettingsAndLinesWithoutExpirySave()
        {
            // Setting all three flags to one hides the store, packing and expiry columns.
            UI.Db.Exec("UPDATE tbl_Inv_Set SET Store = 1, P_Pack = 1, Exp_Date = 1 WHERE ComID = 1");
            Form p = Open<frm_Purchase>("Inventory", "Purchase");
            Assert.Equal("False|False|False", UI.Do(() => string.Join("|", new[] { "Prchse_prod_store", "Prchse_prod_paking", "dgv_expdate" }.Select(c => Grid(p).Columns[c].Visible))));
            UI.Do(() => { Combo(p, "cbo_vendor").SelectedValue = vendor; Combo(p, "cboAccCash").SelectedValue = cash; Buy(p, 0, rice, "1", null, null); });
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            string no = Text(p, "txt_prchse_billno");
            // The saved line has empty store, packing and expiry fields, since none were given.
            Assert.Equal(rice + "|1.00|40.00|||", Lines(Row("SELECT Purch_id FROM tbl_Purchase WHERE Purch_bill_no = '" + no + "' AND CompID = 1")));

            UI.Db.Exec("UPDATE tbl_Inv_Set SET Store = 0, P_Pack = 0, Exp_Date = 0 WHERE ComID = 1");
            p = Open<frm_Purchase>("Inventory", "Purchase");
            UI.Do(() => { Combo(p, "cbo_vendor").SelectedValue = vendor; Combo(p, "cboAccCash").SelectedValue = cash; Buy(p, 0, rice, "1", null, null); });
            // With the columns shown, Save refuses the line until a store is chosen, and then
            // until a packing is chosen.
            Assert.Equal("Choose Store Name", UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            UI.Do(() => Grid(p).Rows[0].Cells["Prchse_prod_store"].Value = store);
            Assert.Equal("Choose Paking", UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            UI.Do(() => Grid(p).Rows[0].Cells["Prchse_prod_paking"].Value = carton);
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            no = Text(p, "txt_prchse_billno");
            string id = Row("SELECT Purch_id FROM tbl_Purchase WHERE Purch_bill_no = '" + no + "' AND CompID = 1");
            Assert.Equal(rice + "|1.00|40.00|" + store + "|" + carton + "|", Lines(id));
            // Loaded again, the stored line keeps no date and a line added on update saves without one too.
            UI.Do(() => Button(p, "btn_prchse_save").PerformClick()); // &Add New
            Find(p, no);
            UI.Do(() => Buy(p, 1, oil, "1", store, carton));
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            // Neither the reloaded line nor the oil line added during the update carries an
            // expiry.
            Assert.Equal(rice + "|1.00|40.00|" + store + "|" + carton + "|;" + oil + "|1.00|150.00|" + store + "|" + carton + "|", Lines(id));
        }

        [Fact]
        public void PaySlipFoundByNumberPaidInCashThenByChequeOnTheEmployeesLatestSlip()
        {
            int emp = Employee("PP7 Ali");
            // Basic 20000 plus allowance 3000 gives the total of 23000 that the screen must show.
            string no = Slip(emp, "2026-11-01", basic, 20000, allowance, 3000);
            Form f = Open<PayRec>("Payroll", "Pay Slip");
            // Pressing Enter in the bill number box loads the slip with its employee, total and
            // lines.
            Enter(f, "txt_sale_billno", no);
            Assert.Equal(emp + "|23000|" + basic + "=20000;" + allowance + "=3000", UI.Do(() => Combo(f, "cbo_customer").SelectedValue + "|" + Text(f, "txt_total") + "|" + PayLines(f)));
            // textBox4 holds the amount paid now; 15000 is less than the 23000 total.
            UI.Do(() => { Combo(f, "cboAccCash").SelectedValue = cash; Control<TextBox>(f, "textBox4").Text = "15000"; });
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // Paid gives "payment|date of payment", and the date is today.
            Assert.Equal("15000|" + DateTime.Today.ToString("yyyy-MM-dd"), Paid(no));
            Assert.Equal(PayVoucher(cash, 15000), Rows(PayVoucherSql(no)));

            // Entering the employee's id in textBox1 finds that employee's latest slip, showing
            // the cash option and the account it was paid from.
            Enter(f, "textBox1", emp.ToString());
            Assert.Equal(no + "|True|" + cash, UI.Do(() => Text(f, "txt_sale_billno") + "|" + Control<RadioButton>(f, "optCash").Checked + "|" + Combo(f, "cboAccCash").SelectedValue));
            UI.Do(() =>
            {
                Control<RadioButton>(f, "optCheque").Checked = true;
                Combo(f, "cboAccCash").SelectedValue = bank;
                Control<TextBox>(f, "txtCheque").Text = "CHQ-72";
                // 23000 pays the slip in full; the stored payment becomes 23000, replacing 15000
                // rather than adding to it.
                Control<TextBox>(f, "textBox4").Text = "23000";
            });
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            Assert.Equal("23000|" + DateTime.Today.ToString("yyyy-MM-dd"), Paid(no));
            // There is still one header for the slip, now with the cheque number, and its lines
            // are rewritten to credit the bank 23000.
            Assert.Equal("1|CHQ-72", Row("SELECT COUNT(*), MAX(CheqNo) FROM TblVoucherHDR WHERE VoucherNo = 'Pay/" + no + "'"));
            Assert.Equal(PayVoucher(bank, 23000), Rows(PayVoucherSql(no)));
        }

        [Fact]
        public void PaySlipRefusesPaidOrSupersededSlipAndAsksForAnAmount()
        {
            int emp = Employee("PP7 Sara");
            // The first slip is superseded by a later one for the same employee; the third, for
            // another employee, is marked fully paid just below.
            string october = Slip(emp, "2026-10-01", basic, 20000), november = Slip(emp, "2026-11-01", basic, 20000), paid = Slip(Employee("PP7 Omar"), "2026-11-01", basic, 20000);
            UI.Db.Exec("UPDATE tblPay SET Payment = 20000 WHERE PaySlipNo = '" + paid + "'");
            Form f = Open<PayRec>("Payroll", "Pay Slip");
            foreach (string refused in new[] { october, paid })
            {
                Enter(f, "txt_sale_billno", refused);
                // A refused slip leaves the number box and the lines empty.
                Assert.Equal("|", UI.Do(() => Text(f, "txt_sale_billno") + "|" + PayLines(f)));
            }
            Enter(f, "txt_sale_billno", november);
            Assert.Equal(november + "|" + basic + "=20000", UI.Do(() => Text(f, "txt_sale_billno") + "|" + PayLines(f)));
            // Saving with no amount typed is refused with this message, and the slip stays unpaid:
            // payment 0, no date and no voucher.
            Assert.Equal("Please Amount !!!!", UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            Assert.Equal("0|", Paid(november));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM TblVoucherHDR WHERE VoucherNo = 'Pay/" + november + "'"));
        }

        [Fact]
        public void EditPaySlipAddsChangesAndDeletesLinesAndRemarks()
        {
            int emp = Employee("PP7 Zain");
            string no = Slip(emp, "2026-11-01", basic, 20000, allowance, 3000);
            string id = Row("SELECT Pay_ID FROM tblPay WHERE PaySlipNo = '" + no + "'"), basicLine = Row("SELECT ID FROM tblPay_DTL WHERE Pay_ID = " + id + " AND Salarytype_ID = " + basic);
            Form f = Open<PayRecEdt>("Payroll", "Edit Pay Slip", no);
            Assert.Equal(no + "|" + emp + "|23000|" + basic + "=20000;" + allowance + "=3000", UI.Do(() => Text(f, "txt_sale_billno") + "|" + Combo(f, "cbo_customer").SelectedValue + "|" + Text(f, "txt_total") + "|" + PayLines(f)));
            // Row 2 is the empty last row, so a new line is added; choosing the bonus type fills
            // in that type's amount of 1200.
            UI.Do(() => PayLine(f, 2, "gdv_prod_name", bonus)); // the amount comes from the salary type
            // Deletes the stored basic line in row 0 through icon column 2, which logs the DELETE.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(f, 0, 2, "dgv_Sale_detail_CellClick"));
            Assert.Equal("1", Row("SELECT COUNT(*) FROM TblDelLog WHERE Sql = 'DELETE FROM tblPay_DTL WHERE (id =" + basicLine + ")'"));
            // The bonus line is already in tblPay_DTL before any Save, next to the allowance line.
            Assert.Equal(allowance + "|3000;" + bonus + "|1200", Rows("SELECT Salarytype_ID, Pay FROM tblPay_DTL WHERE Pay_ID = " + id + " ORDER BY ID"));
            UI.Do(() =>
            {
                // After the delete the allowance line is in row 0; 3500 plus the bonus of 1200
                // gives the 4700 total.
                PayLine(f, 0, "Prchse_Prod_Amount", 3500);
                Control<TextBox>(f, "textBox2").Text = "PP7 edited";
            });
            Assert.Equal("4700", Text(f, "txt_total"));
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // Save writes the remarks and the changed allowance amount.
            Assert.Equal("PP7 edited", Row("SELECT Remarks FROM tblPay WHERE Pay_ID = " + id));
            Assert.Equal(allowance + "|3500;" + bonus + "|1200", Rows("SELECT Salarytype_ID, Pay FROM tblPay_DTL WHERE Pay_ID = " + id + " ORDER BY ID"));
        }

        // ---- helpers ----

        static int Id(string sql) { return Convert.ToInt32(UI.Db.ExenID(sql)); }

        /// <summary>
        /// Joins one record's fields with "|"; Convert.ToString turns a database null into "".
        /// </summary>
        static string Row(string sql) { return string.Join("|", UI.Db.GetRecords(sql).Select(Convert.ToString)); }

        /// <summary>
        /// Joins every row of the first table with ";" and its fields with "|"; dates are cut to
        /// yyyy-MM-dd so they compare without a time of day.
        /// </summary>
        static string Rows(string sql)
        {
            return string.Join(";", UI.Db.FillDSet(sql).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v)))));
        }

        static string Lines(string purchId)
        {
            // Ordered by the detail key, so lines compare in key order.
            return Rows("SELECT Prod_id, Prod_qty, Prod_rate, Str_id, Pakg_id, PurchDet_exp_date FROM tbl_Purchase_Detail WHERE Purch_id = " + purchId + " ORDER BY PurchDet_id");
        }

        static string VoucherSql(string no)
        {
            // The voucher is found through the bill number with a PO/ prefix; ordering by debit
            // places the credit line (debit 0) ahead of the debit line.
            return "SELECT AccEntryID, AmountDeb, AmountCre FROM TblVoucherDTL WHERE VoucherID = (SELECT VoucherID FROM TblVoucherHDR WHERE VoucherNo = 'PO/" + no + "') ORDER BY AmountDeb";
        }

        /// <summary>The purchase voucher's lines: the credited account, then Purchases debited.</summary>
        static string Voucher(int credit, int amount)
        {
            // Amounts are written with two decimals to match how the amount columns convert to
            // text; for example, 700 becomes "700.00".
            return credit + "|0.00|" + amount + ".00;" + purchases + "|" + amount + ".00|0.00";
        }

        static string PayVoucherSql(string no) { return VoucherSql(no).Replace("'PO/", "'Pay/"); }

        /// <summary>The pay voucher's lines: cash or bank credited, then Salary debited.</summary>
        static string PayVoucher(int credit, int amount)
        {
            return credit + "|0.00|" + amount + ".00;" + salary + "|" + amount + ".00|0.00";
        }

        static string Paid(string no)
        {
            // "0|" means a zero payment and no date of payment.
            return Rows("SELECT Payment, DOP FROM tblPay WHERE PaySlipNo = '" + no + "'");
        }

        static int Employee(string name)
        {
            // Each call adds a new employee, so tests never share one.
            return Id("INSERT INTO tbl_Employees (Name, Father_name, Gender) VALUES ('" + name + "', 'PP7 Father', 'Male') SELECT @@IDENTITY");
        }

        /// <summary>A pay slip for the month with (salary type, amount) lines; gives back its number.</summary>
        static string Slip(int emp, string month, params int[] lines)
        {
            // The next number is one above the highest numeric slip number, or 7001 on an empty
            // table.
            string no = Row("SELECT ISNULL(MAX(CONVERT(int, PaySlipNo)), 7000) + 1 FROM tblPay");
            int pay = Id("INSERT INTO tblPay (PaySlipNo, Emp_ID, Fee_Month) VALUES ('" + no + "', " + emp + ", '" + month + "') SELECT @@IDENTITY");
            // lines holds salary type and amount pairs, read two at a time; with none, the slip
            // has no lines.
            for (int i = 0; i < lines.Length; i += 2)
                UI.Db.Exec("INSERT INTO tblPay_DTL (Pay_ID, Salarytype_ID, Pay) VALUES (" + pay + ", " + lines[i] + ", " + lines[i + 1] + ")");
            return no;
        }

        static string Report()
        {
            // Renders the open report in the "Text" format and decodes it as UTF-8 so a test can
            // search its contents.
            return UI.Do(() => Encoding.UTF8.GetString(MyModule.rpt.LocalReport.Render("Text")));
        }

        /// <summary>Opens the screen anew from the main menu (closing an earlier one without saving).</summary>
        static T Open<T>(string menu, string item, string answer = null) where T : Form
        {
            // Any open instance of the screen is closed first, answering No, so each test starts
            // from a fresh screen.
            foreach (T old in UI.Do(() => UI.Main.MdiChildren.OfType<T>().ToArray()))
                UI.Dialog(() => old.Close(), "No");
            UI.Menu(menu, item, answer);
            // Single throws unless exactly one screen of the type is open after the menu click.
            return UI.Do(() => UI.Main.MdiChildren.OfType<T>().Single());
        }

        /// <summary>
        /// Searches nested controls too; index 0 throws when no control has the name.
        /// </summary>
        static TC Control<TC>(Form f, string name) where TC : Control { return (TC)f.Controls.Find(name, true)[0]; }
        static ComboBox Combo(Form f, string name) { return Control<ComboBox>(f, name); }
        static Button Button(Form f, string name) { return Control<Button>(f, name); }
        static string Text(Form f, string name) { return UI.Do(() => Control<Control>(f, name).Text); }
        static DataGridView Grid(Form f) { return Control<DataGridView>(f, f is frm_Purchase ? "dataGridView1" : "dgv_Sale_detail"); }

        static object Call(object o, string method, params object[] args)
        {
            // Finds a public or private instance method by name so private event handlers can be
            // called directly; an unknown name gives null, and the Invoke call then throws.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>Types a number into a box and presses Enter.</summary>
        static void Enter(Form f, string box, string text)
        {
            UI.Do(() =>
            {
                Control<TextBox>(f, box).Text = text;
                // The handler is found by the box name plus "_KeyPress", with '\r' standing for
                // the Enter key.
                Call(f, box + "_KeyPress", f, new KeyPressEventArgs('\r'));
            });
        }

        /// <summary>A purchase line as typed: product (rate from its price), quantity, store and packing; then the cell is left.</summary>
        static void Buy(Form p, int row, int product, string qty, int? inStore, int? packing)
        {
            DataGridView g = Grid(p);
            // Writing into the empty last row first adds a row, as PayLine does.
            if (row == g.Rows.Count - 1) g.Rows.Add();
            DataGridViewRow r = g.Rows[row];
            if (g.IsCurrentCellInEditMode) g.CurrentCell = r.Cells["Prchse_Prod_Amount"]; // read-only: no open edit to commit over the values below
            r.Cells["gdv_prod_name"].Value = product;
            // Ending the edit of column 0 fills the rate from the product's price, so the rate is
            // in place when the line is validated below.
            Call(p, "dataGridView1_CellEndEdit", g, new DataGridViewCellEventArgs(0, row));
            r.Cells["Prchse_prod_qty"].Value = qty;
            if (inStore != null) r.Cells["Prchse_prod_store"].Value = inStore;
            if (packing != null) r.Cells["Prchse_prod_paking"].Value = packing;
            // Validating column 2 works out the line; a quantity that is not a number raises the
            // numeric-values message, as the last test shows.
            Call(p, "dataGridView1_CellValidated", g, new DataGridViewCellEventArgs(2, row));
        }

        /// <summary>Types a value into a pay line (a new line when row is the empty last one) and ends the edit.</summary>
        static void PayLine(Form f, int row, string column, object value)
        {
            DataGridView g = Grid(f);
            if (row == g.Rows.Count - 1) g.Rows.Add();
            g.Rows[row].Cells[column].Value = value;
            // The column index is looked up so the handler gets the same column it would get from
            // a real edit.
            Call(f, "dgv_Sale_detail_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns[column].Index, row));
        }

        static string PayLines(Form f)
        {
            // Only rows with a salary type are listed, each as "type=amount"; the empty last row
            // is left out.
            return string.Join(";", Grid(f).Rows.Cast<DataGridViewRow>().Where(r => r.Cells["gdv_prod_name"].Value != null).Select(r => r.Cells["gdv_prod_name"].Value + "=" + r.Cells["Prchse_Prod_Amount"].Value));
        }

        /// <summary>Clicks the delete icon of a line (selecting its row, as the mouse does), answers Yes and gives back the question.</summary>
        static string DeleteLine(Form f, int row, int iconColumn, string handler)
        {
            DataGridView g = UI.Do(() => Grid(f));
            return UI.Dialog(() =>
            {
                // Full-row selection lets the handler find the line through the selected row, as a
                // mouse click would leave it.
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.ClearSelection();
                g.Rows[row].Selected = true;
                Call(f, handler, g, new DataGridViewCellEventArgs(iconColumn, row));
            }, "Yes");
        }

        /// <summary>Presses Search and double-clicks the bill in the Find Purchase dialog.</summary>
        static void Find(Form p, string billNo)
        {
            // The click is posted with BeginInvoke because it returns only once the find dialog
            // closes; EndInvoke at the end waits for that.
            IAsyncResult run = UI.Main.BeginInvoke((Action)Button(p, "btn_purchase_find").PerformClick);
            // Checks every 100 ms, up to 300 times (about 30 seconds), until the dialog is
            // visible.
            for (int i = 0; i < 300 && !UI.Do(() => Application.OpenForms.OfType<Frm_findPurchase>().Any(d => d.Visible)); i++) Thread.Sleep(100);
            UI.Do(() =>
            {
                Frm_findPurchase d = Application.OpenForms.OfType<Frm_findPurchase>().First();
                DataGridView g = Control<DataGridView>(d, "dgv_findpurchase_frm");
                // Column 1 holds the bill number; First throws if the bill is not listed.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == billNo).Cells[1];
                Call(d, "dgv_findpurchase_frm_DoubleClick", g, EventArgs.Empty);
            });
            UI.Main.EndInvoke(run);
        }

        [Fact]
        public void PaySlipSavedAsANewSlipGoesToThePayTablesWithAPayVoucherAndAsksForAnAmount()
        {
            if (Row("SELECT COUNT(*) FROM tblStudentRecord WHERE Std_ID = 1") == "0") // the notice's number is read from record 1
                UI.Db.Exec("INSERT INTO tblStudentRecord (Std_Name, Tel_Cell) VALUES ('PP7 Pupil', '03007')");
            int emp = Employee("PP7 Hina");
            string no = Slip(emp, "2026-12-01", basic, 20000, allowance, 3000);
            Form f = Open<PayRec>("Payroll", "Pay Slip");
            Enter(f, "txt_sale_billno", no);
            // Clearing the amount and relabeling the button as Save puts the form on its new-slip
            // path instead of paying the loaded slip.
            UI.Do(() => { Combo(f, "cboAccCash").SelectedValue = cash; Control<TextBox>(f, "textBox4").Text = ""; Button(f, "btn_sale_save").Text = "&Save"; });
            Assert.Equal("Please Amount !!!!", UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // The number is read after the refusal, and neither a Fee/ nor a Pay/ voucher exists
            // for it yet.
            string saved = Text(f, "txt_sale_billno");
            Assert.Equal("0", Row("SELECT COUNT(*) FROM TblVoucherHDR WHERE VoucherNo IN ('Fee/" + saved + "', 'Pay/" + saved + "')"));
            UI.Do(() => Control<TextBox>(f, "textBox4").Text = "5000");
            // With 5000 the slip saves under that number with the employee, month, payment and
            // today's date, copies the lines, and writes a 5000 voucher.
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            Assert.Equal(emp + "|2026-12-01|5000|" + DateTime.Today.ToString("yyyy-MM-dd"), Rows("SELECT Emp_ID, Fee_Month, Payment, DOP FROM tblPay WHERE PaySlipNo = '" + saved + "'"));
            Assert.Equal(basic + "|20000;" + allowance + "|3000", Rows("SELECT Salarytype_ID, Pay FROM tblPay_DTL WHERE Pay_ID = (SELECT Pay_ID FROM tblPay WHERE PaySlipNo = '" + saved + "') ORDER BY ID"));
            Assert.Equal(PayVoucher(cash, 5000), Rows(PayVoucherSql(saved)));
        }

        [Fact]
        public void PaySlipNotFoundOrWithoutLinesLeavesNothingOfTheSlipBefore()
        {
            int emp = Employee("PP7 Bilal");
            string no = Slip(emp, "2026-12-01", basic, 20000), empty = Slip(Employee("PP7 Rabia"), "2026-12-01");
            Form f = Open<PayRec>("Payroll", "Pay Slip");
            Enter(f, "txt_sale_billno", no);
            Enter(f, "txt_sale_billno", empty);
            // A slip without lines clears the earlier slip's lines and shows a total of 0.
            Assert.Equal(empty + "||0", UI.Do(() => Text(f, "txt_sale_billno") + "|" + PayLines(f) + "|" + Text(f, "txt_total")));
            Enter(f, "txt_sale_billno", no);
            // A missing number clears the number box, the lines and the total, leaving them empty
            // rather than 0.
            Enter(f, "txt_sale_billno", "9" + no); // no such slip
            Assert.Equal("||", UI.Do(() => Text(f, "txt_sale_billno") + "|" + PayLines(f) + "|" + Text(f, "txt_total")));
            UI.Do(() => Control<TextBox>(f, "textBox4").Text = "100");
            // Saving with an amount but no slip loaded asks for a slip number; neither the earlier
            // slip nor the missing number gets a payment or a voucher.
            Assert.Equal("Enter the Pay slip nunmber", UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            Assert.Equal("0|", Paid(no));
            Assert.Equal("0", Row("SELECT COUNT(*) FROM TblVoucherHDR WHERE VoucherNo = 'Pay/9" + no + "'"));
        }

        [Fact]
        public void EditPaySlipKeepsAnAmountTypedFirstTotalsAfterDeletesAndSavesANewSlipAfterCancel()
        {
            int emp = Employee("PP7 Asad");
            // This salary type has no amount of its own, so its line carries only the amount the
            // slip stores.
            int overtime = Id("INSERT INTO tblSalaryType (SalaryName, Amount) VALUES ('PP7 Overtime', NULL) SELECT @@IDENTITY");
            string no = Slip(emp, "2026-12-01", overtime, 700, basic, 20000);
            string id = Row("SELECT Pay_ID FROM tblPay WHERE PaySlipNo = '" + no + "'");
            Form f = Open<PayRecEdt>("Payroll", "Edit Pay Slip", no);
            // The amount is typed into the new row before a type is chosen: 700 + 20000 + 2500 =
            // 23200.
            UI.Do(() => PayLine(f, 2, "Prchse_Prod_Amount", "2500")); // the amount before the type
            Assert.Equal("2500|23200", UI.Do(() => Grid(f).Rows[2].Cells["Prchse_Prod_Amount"].Value + "|" + Text(f, "txt_total")));
            // Choosing the allowance type afterwards keeps the typed 2500 instead of the type's
            // 3000.
            UI.Do(() => PayLine(f, 2, "gdv_prod_name", allowance));
            Assert.Equal(overtime + "=700;" + basic + "=20000;" + allowance + "=2500|23200", UI.Do(() => PayLines(f) + "|" + Text(f, "txt_total")));
            // Row 2 was never stored, so only its grid row goes; row 1 is the stored basic line.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(f, 2, 2, "dgv_Sale_detail_CellClick")); // never stored
            Assert.Equal("Are You Want to Delete ?", DeleteLine(f, 1, 2, "dgv_Sale_detail_CellClick"));
            // Only the overtime line is left, with a total of 700, and the database holds just
            // that line.
            Assert.Equal(overtime + "=700|700", UI.Do(() => PayLines(f) + "|" + Text(f, "txt_total")));
            Assert.Equal(overtime + "|700", Rows("SELECT Salarytype_ID, Pay FROM tblPay_DTL WHERE Pay_ID = " + id + " ORDER BY ID"));
            // A lone "." is not a number, and textBox5 still shows the full 700.
            UI.Do(() => Control<TextBox>(f, "textBox4").Text = ".");
            Assert.Equal("700", Text(f, "textBox5"));

            UI.Do(() =>
            {
                // Cancel followed by Add New must enable the grid again for a new slip.
                Call(f, "btn_purchase_cancel_Click", f, EventArgs.Empty);
                Button(f, "btn_sale_save").PerformClick(); // Add New
            });
            Assert.True(UI.Do(() => Grid(f).Enabled));
            // The new slip gets the basic line and a payment of 0.
            UI.Do(() => { PayLine(f, 0, "gdv_prod_name", basic); Control<TextBox>(f, "textBox4").Text = "0"; });
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            string saved = Text(f, "txt_sale_billno");
            // The saved slip keeps the employee and month that were on screen before Cancel, and
            // its line takes the basic type's 20000.
            Assert.Equal(emp + "|2026-12-01", Rows("SELECT Emp_ID, Fee_Month FROM tblPay WHERE PaySlipNo = '" + saved + "'"));
            Assert.Equal(basic + "|20000", Rows("SELECT Salarytype_ID, Pay FROM tblPay_DTL WHERE Pay_ID = (SELECT Pay_ID FROM tblPay WHERE PaySlipNo = '" + saved + "')"));
        }

        [Fact]
        public void PurchaseNumberedPerCompanyRefusesVendorNotListedAndLineNotANumber()
        {
            // Another company's bill already holds the number this company's next bill gets.
            string next = (Convert.ToInt32(Row("SELECT COUNT(Purch_id) FROM tbl_Purchase WHERE CompID = 1")) + 1).ToString();
            // Company 2 holds a bill under the number that company 1 should use next: the count of
            // company 1 bills plus one.
            int other = Id("INSERT INTO tbl_Purchase (Contact_id, Purch_date, Purch_bill_no, Purch_On, CompID) VALUES (" + vendor + ", '2001-01-01', '" + next + "', 1, 2) SELECT @@IDENTITY");
            Form p = Open<frm_Purchase>("Inventory", "Purchase");
            // The vendor is typed as text that matches no listed vendor.
            UI.Do(() => { UI.Type(Combo(p, "cbo_vendor"), "PP7 Nobody"); Combo(p, "cboAccCash").SelectedValue = cash; });
            // Row 0 gets a quantity of "2x", which validation refuses at once.
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => Buy(p, 0, rice, "2x", store, carton)));
            UI.Do(() => Buy(p, 1, oil, "1", store, carton));
            // Save checks the vendor first; once a vendor is chosen, it still refuses row 0's
            // quantity, and no bill or voucher is written.
            Assert.Equal("choose the vendor", UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            UI.Do(() => Combo(p, "cbo_vendor").SelectedValue = vendor);
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            Assert.Equal("0|0", Row("SELECT COUNT(*), (SELECT COUNT(*) FROM TblVoucherHDR WHERE VoucherNo = 'PO/" + next + "') FROM tbl_Purchase WHERE CompID = 1 AND Purch_bill_no = '" + next + "'"));
            // Correcting row 0 to 2 gives 2 × 40 + 1 × 150 = 230.
            UI.Do(() => Buy(p, 0, rice, "2", store, carton));
            Assert.Null(UI.Dialog(() => Button(p, "btn_prchse_save").PerformClick()));
            // The other company's bill is removed once the save has gone through.
            UI.Db.Exec("DELETE FROM tbl_Purchase WHERE Purch_id = " + other);
            // The bill takes the expected number even though another company's bill already held
            // it.
            Assert.Equal(next, Text(p, "txt_prchse_billno"));
            string id = Row("SELECT Purch_id FROM tbl_Purchase WHERE Purch_bill_no = '" + next + "' AND CompID = 1");
            Assert.Equal(rice + "|2.00|40.00|" + store + "|" + carton + "|;" + oil + "|1.00|150.00|" + store + "|" + carton + "|", Lines(id));
            Assert.Equal(Voucher(cash, 230), Rows(VoucherSql(next)));
        }
    }
}
