/*
 * Tests seed rows with raw T-SQL, open the Send Notification and Purchase Return screens, fill
 * their combo boxes and text boxes, press buttons, and then check three things: the grid contents,
 * the message texts, and the rows written to the database, read back with SQL. Every seeding
 * INSERT that needs its key ends with SELECT @@IDENTITY in the same batch, and Id turns that
 * result into an int used to link the next rows. All test data carries a DT prefix, and the
 * queries filter on it. The theory and the fact that follows run the T-SQL constructs the
 * program's own queries use and compare the values that come back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AccountSystem.Tests
{
    /// <summary>The screens that need only the data layer (Send SMS, Purchase Return), and the T-SQL they and the others rest on.</summary>
    public class DataTests
    {
        /// <summary>
        /// Searches all nested child controls by name, so the control can sit inside panels. A
        /// missing name makes [0] throw, and a control of another type makes the cast throw.
        /// </summary>
        static T Find<T>(Form f, string name) where T : Control { return (T)f.Controls.Find(name, true)[0]; }

        static int Id(string sql) { return Convert.ToInt32(UI.Db.ExenID(sql)); }

        [Fact]
        public void SendSmsQueuesOneMessagePerListedStudent()
        {
            // A class, a section and the class detail for session 1 tie the three students below
            // to one class/section pair that the screen can select.
            int cls = Id("INSERT INTO tblClass (Class_Name) VALUES ('DT Class') SELECT @@IDENTITY");
            UI.Db.Exec("INSERT INTO tblSections (Section_ID) VALUES ('DT')");
            int det = Id("INSERT INTO tblClassDetail (Class_ID, Section_ID, Session_ID) VALUES (" + cls + ", 'DT', 1) SELECT @@IDENTITY");
            // Each pupil gets a distinct cell number and a tblClassStudent row on the same detail,
            // so the grid should list exactly these three numbers.
            foreach (string cell in new[] { "0300111", "0300222", "0300333" })
            {
                int std = Id("INSERT INTO tblStudentRecord (Adm_No, Std_Name, Father_Name, Tel_Cell) VALUES (1, 'DT Pupil', 'DT Father', '" + cell + "') SELECT @@IDENTITY");
                UI.Db.Exec("INSERT INTO tblClassStudent (Std_ID, Class_det_ID, Session_ID) VALUES (" + std + ", " + det + ", 1)");
            }
            UI.Menu("Fee", "Send Notification");
            Form f = UI.Do(() => (Form)Send_SMS.Default);
            DataGridView grid = Find<DataGridView>(f, "dgv_Sale_detail");
            UI.Do(() =>
            {
                Find<ComboBox>(f, "Class_IDComboBox").SelectedValue = cls;
                Find<ComboBox>(f, "comboBox1").SelectedValue = "DT";
            });
            // Selecting the class and then the section fills the grid. The trailing null comes
            // from the grid's last row, which holds no number.
            Assert.Equal(new object[] { "0300111", "0300222", "0300333", null }, UI.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Prchse_Prod_Amount"].Value).ToArray()));

            // The mouse on the remove button of the second row, pressed, with the first row selected.
            UI.Do(() =>
            {
                grid.CurrentCell = grid.Rows[0].Cells[1];
                UI.Click(grid, 2, 1);
            });
            // Only 0300222 is gone, so the remove acted on the clicked second row and not on the
            // selected first row.
            Assert.Equal(new object[] { "0300111", "0300333", null }, UI.Do(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Prchse_Prod_Amount"].Value).ToArray()));
            Button send = Find<Button>(f, "simpleButton1");
            // An empty message is refused before anything is sent.
            Assert.Equal("Please enter message first ...", UI.Dialog(() => send.PerformClick()));
            UI.Do(() => Find<TextBox>(f, "textBox1").Text = "DT fee is due");
            // The count is 2, not 3, because the send uses the grid as it stands after the
            // removal.
            Assert.Equal("Total 2 Messages Sent ...", UI.Dialog(() => send.PerformClick()));
            // The queued rows carry exactly the two remaining numbers. Ordering by receiver makes
            // the joined text fixed.
            Assert.Equal("0300111|0300333", string.Join("|", UI.Db.FillDSet("SELECT receiver FROM SMS_OUT WHERE msg = 'DT fee is due' ORDER BY receiver").Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            UI.Do(() => f.Close());
        }

        [Fact]
        public void PurchaseReturnAddsALineUpToTheRemainingQuantity()
        {
            // Vendor, product, packing and store are each created first, because the purchase and
            // its detail line refer to their keys.
            int vendor = Id("INSERT INTO tbl_Account (ContactName, CompanyID) VALUES ('DT Vendor', 1) SELECT @@IDENTITY");
            int prod = Id("INSERT INTO tbl_Product (Prod_name, CompID) VALUES ('DT Ink', 1) SELECT @@IDENTITY");
            int pack = Id("INSERT INTO tbl_Paking (Pakg_name) VALUES ('DT Carton') SELECT @@IDENTITY");
            int store = Id("INSERT INTO tbl_Store (Str_name) VALUES ('DT Store') SELECT @@IDENTITY");
            int bill = Id("INSERT INTO tbl_Purchase (Contact_id, Purch_date, Purch_bill_no, Purch_On, CompID) VALUES (" + vendor + ", '2026-12-01', 'DT-1', 1, 1) SELECT @@IDENTITY");
            // The one line buys 10 units at rate 4 with this packing and store, so at most 10 can
            // be returned.
            UI.Db.Exec("INSERT INTO tbl_Purchase_Detail (Purch_id, Prod_id, Prod_qty, Prod_rate, Pakg_id, Str_id) VALUES (" + bill + ", " + prod + ", 10, 4, " + pack + ", " + store + ")");
            // A bill with no lines, and one whose line has no store or packing (the remaining quantity is read through both).
            int empty = Id("INSERT INTO tbl_Purchase (Contact_id, Purch_date, Purch_bill_no, Purch_On, CompID) VALUES (" + vendor + ", '2026-12-02', 'DT-2', 1, 1) SELECT @@IDENTITY");
            int bare = Id("INSERT INTO tbl_Purchase (Contact_id, Purch_date, Purch_bill_no, Purch_On, CompID) VALUES (" + vendor + ", '2026-12-03', 'DT-3', 1, 1) SELECT @@IDENTITY");
            UI.Db.Exec("INSERT INTO tbl_Purchase_Detail (Purch_id, Prod_id, Prod_qty, Prod_rate) VALUES (" + bare + ", " + prod + ", 5, 4)");

            UI.Menu("Inventory", "Purchase Return");
            Form f = UI.Do(() => (Form)PurchaseReturn.Default);
            DataGridView grid = Find<DataGridView>(f, "dgv_PurchaseReturn");
            TextBox qty = Find<TextBox>(f, "txt_qty");
            Button add = Find<Button>(f, "btn_Add");
            UI.Do(() =>
            {
                // Choosing the bill fills the vendor label and product list. The packing is set
                // after it so that the added line carries this packing key.
                Find<ComboBox>(f, "cbo_Billno").SelectedValue = bill;
                Find<ComboBox>(f, "cboPacking").SelectedValue = pack;
            });
            Assert.Equal("DT Vendor", UI.Do(() => Find<Label>(f, "lbl_vendorname").Text));
            // Add with the quantity box still empty is refused with this message.
            Assert.Equal("Must Enter the Quantity", UI.Dialog(() => add.PerformClick()));
            UI.Do(() => qty.Text = "7");
            // A return of 7 out of the 10 bought is accepted without any message.
            Assert.Null(UI.Dialog(() => add.PerformClick()));
            // The saved detail row holds the product, the quantity 7 and the packing, joined with
            // "|" in column order.
            Assert.Equal(prod + "|7|" + pack, UI.Db.GetRecords("SELECT d.Prod_id, d.Prod_qty, d.Pakg_id FROM tbl_Purchase_Return r INNER JOIN tbl_Purchase_Return_Detail d ON r.Purch_retn_id = d.Purch_retn_id WHERE r.Purch_id = " + bill)
                .Aggregate("", (a, v) => a == "" ? v.ToString() : a + "|" + v));
            // The grid shows the bought quantity as 10.00 beside the 7 being returned.
            Assert.Equal("DT Ink|10.00|7", UI.Do(() => grid.Rows[0].Cells["Prod_name"].Value + "|" + grid.Rows[0].Cells["Product Quantity"].Value + "|" + grid.Rows[0].Cells["Return Quantity"].Value));
            UI.Do(() => qty.Text = "4");
            // A further 4 is refused, because 7 + 4 = 11 exceeds the 10 bought; only 3 remain.
            Assert.Equal("Quantity must me less than the remaining products", UI.Dialog(() => add.PerformClick()));

            UI.Do(() => Find<ComboBox>(f, "cbo_Billno").SelectedValue = empty);
            // A bill with no lines clears the vendor and date labels and leaves the product list
            // empty.
            Assert.Equal("||0", UI.Do(() => Find<Label>(f, "lbl_vendorname").Text + "|" + Find<Label>(f, "lbl_date").Text + "|" + Find<ComboBox>(f, "cbo_Productname").Items.Count));
            UI.Do(() => { Find<ComboBox>(f, "cbo_Billno").SelectedValue = bare; qty.Text = "1"; });
            // The bare bill still lists its product, even though its line has no store or packing.
            Assert.Equal(prod, UI.Do(() => Find<ComboBox>(f, "cbo_Productname").SelectedValue));
            // Even 1 unit is refused here, because the remaining quantity is read through the
            // store and packing that this line lacks.
            Assert.Equal("Quantity must me less than the remaining products", UI.Dialog(() => add.PerformClick()));
            // The refusal wrote no return header for the bare bill.
            Assert.Equal("0", UI.Db.GetRecords("SELECT COUNT(*) FROM tbl_Purchase_Return WHERE Purch_id = " + bare)[0].ToString());
            UI.Do(() => f.Close());
        }

        /// <summary>The T-SQL of the program's own queries that the SQL Server on this machine must take as SQL Server does.</summary>
        [Theory]
        [InlineData("SELECT N'a' + 'b' + char(65) AS x", "abA")]
        [InlineData("SELECT ISNULL(NULL, 'z') 'Alias Name'", "z")]
        [InlineData("SELECT { fn MONTHNAME(CONVERT(DATETIME, '2012.01.15', 102)) } + ' ' + CONVERT(varchar, YEAR(CONVERT(DATETIME, '2012.01.15', 102)))", "January 2012")]
        [InlineData("SELECT right(REPLICATE('0', 3) + cast(7 as varchar(3)), 3)", "007")]
        [InlineData("SELECT isnull(MAX(CONVERT(int, '41')),0) + 1", "42")]
        [InlineData("SELECT CONVERT(DATETIME, 'Jan 2012') AS [First Day]", "01/01/2012 00:00:00")]
        public void TSqlConstructsAnswerAsOnSqlServer(string sql, string expected)
        {
            // Worked through the rows above: char(65) gives A; REPLICATE('0', 3) + '7' gives 0007,
            // whose right three characters are 007; MAX of 41, plus 1, gives 42; and 'Jan 2012'
            // reads as the first of January.
            Assert.Equal(expected, new MyModule().GetRecords(sql)[0]);
        }

        [Fact]
        public void InsertThenIdentityAndBitWrittenAsZero()
        {
            // 'Jan 2012' goes into a date column, and 0 goes into the bit column Repli.
            string id = UI.Db.ExenID("INSERT INTO TblVoucherHDR (VoucherNo, EntryDate, Repli, CompanyID) VALUES ('DT/9', 'Jan 2012', 0, 1) Select @@Identity").ToString();
            // The bit comes back as False, and the month-year text as midnight on 1 January 2012.
            Assert.Equal("DT/9|False|01/01/2012 00:00:00", string.Join("|", new MyModule().GetRecords("SELECT VoucherNo, Repli, EntryDate FROM TblVoucherHDR WHERE VoucherID = " + id)));
            // Two UPDATE statements joined by ';' in one call are expected to report 2, one row
            // from each. The second writes the text 'false' into the bit column.
            Assert.Equal(2, UI.Db.Exec("UPDATE TblVoucherHDR SET CheqNo = 'x' WHERE VoucherID = " + id + "; UPDATE TblVoucherHDR SET Repli = 'false' WHERE VoucherID = " + id));
        }

        [Fact]
        public void SendSmsTellsWhenSendingStops()
        {
            // The class detail has no students, so the send has no one to reach.
            int cls = Id("INSERT INTO tblClass (Class_Name) VALUES ('DT Empty Class') SELECT @@IDENTITY");
            UI.Db.Exec("INSERT INTO tblSections (Section_ID) VALUES ('DE')");
            UI.Db.Exec("INSERT INTO tblClassDetail (Class_ID, Section_ID, Session_ID) VALUES (" + cls + ", 'DE', 1)");
            UI.Menu("Fee", "Send Notification");
            Form f = UI.Do(() => (Form)Send_SMS.Default);
            UI.Do(() =>
            {
                Find<ComboBox>(f, "Class_IDComboBox").SelectedValue = cls;
                Find<ComboBox>(f, "comboBox1").SelectedValue = "DE";
                Find<TextBox>(f, "textBox1").Text = "DT nobody to send to";
            });
            string said = UI.Dialog(() => Find<Button>(f, "simpleButton1").PerformClick());
            // Even with nothing to send, the message reports 0 sent and then says sending failed,
            // rather than reporting plain success.
            Assert.StartsWith("Total 0 Messages Sent, then sending failed", said);
            // The same report also appears in the screen's textBox2.
            Assert.Contains("Total 0 Messages Sent, then sending failed", UI.Do(() => Find<TextBox>(f, "textBox2").Text));
            // Nothing was queued for this message.
            Assert.Equal("0", Convert.ToString(UI.Db.GetRecords("SELECT COUNT(*) FROM SMS_OUT WHERE msg = 'DT nobody to send to'")[0]));
            UI.Do(() => f.Close());
            FeeReportTests.NotHandedOutOnceClosed(() => new Send_SMS(), () => Send_SMS.Default);
        }
    }
}
