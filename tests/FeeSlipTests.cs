/*
 * Exercises the fee desk screens: the challan generator, fee receipt and slip editor. The tests
 * check both what the screens write to tblFee, tblFee_DTL, the voucher tables and SMS_OUT, and
 * what the challan report renders. Setup creates the fee types and accounts once per run and keeps
 * their ids in static fields that later asserts compare against. Make builds a class, section and
 * students with standard fees, and Slip writes slips directly, as the generator would. Screens are
 * reached through the Fee menu and their Default instances and driven by setting controls or
 * raising protected event methods with Raise; CloseAll in finally blocks closes them even when a
 * test fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AccountSystem.Tests
{
    /// <summary>The fee desk: challans generated for a month, receipts taken, slips edited.</summary>
    public class FeeSlipTests
    {
        /// <summary>
        /// Fee type ids that Setup writes with standard fees of 1500, 300, 700 and 450.
        /// </summary>
        const int Tuition = 601, Lab = 602, Trip = 603, Exam = 604;
        /// <summary>
        /// Numbers each School; the section FS + serial and the admission number 96000 + serial ×
        /// 10 + position derive from it.
        /// </summary>
        static int serial;
        /// <summary>
        /// Account entry ids created by Setup; cash stays 0 until the first call, which is how
        /// Setup knows to run its inserts.
        /// </summary>
        static int cash, bank, feeAcc;

        /// <summary>A class with one section and its active students, each with the standard fees given (type, amount, ...).</summary>
        class School
        {
            /// <summary>
            /// ClassId is what the generator's class combo selects; DetId is the section's
            /// tblClassDetail id, stored as Class_ID on slips.
            /// </summary>
            public int ClassId, DetId;
            /// <summary>
            /// FS followed by the serial; the tests use Substring(2) to recover the serial for
            /// names and phone numbers.
            /// </summary>
            public string Section;
            /// <summary>
            /// Std_ID of each student, in the order their fee arrays were given.
            /// </summary>
            public int[] Std;
        }

        /// <summary>
        /// Each fee array makes one active student and is read in pairs of type and amount into
        /// tblStudent_Fee, the standard fees the generator charges. An empty array gives a student
        /// without fees, and no arrays give a section with no students. Names read FeeSlip pupil
        /// serial.position and cell numbers read 0300 + serial + position, so the third school's
        /// first pupil is FeeSlip pupil 3.0 at 030030.
        /// </summary>
        static School Make(params int[][] fees)
        {
            Setup();
            int n = ++serial;
            School s = new School { Section = "FS" + n, Std = new int[fees.Length] };
            s.ClassId = Id("INSERT INTO tblClass (Class_Name) VALUES ('FeeSlip class " + n + "')");
            Exec("INSERT INTO tblSections (Section_ID) VALUES ('" + s.Section + "')");
            s.DetId = Id("INSERT INTO tblClassDetail (Class_ID, Section_ID, Session_ID) VALUES (" + s.ClassId + ", '" + s.Section + "', 1)");
            for (int i = 0; i < fees.Length; i++)
            {
                s.Std[i] = Id("INSERT INTO tblStudentRecord (Adm_No, Std_Name, Father_Name, Std_Sex, Tel_Cell, S_Status) VALUES (" + (96000 + n * 10 + i) + ", 'FeeSlip pupil " + n + "." + i + "', 'Father', 'Male', '0300" + n + i + "', 'Active')");
                Exec("INSERT INTO tblClassStudent (Std_ID, Class_det_ID, Session_ID) VALUES (" + s.Std[i] + ", " + s.DetId + ", 1)");
                for (int j = 0; j + 1 < fees[i].Length; j += 2)
                    Exec("INSERT INTO tblStudent_Fee (Stud_ID, FeetypeID, Fee) VALUES (" + s.Std[i] + ", " + fees[i][j] + ", " + fees[i][j + 1] + ")");
            }
            return s;
        }

        /// <summary>Fee types, the cash, bank and fee accounts, the company and its closing row (once).</summary>
        static void Setup()
        {
            // The inserts run only while cash is still 0, so the fee types and accounts are added
            // once per test run; the company and closing rows are added only when absent.
            if (cash == 0)
            {
                Exec("INSERT INTO tblFeeType (Feetype_ID, FeeName, Fee) VALUES (601, 'FeeSlip Tuition', 1500), (602, 'FeeSlip Lab', 300), (603, 'FeeSlip Trip', 700), (604, 'FeeSlip Exam', 450)");
                Exec("INSERT INTO TblCompany (CompID, CompName) SELECT 1, 'FeeSlip School' WHERE NOT EXISTS (SELECT 1 FROM TblCompany WHERE CompID = 1)");
                Exec("INSERT INTO tblMonthCloseing (CompID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM tblMonthCloseing WHERE CompID = 1)");
                // One account head, code 61 under company 1, with one sub head that holds the
                // account entries below.
                int head = Id("INSERT INTO TblAccHead (AccHeadCode, AccHeadName, CompanyID) VALUES (61, 'FeeSlip Assets', 1)");
                int sub = Id("INSERT INTO TblAccSubHead (AccHeadID, AccSubCode, AccSubName) VALUES (" + head + ", 1, 'FeeSlip Current')");
                cash = Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", 1, 'FeeSlip Cash')");
                bank = Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", 2, 'FeeSlip bank')");
                feeAcc = Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", 3, 'FeeSlip Fee Income')");
                Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", 4, 'FeeSlip Petty Cash')");
            }
            // This runs on every call, so the closing row's Fee account is feeAcc even if
            // something else changed it between tests; the receipt voucher's credit line goes to
            // this account.
            Exec("UPDATE tblMonthCloseing SET Fee = " + feeAcc + " WHERE CompID = 1");
        }

        static int Id(string insert) { return Convert.ToInt32(UI.Db.ExenID(insert + " SELECT @@IDENTITY")); }

        static void Exec(string sql) { UI.Db.Exec(sql); }

        /// <summary>
        /// Returns the first table of the filled data set.
        /// </summary>
        static DataTable Rows(string sql) { return UI.Db.FillDSet(sql).Tables[0]; }

        static string Cell(string sql) { return Convert.ToString(UI.Db.GetRecords(sql)[0]); }

        /// <summary>A slip as the generator writes it, with its lines (type, amount, ...); gives its receipt number.</summary>
        static string Slip(School s, int std, string month, int payment, params int[] lines)
        {
            // The receipt number is the largest numeric FeeRecNo plus one, as a string.
            string no = (Convert.ToInt32(Cell("SELECT isnull(MAX(CONVERT(int, FeeRecNo)),0) FROM tblFee")) + 1).ToString();
            // Unlike the report tests, std here is a Std_ID, not a position; the slip has no date
            // of payment, and payment is whatever amount is given.
            int fee = Id("INSERT INTO tblFee (Std_ID, Class_ID, Fee_Month, FeeRecNo, Due_Date, Payment) VALUES (" + std + ", " + s.DetId + ", '" + month + "', '" + no + "', '" + month + "', " + payment + ")");
            // Lines come in pairs of type and amount, and an odd trailing value is skipped.
            for (int j = 0; j + 1 < lines.Length; j += 2)
                Exec("INSERT INTO tblFee_DTL (Fee_ID, Fee, Feetype_ID) VALUES (" + fee + ", " + lines[j + 1] + ", " + lines[j] + ")");
            return no;
        }

        static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        /// <summary>Raises the control's event as the user's key or mouse would: Raise(box, "OnKeyPress", new KeyPressEventArgs('\r')).</summary>
        static void Raise(Control c, string on, EventArgs e)
        {
            // The method is looked up by name and by the exact runtime type of e, so the args'
            // class must match the method's parameter type; Invoke then raises the event as the
            // control itself would.
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>The challan lines the open report shows, as tab-separated text.</summary>
        static string[] Report()
        {
            // The bytes rendered from MyModule.rpt's local report are decoded as UTF-8 text.
            string text = UI.Do(() => Encoding.UTF8.GetString(MyModule.rpt.LocalReport.Render("Text")));
            // Everything up to and including the line that starts with Receipt No, the column
            // heading, is dropped, as are empty lines. Each element left is one challan line with
            // tab-separated fields.
            return text.Split('\n').SkipWhile(l => !l.StartsWith("Receipt No")).Skip(1).Where(l => l != "").ToArray();
        }

        /// <summary>Closes the fee desk's screens (other screens may ask before closing).</summary>
        static void CloseAll()
        {
            // Walks the main window's MDI children inside one UI.Do and closes only generator,
            // receipt, edit and challan report forms.
            UI.Do(() => { foreach (Form f in UI.Main.MdiChildren) if (f is GenrateFee || f is FeeRec || f is FeeRecEdt || f is Fee_ChallanRpt) f.Close(); });
        }

        /// <summary>Opens the generator and sets class, section, month, remarks and extra fees (type, amount, ...).</summary>
        static GenrateFee Generator(School s, DateTime month, string remarks, params int[] extras)
        {
            UI.Menu("Fee", "Generate Fee Challan");
            // After the menu opens the generator, its Default instance is the one driven.
            GenrateFee g = UI.Do(() => GenrateFee.Default);
            UI.Do(() =>
            {
                Ctl<ComboBox>(g, "Class_IDComboBox").SelectedValue = s.ClassId;
                Ctl<ComboBox>(g, "comboBox1").SelectedValue = s.Section;
                Ctl<DateTimePicker>(g, "forMonth").Value = month;
                Ctl<TextBox>(g, "textBox1").Text = remarks;
                // The extra-fee box is ticked only when extras are given; each type and amount
                // pair fills row j / 2 of the grid, so (Trip, 700) lands in row 0.
                Ctl<CheckBox>(g, "checkBox1").Checked = extras.Length > 0;
                for (int j = 0; j + 1 < extras.Length; j += 2)
                    Put(Ctl<DataGridView>(g, "dgv_Sale_detail"), j / 2, extras[j], extras[j + 1]);
            });
            return g;
        }

        /// <summary>Types the values into the grid's row as a user would (the row is made when only the new-row line is there).</summary>
        static DataGridViewRow Put(DataGridView grid, int row, params object[] values)
        {
            // When the target is the new-row placeholder, Rows.Add first creates a real row at
            // that index; the values then fill the cells from column 0 onward.
            if (grid.Rows[row].IsNewRow) grid.Rows.Add();
            for (int i = 0; i < values.Length; i++) grid.Rows[row].Cells[i].Value = values[i];
            return grid.Rows[row];
        }

        static string Click(Form f, string button, string answer = "OK")
        {
            // The click runs through UI.Dialog with the given answer; the tests compare the result
            // with a message text, or with null where the click must pass without one.
            return UI.Dialog(() => Ctl<Button>(f, button).PerformClick(), answer);
        }

        static DataTable Lines(School s, string month)
        {
            // Returns every slip line of the section for that month, ordered by student and fee
            // type, so that Text gives a stable string.
            return Rows("SELECT tblFee.Std_ID, tblFee.FeeRecNo, tblFee.Remarks, tblFee.Due_Date, tblFee_DTL.Feetype_ID, tblFee_DTL.Fee FROM tblFee INNER JOIN tblFee_DTL ON tblFee.Fee_ID = tblFee_DTL.Fee_ID WHERE tblFee.Class_ID = " + s.DetId + " AND tblFee.Fee_Month = '" + month + "' ORDER BY tblFee.Std_ID, tblFee_DTL.Feetype_ID");
        }

        static string Text(DataTable t)
        {
            // Values within a row are joined by commas and rows by "; ". Dates are written as
            // yyyy-MM-dd so the expected strings hold under any machine culture.
            return string.Join("; ", t.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v)))));
        }

        /// <summary>
        /// Four students: student 0 has tuition 1500 and lab 300, students 1 and 2 have tuition,
        /// and student 3 has no fees; student 2 is set to Left. Generating March with an extra trip
        /// of 700 must write slips only for students 0 and 1, due on the tenth, and preview them. A
        /// single April slip for student 1 then carries March's unpaid 1500 + 700 = 2200 as type 9.
        /// </summary>
        [Fact]
        public void GenerateFeeChallanForAClassAndForOneStudentThenPreview()
        {
            School s = Make(new[] { Tuition, 1500, Lab, 300 }, new[] { Tuition, 1500 }, new[] { Tuition, 1500 }, new int[0]);
            Exec("UPDATE tblStudentRecord SET S_Status = 'Left' WHERE Std_ID = " + s.Std[2]);
            try
            {
                GenrateFee g = Generator(s, new DateTime(2030, 3, 1), "FeeSlip March", Trip, 700);
                Assert.Null(Click(g, "simpleButton1"));
                DataTable march = Lines(s, "2030-03-01");
                // Each slip's lines share a receipt number, so the distinct numbers count the
                // slips: two, and consecutive.
                string[] nos = march.Rows.Cast<DataRow>().Select(r => (string)r["FeeRecNo"]).Distinct().ToArray();
                Assert.Equal(2, nos.Length);
                Assert.Equal(int.Parse(nos[0]) + 1, int.Parse(nos[1]));
                // Student 0 gets tuition, lab and trip, and student 1 gets tuition and trip, each
                // with the remarks and a due date of 10 March.
                Assert.Equal(s.Std[0] + ",FeeSlip March,2030-03-10," + Tuition + ",1500; " + s.Std[0] + ",FeeSlip March,2030-03-10," + Lab + ",300; " + s.Std[0] + ",FeeSlip March,2030-03-10," + Trip + ",700; "
                    + s.Std[1] + ",FeeSlip March,2030-03-10," + Tuition + ",1500; " + s.Std[1] + ",FeeSlip March,2030-03-10," + Trip + ",700",
                    Text(march.DefaultView.ToTable(false, "Std_ID", "Remarks", "Due_Date", "Feetype_ID", "Fee")));
                Assert.True(UI.Do(() => Fee_ChallanRpt.Default.Visible && UI.Main.grpExport2.Visible));
                string[] shown = Report();
                // One report line per slip line: 3 + 2 = 5.
                Assert.Equal(5, shown.Length);
                // Student 0's trip line ends with the slip total, 1500 + 300 + 700 = 2500.
                Assert.Contains(nos[0] + "\t" + Cell("SELECT Adm_No FROM tblStudentRecord WHERE Std_ID = " + s.Std[0]) + "\tFeeSlip pupil " + s.Section.Substring(2) + ".0\tFather\tFeeSlip class " + s.Section.Substring(2) + " " + s.Section + "\tMar 2030\t10 Mar 2030\tFeeSlip March\tFeeSlip Trip\t700\t2500", shown);

                UI.Do(() =>
                {
                    // radioButton2 switches to a single student, chosen in cbo_student.
                    Ctl<RadioButton>(g, "radioButton2").Checked = true;
                    Ctl<ComboBox>(g, "cbo_student").SelectedValue = s.Std[1];
                    Ctl<DateTimePicker>(g, "forMonth").Value = new DateTime(2030, 4, 1);
                    Ctl<CheckBox>(g, "checkBox1").Checked = false;
                });
                Assert.Null(Click(g, "simpleButton1"));
                Assert.Equal(s.Std[1] + ",9,2200; " + s.Std[1] + "," + Tuition + ",1500", Text(Lines(s, "2030-04-01").DefaultView.ToTable(false, "Std_ID", "Feetype_ID", "Fee")));

                // simpleButton3 previews the month again without writing slips, so the row count
                // of tblFee must not change.
                int before = Convert.ToInt32(Cell("SELECT COUNT(*) FROM tblFee"));
                UI.Do(() => Ctl<DateTimePicker>(g, "forMonth").Value = new DateTime(2030, 3, 1));
                Assert.Null(Click(g, "simpleButton3"));
                Assert.Equal(before, Convert.ToInt32(Cell("SELECT COUNT(*) FROM tblFee")));
                // Still in single-student mode on student 1, the preview lists only that student's
                // March lines, tuition and trip, under his receipt number.
                Assert.Equal(new[] { nos[1], nos[1] }, Report().Select(l => l.Split('\t')[0]));
            }
            finally { CloseAll(); }
        }

        /// <summary>
        /// Starting from January 2030, a left-button press near the left edge at mid height
        /// followed by two Up keys must leave the picker reading Mar 2030.
        /// </summary>
        [Fact]
        public void ForMonthChangesItsMonthByTheKeysOnTheMonth()
        {
            UI.Menu("Fee", "Generate Fee Challan");
            DateTimePicker month = UI.Do(() => Ctl<DateTimePicker>(GenrateFee.Default, "forMonth"));
            try
            {
                UI.Do(() =>
                {
                    month.Value = new DateTime(2030, 1, 1);
                    month.Refresh();
                    Raise(month, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, month.Height / 2, 0));
                    Raise(month, "OnKeyDown", new KeyEventArgs(Keys.Up));
                    Raise(month, "OnKeyDown", new KeyEventArgs(Keys.Up));
                });
                Assert.Equal("Mar 2030", UI.Do(() => month.Text));
            }
            finally { CloseAll(); }
        }

        /// <summary>Opens Fee Receipt and enters the receipt number (or, with byAdmission, the admission number).</summary>
        static FeeRec Receipt(string no, bool byAdmission = false)
        {
            // The menu opens Fee Receipt, and its Default instance receives the number.
            UI.Menu("Fee", "Fee Receipt");
            FeeRec f = UI.Do(() => FeeRec.Default);
            UI.Do(() =>
            {
                // textBox1 takes an admission number and txt_sale_billno a receipt number; the
                // Enter key press raised on the box makes the screen load the slip.
                TextBox box = Ctl<TextBox>(f, byAdmission ? "textBox1" : "txt_sale_billno");
                box.Text = no;
                Raise(box, "OnKeyPress", new KeyPressEventArgs('\r'));
            });
            return f;
        }

        static string Voucher(string no)
        {
            // Reads the voucher numbered Fee/ + receipt number, with its lines ordered by credit
            // so the debit line comes first; an absent voucher gives an empty string.
            return Text(Rows("SELECT H.CheqNo, H.CompanyID, D.AccEntryID, D.AmountDeb, D.AmountCre, D.Description FROM TblVoucherHDR AS H INNER JOIN TblVoucherDTL AS D ON H.VoucherID = D.VoucherID WHERE H.VoucherNo = 'Fee/" + no + "' ORDER BY D.AmountCre"));
        }

        /// <summary>
        /// May's slip totals 1500 + 300 = 1800; paying 1000 in cash leaves 800 and writes the
        /// payment, today's date, a two-line voucher and an SMS. June's slip of 1500 plus 1800 in
        /// arrears, 3300, is found by admission number and paid by cheque into the bank account.
        /// Reopening May shows the cash account and 1000, and paying 1800 replaces the voucher's
        /// amounts.
        /// </summary>
        [Fact]
        public void FeeReceiptTakesPaymentsByReceiptAndAdmissionNumberAndWritesTheVoucher()
        {
            School s = Make(new[] { Tuition, 1500, Lab, 300 });
            string may = Slip(s, s.Std[0], "2030-05-01", 0, Tuition, 1500, Lab, 300);
            string june = Slip(s, s.Std[0], "2030-06-01", 0, Tuition, 1500, 9, 1800);
            string adm = Cell("SELECT Adm_No FROM tblStudentRecord WHERE Std_ID = " + s.Std[0]);
            try
            {
                FeeRec f = Receipt(may);
                UI.Do(() =>
                {
                    Ctl<ComboBox>(f, "cboAccCash").SelectedValue = cash;
                    Ctl<TextBox>(f, "textBox4").Text = "1000";
                });
                // Total, balance and line count: 1800, 1800 − 1000 = 800, and two lines, with one
                // grid row left out of the count.
                Assert.Equal("1800/800/2", UI.Do(() => Ctl<TextBox>(f, "txt_total").Text + "/" + Ctl<TextBox>(f, "textBox5").Text + "/" + (Ctl<DataGridView>(f, "dgv_Sale_detail").Rows.Count - 1)));
                Assert.Null(Click(f, "btn_sale_save"));
                Assert.Equal("1000," + DateTime.Today.ToString("yyyy-MM-dd"), Text(Rows("SELECT Payment, DOP FROM tblFee WHERE FeeRecNo = '" + may + "'")));
                // Cash is debited and the fee account credited with the same 1000; the cheque
                // number column is empty for a cash payment.
                Assert.Equal(",1," + cash + ",1000.00,0.00,Fee Reciept No:" + may + "; ,1," + feeAcc + ",0.00,1000.00,Fee Reciept No:" + may, Voucher(may));
                Assert.Equal("0300" + s.Section.Substring(2) + "0,FeeSlip pupil " + s.Section.Substring(2) + ".0 S/o Father Total fee of May 2030 Rs.1800. Paid Rs.1000 Balance Rs. 800,send",
                    Text(Rows("SELECT receiver, msg, status FROM SMS_OUT WHERE msg LIKE '%Total fee of May 2030%'")));

                f = Receipt(adm, true);
                // By admission number the screen loads June's slip, the latest, with 1500 + 1800 =
                // 3300.
                Assert.Equal(june + "/3300", UI.Do(() => Ctl<TextBox>(f, "txt_sale_billno").Text + "/" + Ctl<TextBox>(f, "txt_total").Text));
                UI.Do(() =>
                {
                    Ctl<RadioButton>(f, "optCheque").Checked = true;
                    Ctl<ComboBox>(f, "cboAccCash").SelectedValue = bank;
                    Ctl<TextBox>(f, "txtCheque").Text = "CHQ-77";
                    Ctl<TextBox>(f, "textBox4").Text = "3300";
                });
                Assert.Null(Click(f, "btn_sale_save"));
                Assert.Equal("CHQ-77,1," + bank + ",3300.00,0.00,Fee Reciept No:" + june + "; CHQ-77,1," + feeAcc + ",0.00,3300.00,Fee Reciept No:" + june, Voucher(june));

                f = Receipt(may);
                Assert.Equal(cash + "/1000", UI.Do(() => Ctl<ComboBox>(f, "cboAccCash").SelectedValue + "/" + Ctl<TextBox>(f, "textBox4").Text));
                UI.Do(() => Ctl<TextBox>(f, "textBox4").Text = "1800");
                Assert.Null(Click(f, "btn_sale_save"));
                // Saving again keeps one debit line and one credit line, now 1800 each.
                Assert.Equal(",1," + cash + ",1800.00,0.00,Fee Reciept No:" + may + "; ,1," + feeAcc + ",0.00,1800.00,Fee Reciept No:" + may, Voucher(may));
                Assert.Equal("1800", Cell("SELECT Payment FROM tblFee WHERE FeeRecNo = '" + may + "'"));

                // A slip paid by cheque reopens as such, whatever cash account was chosen before (the second of two).
                UI.Do(() => Ctl<ComboBox>(f, "cboAccCash").SelectedIndex = 1);
                f = Receipt(june);
                // June reopens with the cheque option and the bank account it was paid into.
                Assert.Equal("True/" + bank, UI.Do(() => Ctl<RadioButton>(f, "optCheque").Checked + "/" + Ctl<ComboBox>(f, "cboAccCash").SelectedValue));
            }
            finally { CloseAll(); }
        }

        /// <summary>
        /// Student 0 paid 1000 of July's 1500 and student 1 paid all of it, so August must give
        /// student 0 arrears of 500 plus tuition and student 1 tuition alone. The generator must
        /// then refuse a student without fees, a month already generated, an extra line without an
        /// amount, and a single-student run with no pupil.
        /// </summary>
        [Fact]
        public void GeneratorCarriesArrearsOnlyWhenOwedAndSaysWhenNothingIsToGenerate()
        {
            School s = Make(new[] { Tuition, 1500 }, new[] { Tuition, 1500 });
            Slip(s, s.Std[0], "2030-07-01", 1000, Tuition, 1500);
            Slip(s, s.Std[1], "2030-07-01", 1500, Tuition, 1500);
            try
            {
                Assert.Null(Click(Generator(s, new DateTime(2030, 8, 1), ""), "simpleButton1"));
                // Three lines: 500 arrears and 1500 tuition for student 0, and 1500 tuition for
                // student 1.
                Assert.Equal(s.Std[0] + ",9,500; " + s.Std[0] + "," + Tuition + ",1500; " + s.Std[1] + "," + Tuition + ",1500",
                    Text(Lines(s, "2030-08-01").DefaultView.ToTable(false, "Std_ID", "Feetype_ID", "Fee")));
                CloseAll();

                School none = Make(new int[0]);
                // A student without standard fees and no extras gives nothing to generate, and no
                // slip is written for the section.
                Assert.StartsWith("Nothing to gentrate ....", Click(Generator(none, new DateTime(2030, 8, 1), ""), "simpleButton1"));
                Assert.Equal("0", Cell("SELECT COUNT(*) FROM tblFee WHERE Class_ID = " + none.DetId));
                CloseAll();

                // Generating the same month again makes no second slip (which would carry the first as arrears).
                Assert.StartsWith("Nothing to gentrate ....", Click(Generator(s, new DateTime(2030, 8, 1), ""), "simpleButton1"));
                Assert.Equal(3, Lines(s, "2030-08-01").Rows.Count);
                CloseAll();

                // An extra fee line without an amount makes no slip at all, rather than slips without it.
                GenrateFee g = Generator(s, new DateTime(2030, 9, 1), "", Trip, 700);
                // Clearing the amount cell of the trip row makes the generator stop with a message
                // before it writes any slip.
                UI.Do(() => Ctl<DataGridView>(g, "dgv_Sale_detail").Rows[0].Cells["Prchse_Prod_Amount"].Value = null);
                Assert.Equal("Insert value in amount", Click(g, "simpleButton1"));
                Assert.Equal("0", Cell("SELECT COUNT(*) FROM tblFee WHERE Class_ID = " + s.DetId + " AND Fee_Month = '2030-09-01'"));
                CloseAll();

                // Single student with none to choose (a section with no pupils) says there is nothing to generate.
                School empty = Make();
                g = Generator(empty, new DateTime(2030, 8, 1), "");
                UI.Do(() => Ctl<RadioButton>(g, "radioButton2").Checked = true);
                Assert.StartsWith("Nothing to gentrate ....", Click(g, "simpleButton1"));
            }
            finally { CloseAll(); }
        }

        /// <summary>
        /// Of three slips for one student, September's is paid and October's has a later slip, so a
        /// user of type 0 sees nothing for either, while November's opens with 1500. Saving with an
        /// empty or zero amount is refused and writes neither a payment nor a voucher.
        /// </summary>
        [Fact]
        public void FeeReceiptRefusesAPaidOrSupersededSlipToAUserOfType0AndAsksForTheAmount()
        {
            School s = Make(new[] { Tuition, 1500 });
            string paid = Slip(s, s.Std[0], "2030-09-01", 1500, Tuition, 1500);
            string superseded = Slip(s, s.Std[0], "2030-10-01", 0, Tuition, 1500);
            string latest = Slip(s, s.Std[0], "2030-11-01", 0, Tuition, 1500);
            // The user type is saved and set to 0 for this test, and the finally block restores
            // it.
            int userType = MyModule.UserType;
            MyModule.UserType = 0;
            try
            {
                // Opens the receipt for a number and returns the shown receipt number and total,
                // or "/" when nothing is loaded.
                Func<string, string> open = no => UI.Do(() => { FeeRec f = Receipt(no); return Ctl<TextBox>(f, "txt_sale_billno").Text + "/" + Ctl<TextBox>(f, "txt_total").Text; });
                Assert.Equal("/", open(paid));
                Assert.Equal("/", open(superseded));
                Assert.Equal(latest + "/1500", open(latest));

                FeeRec r = UI.Do(() => FeeRec.Default);
                foreach (string amount in new[] { "", "0" })
                {
                    UI.Do(() => Ctl<TextBox>(r, "textBox4").Text = amount);
                    Assert.Equal("Please Amount !!!!", Click(r, "btn_sale_save"));
                }
                // The slip keeps payment 0 and no date of payment.
                Assert.Equal("0,", Text(Rows("SELECT Payment, DOP FROM tblFee WHERE FeeRecNo = '" + latest + "'")));
                Assert.Equal("", Voucher(latest));

                // A number with no slip leaves nothing of the slip shown before, to be paid under that number.
                Assert.Equal(latest + "/1500", open(latest));
                // "0" + latest is a different string that matches no FeeRecNo, and after it the
                // screen must clear the slip loaded just before.
                Assert.Equal("/", open("0" + latest));
                UI.Do(() => Ctl<TextBox>(r, "textBox4").Text = "500");
                // With no slip loaded, saving 500 is refused and nothing is written under either
                // number.
                Assert.Equal("Enter the Fee nunmber", Click(r, "btn_sale_save"));
                Assert.Equal("0,", Text(Rows("SELECT Payment, DOP FROM tblFee WHERE FeeRecNo = '" + latest + "'")));
                Assert.Equal("", Voucher("0" + latest));
            }
            finally { MyModule.UserType = userType; CloseAll(); }
        }

        /// <summary>
        /// A slip of tuition 1500, lab 300 and trip 700 (total 2500) is edited. An Exam line is
        /// added and fills its standard 450, and tuition becomes 1600. The lab line is deleted
        /// after a Yes and logged in TblDelLog, and then remarks and due date are saved.
        /// </summary>
        [Fact]
        public void EditFeeSlipAddsChangesAndDeletesLinesAndSavesDueDateAndRemarks()
        {
            School s = Make(new[] { Tuition, 1500 });
            string no = Slip(s, s.Std[0], "2030-12-01", 0, Tuition, 1500, Lab, 300, Trip, 700);
            // The ID of the lab line, used to find its delete statement in TblDelLog.
            string lab = Cell("SELECT ID FROM tblFee_DTL WHERE Feetype_ID = " + Lab + " AND Fee_ID = (SELECT Fee_ID FROM tblFee WHERE FeeRecNo = '" + no + "')");
            try
            {
                // The slip number goes to UI.Menu with the menu path, and the edit screen then
                // shows that slip.
                UI.Menu("Fee", "Edit Fee Slip", no);
                FeeRecEdt f = UI.Do(() => FeeRecEdt.Default);
                DataGridView grid = f.dgv_Sale_detail;
                // Receipt number, total and line count: 1500 + 300 + 700 = 2500 over three lines.
                Assert.Equal(no + "/2500/3", UI.Do(() => f.txt_sale_billno.Text + "/" + Ctl<Label>(f, "txt_total").Text + "/" + (grid.Rows.Count - 1)));
                // A lone minus sign in the received amount counts as nothing received yet.
                Assert.Equal("2500", UI.Do(() => { f.textBox4.Text = "-"; return f.textBox5.Text; }));

                UI.Do(() =>
                {
                    // The new line gets only its fee type in column 0; ending the edit of that
                    // cell is what makes the screen fill in the standard amount of 450.
                    DataGridViewRow added = Put(grid, grid.Rows.Count - 1, Exam);
                    Raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(0, added.Index));
                    Put(grid, 0, Tuition, 1600);
                    // The mouse move over column 2 of row 1 and the selection of row 1 come before
                    // the click that asks to delete the lab line.
                    Raise(grid, "OnCellMouseMove", new DataGridViewCellMouseEventArgs(2, 1, 0, 0, new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0)));
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                });
                Assert.Equal("Are You Want to Delete ?", UI.Dialog(() => Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(2, 1)), "Yes"));
                // The delete statement written to TblDelLog names the lab line's ID.
                Assert.Equal("DELETE FROM tblFee_DTL WHERE (id =" + lab + ")", Cell("SELECT Sql FROM TblDelLog WHERE Sql LIKE '%(id =" + lab + ")'"));
                UI.Do(() =>
                {
                    f.textBox2.Text = "FeeSlip edited";
                    Ctl<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(2030, 12, 15);
                });
                // With the lab line gone, Exam has moved up to row 2 and holds 450.
                Assert.Equal("450", UI.Do(() => Convert.ToString(grid.Rows[2].Cells["Prchse_Prod_Amount"].Value)));
                Assert.Null(Click(f, "btn_sale_save"));
                Assert.Equal("FeeSlip edited,2030-12-15", Text(Rows("SELECT Remarks, Due_Date FROM tblFee WHERE FeeRecNo = '" + no + "'")));
                // Lines by ID: tuition changed to 1600, trip kept, and exam added with 450; the
                // lab line is gone.
                Assert.Equal(Tuition + ",1600; " + Trip + ",700; " + Exam + ",450", Text(Rows("SELECT Feetype_ID, Fee FROM tblFee_DTL WHERE Fee_ID = (SELECT Fee_ID FROM tblFee WHERE FeeRecNo = '" + no + "') ORDER BY ID")));
                CloseAll();

                // A later month's slip starts with Arrears (9), which has no standard fee; a delete still sets the total.
                string later = Slip(s, s.Std[0], "2031-01-01", 0, 9, 1550, Tuition, 1500, Lab, 300);
                UI.Menu("Fee", "Edit Fee Slip", later);
                f = UI.Do(() => FeeRecEdt.Default);
                grid = f.dgv_Sale_detail;
                // Row 2 is the lab line after arrears and tuition; deleting its 300 leaves 1550 +
                // 1500 = 3050.
                Assert.Equal("Are You Want to Delete ?", UI.Dialog(() => UI.Click(grid, 2, 2), "Yes"));
                Assert.Equal("3050", UI.Do(() => Ctl<Label>(f, "txt_total").Text));
                CloseAll();

                // A number with no slip opens the screen empty.
                UI.Menu("Fee", "Edit Fee Slip", "0" + no);
                f = UI.Do(() => FeeRecEdt.Default);
                // The form is visible with an empty receipt number and an empty total.
                Assert.Equal("True//", UI.Do(() => f.Visible + "/" + f.txt_sale_billno.Text + "/" + Ctl<Label>(f, "txt_total").Text));
            }
            finally { CloseAll(); }
        }

        /// <summary>
        /// A slip with a single line opens with two grid rows in all, one of them that line, and
        /// saves without any message.
        /// </summary>
        [Fact]
        public void EditFeeSlipOfOneLineOpensWithNoEmptyLineAndSaves()
        {
            School s = Make(new[] { Tuition, 1500 });
            string no = Slip(s, s.Std[0], "2030-12-01", 0, Tuition, 1500);
            try
            {
                UI.Menu("Fee", "Edit Fee Slip", no);
                FeeRecEdt f = UI.Do(() => FeeRecEdt.Default);
                Assert.Equal(2, UI.Do(() => f.dgv_Sale_detail.Rows.Count));
                Assert.Null(Click(f, "btn_sale_save"));
            }
            finally { CloseAll(); }
        }
    }
}
