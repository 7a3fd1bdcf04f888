/*
 * Drives the four fee reports through the Reports menu and reads back what the viewer shows. Each
 * test first writes its own rows with Make and Slip, which build SQL strings and send them with
 * Exec and Id. It then opens a report with Open, sets pickers and combo boxes, clicks the report's
 * button, and reads parameters with Param and shown tables with Table. Table and ClickCell depend
 * on Grids finding the viewer's tables as DataGridView controls inside its one Panel. The static
 * serial is shared by every test of the class, and each test closes its form at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace AccountSystem.Tests
{
    /// <summary>
    /// The fee reports of the Reports menu, on a school of their own: each test makes classes
    /// with students, fee slips and payments in a year of its own, long past, so that other
    /// tests' data (dated now) stays out of the figures.
    /// </summary>
    public class FeeReportTests
    {
        /// <summary>
        /// Fee type ids that Make writes into tblFeeType when absent; the asserts read the types
        /// back by the names given there, FeeReport Tuition and FeeReport Bus.
        /// </summary>
        const int Tuition = 651, Bus = 652;
        /// <summary>
        /// Counts Make calls across the whole class, so each room gets its own range of admission
        /// numbers.
        /// </summary>
        static int serial;

        /// <summary>A class (one section) whose students are given as "name,sex,status,boarder,food,transport".</summary>
        class Room
        {
            /// <summary>
            /// Name is the class name that the class combo boxes are set to; Section and Tel carry
            /// the same random tag, so all three differ between rooms and runs.
            /// </summary>
            public string Name, Section, Tel;
            /// <summary>
            /// The tblClassDetail id, stored as Class_ID on every slip of the room.
            /// </summary>
            public int DetId;
            /// <summary>
            /// Std_ID of each student, in the order the strings were given to Make; Slip takes an
            /// index into this array.
            /// </summary>
            public int[] Std;
        }

        /// <summary>
        /// Builds a class with one section in session 1, enrols each described student and returns
        /// their ids. A six-character tag from a new GUID keeps names, sections and phones apart.
        /// The admission number is 97000 + serial × 10 + position, so the second room's third
        /// student gets 97022. Rooms stay apart only while each holds fewer than ten students.
        /// </summary>
        static Room Make(params string[] students)
        {
            // Fee types 651 and 652, category 1 and company 1 are inserted only when absent, so
            // every test may call Make and rows already there are left as they are.
            Exec("INSERT INTO tblFeeType (Feetype_ID, FeeName) SELECT 651, 'FeeReport Tuition' WHERE NOT EXISTS (SELECT 1 FROM tblFeeType WHERE Feetype_ID = 651)");
            Exec("INSERT INTO tblFeeType (Feetype_ID, FeeName) SELECT 652, 'FeeReport Bus' WHERE NOT EXISTS (SELECT 1 FROM tblFeeType WHERE Feetype_ID = 652)");
            Exec("INSERT INTO tblCategory (Category_ID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM tblCategory WHERE Category_ID = 1)");
            Exec("INSERT INTO TblCompany (CompID, CompName) SELECT 1, 'FeeReport School' WHERE NOT EXISTS (SELECT 1 FROM TblCompany WHERE CompID = 1)");
            int n = ++serial;
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            Room r = new Room { Name = "FeeReport " + tag, Section = "FR" + tag, Tel = "0311" + tag, Std = new int[students.Length] };
            int cls = Id("INSERT INTO tblClass (Class_Name) VALUES ('" + r.Name + "')");
            r.DetId = Id("INSERT INTO tblClassDetail (Class_ID, Section_ID, Session_ID) VALUES (" + cls + ", '" + r.Section + "', 1)");
            for (int i = 0; i < students.Length; i++)
            {
                // The six comma-separated fields are used by position; a comma inside a name would
                // shift them.
                string[] s = students[i].Split(',');
                // Boarder, food and transport go in unquoted, so they must be numbers. Each cell
                // number is Tel followed by the position, so student 0 is reached at Tel + "0", as
                // the reminder test expects.
                r.Std[i] = Id("INSERT INTO tblStudentRecord (Adm_No, Std_Name, Father_Name, Std_Sex, Tel_Cell, S_Status, Category_ID, Boarder, Food, Transport) VALUES ("
                    + (97000 + n * 10 + i) + ", '" + s[0] + "', 'Father " + s[0] + "', '" + s[1] + "', '" + r.Tel + i + "', '" + s[2] + "', 1, " + s[3] + ", " + s[4] + ", " + s[5] + ")");
                // Enrols the student in the section for session 1, the same session as the class
                // detail.
                Exec("INSERT INTO tblClassStudent (Std_ID, Class_det_ID, Session_ID) VALUES (" + r.Std[i] + ", " + r.DetId + ", 1)");
            }
            return r;
        }

        /// <summary>A fee slip of the month with its lines (type, amount, ...), paid on the day given (null: unpaid).</summary>
        static void Slip(Room r, int std, string month, int payment, string paidOn, params int[] lines)
        {
            // The receipt number is one more than the largest numeric FeeRecNo in the table, or 1
            // when the table is empty, so it follows every slip written before by any test.
            string no = (Convert.ToInt32(Cell("SELECT isnull(MAX(CONVERT(int, FeeRecNo)),0) FROM tblFee")) + 1).ToString();
            // Due_Date is set to the month itself; DOP is written as SQL NULL for an unpaid slip
            // and otherwise as the quoted date.
            int fee = Id("INSERT INTO tblFee (Std_ID, Class_ID, Fee_Month, FeeRecNo, Due_Date, Payment, DOP) VALUES (" + r.Std[std] + ", " + r.DetId + ", '" + month + "', '" + no + "', '" + month + "', " + payment + ", " + (paidOn == null ? "NULL" : "'" + paidOn + "'") + ")");
            // Lines come in pairs of type and amount; an odd trailing value is ignored because the
            // loop needs j + 1 in range. For (Tuition, 1000, Bus, 200) it writes two tblFee_DTL
            // rows.
            for (int j = 0; j + 1 < lines.Length; j += 2)
                Exec("INSERT INTO tblFee_DTL (Fee_ID, Fee, Feetype_ID) VALUES (" + fee + ", " + lines[j + 1] + ", " + lines[j] + ")");
        }

        static int Id(string insert) { return Convert.ToInt32(UI.Db.ExenID(insert + " SELECT @@IDENTITY")); }

        static void Exec(string sql) { UI.Db.Exec(sql); }

        /// <summary>
        /// Takes element 0 of what GetRecords returns, as a string; the tests use it only for
        /// single-value queries.
        /// </summary>
        static string Cell(string sql) { return Convert.ToString(UI.Db.GetRecords(sql)[0]); }

        /// <summary>Opens the report from the Reports menu and gives its form.</summary>
        static Form Open(string item)
        {
            UI.Menu("Reports", item);
            // The report form is taken as the main window's active MDI child, so the menu item
            // must leave the new report active.
            return UI.Do(() => UI.Main.ActiveMdiChild);
        }

        /// <summary>
        /// Searches all nested controls by name and takes the first match; a missing name throws.
        /// </summary>
        static T Ctl<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        /// <summary>
        /// Every report form is expected to hold its viewer under the name reportViewer1.
        /// </summary>
        static ReportViewer Viewer(Form f) { return Ctl<ReportViewer>(f, "reportViewer1"); }

        static string Param(Form f, string name)
        {
            // The parameter must exist exactly once (Single); its values are joined with ", ", so
            // a one-value parameter reads as that value alone.
            return UI.Do(() => string.Join(", ", Viewer(f).LocalReport.GetParameters().Single(p => p.Name == name).Values));
        }

        /// <summary>The grids the viewer shows, one per table.</summary>
        static List<DataGridView> Grids(Form f)
        {
            // Expects exactly one Panel among the viewer's own controls and takes every
            // DataGridView inside it, in control order.
            return UI.Do(() => Viewer(f).Controls.OfType<Panel>().Single().Controls.OfType<DataGridView>().ToList());
        }

        /// <summary>The shown table with a column of that title (null when none is shown), as its title row and rows.</summary>
        static List<string[]> Table(Form f, string title)
        {
            // The first grid with a column of that header text is chosen, so a title that appears
            // in two tables picks the earlier one.
            DataGridView g = Grids(f).FirstOrDefault(x => x.Columns.Cast<DataGridViewColumn>().Any(c => c.HeaderText == title));
            if (g == null) return null;
            // Row 0 holds the headers and each later row holds the cell values as strings;
            // Convert.ToString turns a null value into an empty string.
            return UI.Do(() => new[] { g.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray() }
                .Concat(g.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray())).ToList());
        }

        /// <summary>Clicks a cell of the shown table that has the titled column, in the row whose column 1 reads key.</summary>
        static void ClickCell(Form f, string title, string key)
        {
            // Unlike Table, this throws when no grid has the titled column instead of returning
            // null.
            DataGridView g = Grids(f).First(x => x.Columns.Cast<DataGridViewColumn>().Any(c => c.HeaderText == title));
            int col = g.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == title).Index;
            // The row is found by the text of column 1, so the key must be a value shown there,
            // such as a student name.
            int row = UI.Do(() => g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == key).Index);
            // OnCellClick is protected, so it is called by reflection; it raises CellClick with
            // the column and row found above, which is what the report's click handlers receive.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        static void Click(Form f, string button) { Ctl<Button>(f, button).PerformClick(); }

        /// <summary>Ticks or clears a check box as a click does.</summary>
        static void Tick(Form f, string box, bool on)
        {
            CheckBox c = Ctl<CheckBox>(f, box);
            // OnClick is protected and is reached by reflection. The call happens only when the
            // state differs, so ticking an already ticked box does nothing.
            if (c.Checked != on) typeof(CheckBox).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Class a has Ali paying 700 of 1200 and Sara paying 1000 of 1000 for March 1991; class b
        /// has Omar paying 400 of 900, but on 2 April. By month, class a must total 700 + 1000 =
        /// 1700, with tuition lines of 1000 + 1000 = 2000 and bus of 200. With all classes ("%"),
        /// Omar's 400 joins for 2100.
        /// </summary>
        [Fact]
        public void FeeReceiptsAnalysisByMonthAndByPaymentDates()
        {
            Room a = Make("Ali,Male,Active,0,0,0", "Sara,Female,Active,0,0,0"), b = Make("Omar,Male,Active,0,0,0");
            Slip(a, 0, "1991-03-01", 700, "1991-03-10", Tuition, 1000, Bus, 200);
            Slip(a, 1, "1991-03-01", 1000, "1991-03-12", Tuition, 1000);
            Slip(b, 0, "1991-03-01", 400, "1991-04-02", Tuition, 900);
            Form f = Open("Fee Receipts Analysis");
            UI.Do(() =>
            {
                // A date inside March selects the March slips, as the heading Fee Month March 1991
                // confirms.
                Ctl<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(1991, 3, 5);
                Ctl<ComboBox>(f, "comboBox1").SelectedValue = a.Name;
                Click(f, "simpleButton1");
            });
            Assert.Equal("1700", Param(f, "ReportParameter1"));
            Assert.Equal("Fee Month March 1991", Param(f, "ReportParameter3"));
            List<string[]> t = Table(f, "Fee Amount");
            // Each row reads class name, section, fee type, that type's total and the class's
            // received total of 1700.
            Assert.Equal(new[] { a.Name, a.Section, "FeeReport Bus", "200", "1700" }, t.Skip(1).Single(r => r[2] == "FeeReport Bus"));
            Assert.Equal(new[] { a.Name, a.Section, "FeeReport Tuition", "2000", "1700" }, t.Skip(1).Single(r => r[2] == "FeeReport Tuition"));

            UI.Do(() => { Ctl<ComboBox>(f, "comboBox1").SelectedValue = "%"; Click(f, "simpleButton1"); });
            Assert.Equal("2100", Param(f, "ReportParameter1"));
            // Three rows start with the FeeReport prefix: the two fee types of class a and the
            // tuition of class b.
            Assert.Equal(3, Table(f, "Fee Amount").Count(r => r[0].StartsWith("FeeReport")));

            // By payment dates (second tab): the first of April counts, b's payment of the 2nd does not.
            UI.Do(() =>
            {
                // The second tab has its own range pickers, dateTimePicker3 for the start and
                // dateTimePicker2 for the end, its own class combo and its own button.
                Ctl<TabControl>(f, "xtraTabControl1").SelectedIndex = 1;
                Ctl<DateTimePicker>(f, "dateTimePicker3").Value = new DateTime(1991, 3, 1);
                Ctl<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(1991, 4, 1);
                Ctl<ComboBox>(f, "comboBox2").SelectedValue = "%";
                Click(f, "simpleButton3");
            });
            Assert.Equal("1700", Param(f, "ReportParameter1"));
            Assert.Equal("Between 01 March 1991 and 01 April 1991", Param(f, "ReportParameter3"));
            // Both rows, one per fee type of class a, carry the range total of 1700 in column 4.
            Assert.Equal(new[] { "1700", "1700" }, Table(f, "Fee Amount").Skip(1).Select(r => r[4]).ToArray());

            // Ticking checkEdit1 sets ReportParameter2 to True, and the viewer then shows a table
            // headed Total Received instead of the fee amounts.
            UI.Do(() => Tick(f, "checkEdit1", true));
            Assert.Equal("True", Param(f, "ReportParameter2"));
            Assert.Null(Table(f, "Fee Amount"));
            Assert.NotNull(Table(f, "Total Received"));
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Bilal's 1500 and Hina's 600 fall between 1 and 31 May and total 2100. Hina's June
        /// payment of 900 lies outside the range and must not appear.
        /// </summary>
        [Fact]
        public void FeeReceiptClassWiseListsThePaymentsBetweenTwoDates()
        {
            Room a = Make("Bilal,Male,Active,0,0,0", "Hina,Female,Active,0,0,0");
            Slip(a, 0, "1992-05-01", 1500, "1992-05-03", Tuition, 1500);
            Slip(a, 1, "1992-05-01", 600, "1992-05-20", Tuition, 1500);
            Slip(a, 1, "1992-06-01", 900, "1992-06-02", Tuition, 900);
            Form f = Open("Fee Receipt Class Wise");
            UI.Do(() =>
            {
                Ctl<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(1992, 5, 1);
                Ctl<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(1992, 5, 31);
                Click(f, "simpleButton1");
            });
            Assert.Equal("2100", Param(f, "ReportParameter1"));
            Assert.Equal("Between 01 May 1992 and 31 May 1992", Param(f, "ReportParameter2"));
            List<string[]> t = Table(f, "Receipt No");
            // Columns 6 and 7 hold the student name and the amount received, in slip order.
            Assert.Equal(new[] { "Bilal|1500", "Hina|600" }, t.Skip(1).Select(r => r[6] + "|" + r[7]).ToArray());
            // Column 0 of every row is the class name.
            Assert.All(t.Skip(1), r => Assert.Equal(a.Name, r[0]));
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Asad owes 1200 and paid 700, Zara paid her 1000 in full, and Umer paid nothing on a
        /// March slip and an April slip. The first picker limits the payments counted by their
        /// date, the second limits the fee months included, and the combo picks the class.
        /// </summary>
        [Fact]
        public void DefaulterListFollowsDatesAndClass()
        {
            Room a = Make("Asad,Male,Active,0,0,0", "Zara,Female,Active,0,0,0", "Umer,Male,Active,0,0,0");
            Slip(a, 0, "1993-03-01", 700, "1993-03-10", Tuition, 1000, Bus, 200);
            Slip(a, 1, "1993-03-01", 1000, "1993-03-12", Tuition, 1000);
            Slip(a, 2, "1993-03-01", 0, null, Tuition, 1000);
            Slip(a, 2, "1993-04-01", 0, null, Tuition, 1000);
            Form f = Open("Defaulter List");
            Action<DateTime, DateTime, string> refresh = (paidTill, monthTill, cls) => UI.Do(() =>
            {
                Ctl<DateTimePicker>(f, "dateTimePicker1").Value = paidTill;
                Ctl<DateTimePicker>(f, "dateTimePicker2").Value = monthTill;
                Ctl<ComboBox>(f, "comboBox1").SelectedValue = cls;
                Click(f, "simpleButton1");
            });
            // With payments till 31 March and months till 15 March: Asad has 1200 − 700 = 500
            // left, Umer 1000 unpaid, and Zara is settled and absent. That gives 700 paid and 1200
            // + 1000 = 2200 due in all.
            refresh(new DateTime(1993, 3, 31), new DateTime(1993, 3, 15), a.Name);
            List<string[]> t = Table(f, "Balance");
            // Columns 1, 5, 6 and 7 read student, fee, paid and balance.
            Assert.Equal(new[] { "Asad|1200|700|500", "Umer|1000|0|1000" }, t.Skip(1).Select(r => r[1] + "|" + r[5] + "|" + r[6] + "|" + r[7]).ToArray());
            Assert.Equal("700", Param(f, "ReportParameter1"));
            Assert.Equal("2200", Param(f, "ReportParameter2"));

            // Paid till the 5th: no payment counts yet, so Zara owes too; the April slip joins with April.
            refresh(new DateTime(1993, 3, 5), new DateTime(1993, 4, 1), a.Name);
            t = Table(f, "Balance");
            // Both of Umer's slips now count, 1000 + 1000 = 2000, and the rows total 1200 + 2000 +
            // 1000 = 4200.
            Assert.Equal(new[] { "Asad|1200|0|1200", "Umer|2000|0|2000", "Zara|1000|0|1000" }, t.Skip(1).Select(r => r[1] + "|" + r[5] + "|" + r[6] + "|" + r[7]).ToArray());
            Assert.Equal("4200", Param(f, "ReportParameter2"));

            // Months only till 1 February exclude every March slip, so no row of class a remains;
            // column 3 holds the class name.
            refresh(new DateTime(1993, 3, 31), new DateTime(1993, 2, 1), "%");
            Assert.Empty(Table(f, "Balance").Skip(1).Where(r => r[3] == a.Name));
            refresh(new DateTime(1993, 3, 31), new DateTime(1993, 3, 1), "%");
            // With months till 1 March the March slips count again, giving rows for Asad and Umer.
            Assert.Equal(2, Table(f, "Balance").Skip(1).Count(r => r[3] == a.Name));
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Kamran owes 1000 − 200 = 800 from March and 1300 from April, and Nida owes 800 from
        /// April. The click handlers swap the viewer's report for the detail, notice, withdrawal
        /// and reminder.
        /// </summary>
        [Fact]
        public void DefaulterDrillthroughsShowDetailWithdrawAndRemind()
        {
            Room a = Make("Kamran,Male,Active,0,0,0", "Nida,Female,Active,0,0,0");
            Slip(a, 0, "1994-03-01", 200, "1994-03-10", Tuition, 1000);
            Slip(a, 0, "1994-04-01", 0, null, Tuition, 1000, Bus, 300);
            Slip(a, 1, "1994-04-01", 0, null, Tuition, 800);
            Form f = Open("Defaulter List");
            UI.Do(() =>
            {
                Ctl<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(1994, 4, 30);
                Ctl<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(1994, 4, 1);
                Ctl<ComboBox>(f, "comboBox1").SelectedValue = a.Name;
                Click(f, "simpleButton1");
            });

            // The student's name opens his slips.
            UI.Do(() => ClickCell(f, "Student", "Kamran"));
            // Clicking the Student cell switches the viewer's local report to the student detail
            // definition.
            Assert.Equal("AccountSystem.FeeStudentDetail.rdlc", UI.Do(() => Viewer(f).LocalReport.ReportEmbeddedResource));
            List<string[]> slips = Table(f, "Receipt No");
            // Kamran's two slips: 1000 with 200 paid, and 1000 + 300 = 1300 unpaid.
            Assert.Equal(new[] { "1000|200", "1300|0" }, slips.Skip(1).Select(r => r[6] + "|" + r[7]).ToArray());
            Assert.NotNull(Table(f, "Company"));

            // The dues notice has the four figures of the row and the company heading.
            UI.Do(() => Click(f, "simpleButton1"));
            // simpleButton1 rebuilds the defaulter list first, since the detail report replaced it
            // in the viewer.
            UI.Do(() => ClickCell(f, "Notice", "Nida"));
            Assert.Equal("800", Param(f, "Dues"));
            // The company name is read from TblCompany row 1, so the heading is compared with
            // whatever name that row holds.
            Assert.Equal(Cell("SELECT CompName FROM TblCompany WHERE CompID = 1"), Table(f, "Company")[1][0]);

            // Withdraw: the dialog names the student and her dues; confirming withdraws her.
            UI.Do(() => Click(f, "simpleButton1"));
            // The withdraw cell asks first; answering Withdraw sets S_Status to Withdrawn and
            // leaves the defaulter report in the viewer.
            string asked = UI.Dialog(() => ClickCell(f, "Withdraw", "Nida"), "Withdraw");
            Assert.Contains("Nida", asked);
            Assert.Contains("800", asked);
            Assert.Equal("Withdrawn", Cell("SELECT S_Status FROM tblStudentRecord WHERE Std_ID = " + a.Std[1]));
            Assert.Equal("AccountSystem.FeeDefaulter.rdlc", UI.Do(() => Viewer(f).LocalReport.ReportEmbeddedResource));

            // Cancelling the dialog leaves the student as he was.
            UI.Dialog(() => ClickCell(f, "Withdraw", "Kamran"), "Cancel");
            // Kamran's status stays Active because his withdraw dialog was cancelled.
            Assert.Equal("Active", Cell("SELECT S_Status FROM tblStudentRecord WHERE Std_ID = " + a.Std[0]));

            // The reminder is shown and queued for the student's cell number.
            string said = UI.Dialog(() => ClickCell(f, "Reminder", "Kamran"));
            // The reminder names the total due, 800 + 1300 = 2100, the student and his class.
            Assert.Contains("Rs. 2100 of Kamran (" + a.Name + ")", said);
            // The same text is queued in SMS_OUT for Kamran's number, which is the room's Tel
            // followed by his position, 0.
            Assert.Equal(said, Cell("SELECT msg FROM SMS_OUT WHERE receiver = '" + a.Tel + "0'"));
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Four students: Faisal is an active boarder with food, Sana is active on transport, Tariq
        /// is struck off on transport and Rabia is a withdrawn boarder. Till 1 February only the
        /// January slips count: fee 1000 + 1250 = 2250, paid 500 + 1000 = 1500, balance 750. Sana's
        /// March slip falls outside.
        /// </summary>
        [Fact]
        public void StrengthReportCountsEachClassAndHidesWhatIsTicked()
        {
            Room a = Make("Faisal,Male,Active,1,1,0", "Sana,Female,Active,0,0,1", "Tariq,Male,Struck Off,0,0,1", "Rabia,Female,Withdrawn,1,0,0");
            Slip(a, 0, "1995-01-01", 500, "1995-01-05", Tuition, 1000);
            Slip(a, 1, "1995-01-01", 1000, "1995-01-06", Tuition, 1000, Bus, 250);
            Slip(a, 1, "1995-03-01", 0, null, Tuition, 1000);
            Form f = Open("Strength Report");
            UI.Do(() =>
            {
                Ctl<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(1995, 2, 1);
                Ctl<ComboBox>(f, "comboBox1").SelectedValue = a.Name;
                Click(f, "simpleButton1");
            });
            List<string[]> t = Table(f, "Class");
            // After the class name come totals 4, boarders 2, food 1, day scholars 2, transport 2,
            // struck off 1, withdrawn 1, active 2, males 2 and females 2, then fee, paid and
            // balance. This is the same order as the boxes below.
            Assert.Equal(new[] { a.Name, "4", "2", "1", "2", "2", "1", "1", "2", "2", "2", "2250", "1500", "750" }, t.Skip(1).Single(r => r[0] == a.Name));
            Assert.Equal("Till Date: 01 February 1995", Param(f, "ReportParameter1"));

            // Box i hides header column i + 1, since column 0 is the class name.
            string[] boxes = { "Totals", "Boarders", "Food", "DayScholars", "Transport", "StruckOff", "Withdraw", "Active", "Males", "Females", "Fee", "Paid", "Balance" };
            for (int i = 0; i < boxes.Length; i++)
            {
                string title = t[0][i + 1];
                UI.Do(() => Tick(f, boxes[i], true));
                string[] shown = Table(f, "Class")[0];
                // Ticking any one box leaves thirteen of the fourteen columns, and the missing
                // title is the ticked one; clearing the box restores it before the next box is
                // tried.
                Assert.Equal(13, shown.Length);
                Assert.DoesNotContain(title, shown);
                UI.Do(() => Tick(f, boxes[i], false));
            }
            // With every box cleared again, all fourteen columns are back.
            Assert.Equal(14, Table(f, "Class")[0].Length);
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Opening any of the four reports must show the export group on the main window and make
        /// MyModule.rpt that report's own viewer. The exported text must hold the company name and
        /// a ReportParameter1 entry, and closing the report must hide the group again.
        /// </summary>
        [Fact]
        public void EachReportExportsFromTheMainWindow()
        {
            Room a = Make("Yasir,Male,Active,0,0,0");
            Slip(a, 0, "1996-02-01", 300, "1996-02-03", Tuition, 1100);
            foreach (string item in new[] { "Fee Receipts Analysis", "Fee Receipt Class Wise", "Defaulter List", "Strength Report" })
            {
                Form f = Open(item);
                Assert.True(UI.Do(() => UI.Main.grpExport2.Visible));
                Assert.Same(Viewer(f), MyModule.rpt);
                // A fresh temporary file name is used for each report, and the file is deleted
                // once read.
                string path = Path.Combine(Path.GetTempPath(), "FeeReportTests-" + Guid.NewGuid().ToString("N") + ".txt");
                // Export opens a modal save dialog, so the click is handed to SaveAs, which
                // answers the dialog with this path.
                SaveAs(() => UI.Main.grpExport2.Controls.OfType<Button>().Single(b => b.Text == "Export").PerformClick(), path);
                string text = File.ReadAllText(path);
                File.Delete(path);
                Assert.Contains(Cell("SELECT CompName FROM TblCompany WHERE CompID = 1"), text);
                Assert.Contains("ReportParameter1", text);
                UI.Do(() => f.Close());
                Assert.False(UI.Do(() => UI.Main.grpExport2.Visible));
            }
        }

        /// <summary>Runs an action that opens a save-file dialog and saves to the path.</summary>
        static void SaveAs(Action action, string path)
        {
            // BeginInvoke queues the click on the main window's thread and returns at once,
            // leaving the loop below free to find the dialog the click opens.
            IAsyncResult run = UI.Main.BeginInvoke(action);
            // Polls up to 300 times with 100 ms pauses, about 30 seconds, and stops as soon as the
            // queued click has finished.
            for (int i = 0; i < 300 && !run.IsCompleted; i++)
            {
                UI.Do(() =>
                {
                    // The newest modal form is taken as the save dialog; until it opens nothing is
                    // done and the loop waits again.
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
                    if (box == null) return;
                    // The file name box is found by its proposed name report.txt and replaced with
                    // the wanted path. Save is then found by its text with the access-key &
                    // removed.
                    box.Controls.OfType<ComboBox>().First(c => c.Text == "report.txt").Text = path;
                    box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                });
                System.Threading.Thread.Sleep(100);
            }
            // EndInvoke waits for the click to finish and rethrows anything it threw.
            UI.Main.EndInvoke(run);
        }

        /// <summary>
        /// Opening the report must already bind one DataSet1 source and show the same rows that
        /// clicking simpleButton1 with the default choices shows.
        /// </summary>
        [Fact]
        public void FeeReceiptsAnalysisShowsTheMonthsRowsOnOpening()
        {
            Form f = Open("Fee Receipts Analysis");
            Assert.Equal(1, UI.Do(() => Viewer(f).LocalReport.DataSources.Count(s => s.Name == "DataSet1")));
            List<string[]> opened = Table(f, "Fee Amount");
            UI.Do(() => Click(f, "simpleButton1"));
            // The rows shown on opening must equal those shown after the click.
            Assert.Equal(Table(f, "Fee Amount"), opened);
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// Adil pays 700 on 10 March and Huma 1000 on 25 March 1997, both inside 1 March to 1
        /// April. The date-range tab must give 1700 while the thread culture is en-GB, which writes
        /// the day before the month.
        /// </summary>
        [Fact]
        public void FeeReceiptsAnalysisTotalsThePaymentDatesOnADayFirstMachine()
        {
            Room a = Make("Adil,Male,Active,0,0,0", "Huma,Female,Active,0,0,0");
            Slip(a, 0, "1997-03-01", 700, "1997-03-10", Tuition, 1000);
            Slip(a, 1, "1997-03-01", 1000, "1997-03-25", Tuition, 1000);
            Form f = Open("Fee Receipts Analysis");
            // The current culture is read inside UI.Do, where the en-GB culture is then set, and
            // the finally block puts it back even when a step throws.
            System.Globalization.CultureInfo machine = UI.Do(() => System.Threading.Thread.CurrentThread.CurrentCulture);
            try
            {
                UI.Do(() =>
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                    Ctl<TabControl>(f, "xtraTabControl1").SelectedIndex = 1;
                    Ctl<DateTimePicker>(f, "dateTimePicker3").Value = new DateTime(1997, 3, 1);
                    Ctl<DateTimePicker>(f, "dateTimePicker2").Value = new DateTime(1997, 4, 1);
                    Ctl<ComboBox>(f, "comboBox2").SelectedValue = a.Name;
                    Click(f, "simpleButton3");
                });
            }
            finally
            {
                UI.Do(() => System.Threading.Thread.CurrentThread.CurrentCulture = machine);
            }
            // One row for the class, carrying the total of 1700 in column 4.
            Assert.Equal("1700", Param(f, "ReportParameter1"));
            Assert.Equal(new[] { "1700" }, Table(f, "Fee Amount").Skip(1).Select(r => r[4]).ToArray());
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// A class name typed into the combo, with no item selected, matches no class; the table
        /// must have no rows, and must stay empty with Totals ticked.
        /// </summary>
        [Fact]
        public void StrengthReportOfATypedClassNotListedIsEmpty()
        {
            Make("Nadia,Female,Active,0,0,0");
            Form f = Open("Strength Report");
            UI.Do(() =>
            {
                ComboBox cls = Ctl<ComboBox>(f, "comboBox1");
                // SelectedIndex −1 clears the selection so that only the typed text remains.
                cls.SelectedIndex = -1;
                cls.Text = "FeeReport No Such Class";
                Click(f, "simpleButton1");
            });
            Assert.Empty(Table(f, "Class").Skip(1));
            UI.Do(() => Tick(f, "Totals", true));
            Assert.Empty(Table(f, "Class").Skip(1));
            UI.Do(() => f.Close());
        }

        /// <summary>
        /// For each of three report forms, an instance created with new and then closed must not be
        /// what Default returns next.
        /// </summary>
        [Fact]
        public void ReportFormsMadeWithNewAreNotHandedOutOnceClosed()
        {
            NotHandedOutOnceClosed(() => new FeeClassW_Chart(), () => FeeClassW_Chart.Default);
            NotHandedOutOnceClosed(() => new FeeRptClass2(), () => FeeRptClass2.Default);
            NotHandedOutOnceClosed(() => new StrengthReport(), () => StrengthReport.Default);
        }

        /// <summary>Shows and closes a form made with new; the shared form given afterwards is another one, and it shows.</summary>
        internal static void NotHandedOutOnceClosed(Func<Form> make, Func<Form> shared)
        {
            // The form is shown as an MDI child of the main window, as the menu would show it,
            // before being closed.
            Form made = UI.Do(() => { Form x = make(); x.MdiParent = UI.Main; x.Show(); return x; });
            UI.Do(() => made.Close());
            // Default is read only after the close, so it must give a new instance that can still
            // be shown.
            Form again = UI.Do(shared);
            Assert.NotSame(made, again);
            UI.Do(() => { again.MdiParent = UI.Main; again.Show(); });
            Assert.True(UI.Do(() => again.Visible));
            UI.Do(() => again.Close());
        }
    }
}
