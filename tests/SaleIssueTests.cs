/*
 * Drives the sale, second sale, item sale and products issuance screens through the main menu and
 * checks what they write: bills, lines, vouchers and the delete log. The constructor seeds
 * accounts, a customer, products and menu items once per process, and on every test points the
 * month-closing row at this run's Sales and Purchases accounts. Tests open a screen with Open,
 * fill grid lines with Line or ItemLine, which call the screen's own handlers by reflection, and
 * save through UI.Dialog. A null result there means no message box appeared. Results are compared
 * as strings flattened by Row and Rows, and Dispose closes leftover screens, answering "No" to any
 * save question.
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
    /// <summary>Sale bills on both sale screens, the find dialogs, item sales and product issuance.</summary>
    public class SaleIssueTests : IDisposable
    {
        /// <summary>
        /// Static, because xUnit builds a new instance for every test, while the seeding below must
        /// run only once per process.
        /// </summary>
        static bool ready;
        /// <summary>
        /// The tick count makes this run's book barcode differ from rows left by earlier runs, so a
        /// barcode lookup finds only this book.
        /// </summary>
        static readonly string bookCode = "SI8-" + Environment.TickCount;
        /// <summary>
        /// Keys of the seeded rows, filled by the constructor and shared by every test.
        /// </summary>
        static int cash, bank, sales, purchases, custAcc, customer, unit, pen, book, tea, coffee;

        public SaleIssueTests()
        {
            if (!ready)
            {
                UI.Db.Exec("INSERT INTO TblCompany (CompID, CompName) SELECT 1, 'Test Company' WHERE NOT EXISTS (SELECT 1 FROM TblCompany WHERE CompID = 1)");
                UI.Db.Exec("INSERT INTO tblMonthCloseing (CompID) SELECT 1 WHERE NOT EXISTS (SELECT 1 FROM tblMonthCloseing WHERE CompID = 1)");
                // Account entries hang off a sub-head, which hangs off a head, so the chain is
                // built top-down.
                int head = Id("INSERT INTO TblAccHead (AccHeadCode, AccHeadName, CompanyID) VALUES (81, 'SI8 Head', 1) SELECT @@IDENTITY");
                int sub = Id("INSERT INTO TblAccSubHead (AccHeadID, AccSubCode, AccSubName) VALUES (" + head + ", 1, 'SI8 Sub') SELECT @@IDENTITY");
                // acc adds one entry under the sub-head with the given code and name and returns
                // its key.
                Func<int, string, int> acc = (code, name) => Id("INSERT INTO TblAccEntry (AccSubID, EntryAccCode, EntryAccName) VALUES (" + sub + ", " + code + ", '" + name + "') SELECT @@IDENTITY");
                cash = acc(1, "SI8 Cash"); bank = acc(2, "SI8 bank"); sales = acc(3, "SI8 Sales"); purchases = acc(4, "SI8 Purchases"); custAcc = acc(5, "SI8 Customer");
                // The customer's Contact_Code holds its own account entry, custAcc; a sale on
                // account debits that entry.
                customer = Id("INSERT INTO tbl_Account (ContactName, Contact_Code, CompanyID) VALUES ('SI8 Customer', " + custAcc + ", 1) SELECT @@IDENTITY");
                int opening = Id("INSERT INTO TblVoucherHDR (VoucherNo, CompanyID) VALUES ('SI8/OPEN', 1) SELECT @@IDENTITY");
                // An opening voucher debits the customer's account by 100, so it has a balance
                // before any sale.
                UI.Db.Exec("INSERT INTO TblVoucherDTL (VoucherID, AccEntryID, AmountDeb, AmountCre) VALUES (" + opening + ", " + custAcc + ", 100, 0)");
                unit = Id("INSERT INTO tbl_Unit (Unit_title) VALUES ('SI8 box') SELECT @@IDENTITY");
                // The pen has no barcode and is found by name; the book has bookCode. Prices are
                // 10 and 25, both in the seeded unit.
                pen = Id("INSERT INTO tbl_Product (Prod_name, Barcode, Prod_Price, Unit_id, CompID) VALUES ('SI8 Pen', NULL, 10, " + unit + ", 1) SELECT @@IDENTITY");
                book = Id("INSERT INTO tbl_Product (Prod_name, Barcode, Prod_Price, Unit_id, CompID) VALUES ('SI8 Book', '" + bookCode + "', 25, " + unit + ", 1) SELECT @@IDENTITY");
                // Menu items are used only by the item sale screen.
                tea = Id("INSERT INTO tbl_Menu_Item (Mitem_Name) VALUES ('SI8 Tea') SELECT @@IDENTITY");
                coffee = Id("INSERT INTO tbl_Menu_Item (Mitem_Name) VALUES ('SI8 Coffee') SELECT @@IDENTITY");
                ready = true;
            }
            // This runs on every construction, outside the ready block, so each test starts with
            // the row pointing at this run's accounts.
            UI.Db.Exec("UPDATE tblMonthCloseing SET Sales = " + sales + ", Purchases = " + purchases + ", CodeSt = 0 WHERE CompID = 1");
        }

        /// <summary>Closes this test's screens without saving, so none is left asking to save when the run ends.</summary>
        public void Dispose()
        {
            // The list of children is taken on the UI thread, and each close is answered "No" so
            // nothing half-filled is saved.
            foreach (Form f in UI.Do(() => UI.Main.MdiChildren.Where(x => x is Frm_Sale || x is Frm_SaleA || x is frmItemSale || x is FrmIssue).ToArray()))
                UI.Dialog(() => f.Close(), "No");
        }

        /// <summary>
        /// A cash bill is saved, printed, found again, has a saved line deleted and is updated,
        /// with the voucher checked after each step.
        /// </summary>
        [Fact]
        public void SaleOnCashWithFindPrintDeleteAndUpdate()
        {
            Form s = Open<Frm_Sale>("Sale");
            UI.Do(() =>
            {
                Combo(s, "cbo_customer").SelectedValue = customer;
                Line(s, 0, "gdv_prod_name", pen);
                Line(s, 0, "Prchse_prod_qty", "3");
                // The second line is filled by barcode only, which must bring in the book's
                // product, rate and unit.
                Line(s, 1, "Barcode", bookCode);
                Combo(s, "cboAccCash").SelectedValue = cash;
            });
            // 3 × 10 for the pens plus 1 × 25 for the book gives 55.
            Assert.Equal("55", Text(s, "txt_total"));
            Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            // The bill number comes from the screen after saving and is used to find the new
            // Sale_id.
            string no = Text(s, "txt_sale_billno"), id = Row("SELECT Sale_id FROM tbl_Sale WHERE Sale_bill_no = '" + no + "'");
            // Choosing a cash account stores Sale_On 1, with company 1.
            Assert.Equal(customer + "|1|1", Row("SELECT Contact_id, Sale_On, CompID FROM tbl_Sale WHERE Sale_id = " + id));
            Assert.Equal(DateTime.Today, Day("SELECT Sale_date FROM tbl_Sale WHERE Sale_id = " + id));
            // Lines are ordered by SaleDet_id, so the pen comes before the book; each line takes
            // its unit from the product.
            Assert.Equal(pen + "|3.00|10.00|" + unit + ";" + book + "|1.00|25.00|" + unit, Rows("SELECT prod_id, prod_qty, Prod_rate, Unit_id FROM tbl_SaleDetail WHERE Sale_id = " + id + " ORDER BY SaleDet_id"));
            // The voucher named SL/ plus the bill number debits cash 55 and credits Sales 55.
            Assert.Equal(Voucher(cash, 55), Rows(VoucherSql(no)));

            UI.Do(() => Button(s, "btnPrint").PerformClick());
            string invoice = Invoice();
            Assert.Contains("BillNo\t" + no, invoice);
            Assert.Contains("SI8 Book", invoice);

            // After a save the button reads &Add New, so this click clears the screen before the
            // bill is loaded again.
            UI.Do(() => Button(s, "btn_sale_save").PerformClick()); // &Add New
            Find<frm_find_salerecord>(s, "dgv_findsale_frm", no);
            // A loaded bill shows &Update on the save button, &Cancel on the find button, and its
            // old total.
            Assert.Equal("&Update|&Cancel|55", UI.Do(() => Button(s, "btn_sale_save").Text + "|" + Button(s, "btn_purchase_find").Text + "|" + Text(s, "txt_total")));
            // The pen line's key is read before the delete, so the delete-log entry can be matched
            // exactly.
            string penLine = Row("SELECT SaleDet_id FROM tbl_SaleDetail WHERE Sale_id = " + id + " AND prod_id = " + pen);
            Assert.Equal("Are You Want to Delete ?", DeleteLine(s, 0, 6));
            // Deleting a saved line logs its DELETE statement text in TblDelLog; the match
            // includes its exact spacing.
            Assert.Equal("1", Row("SELECT COUNT(*) FROM TblDelLog WHERE Sql = 'DELETE FROM tbl_SaleDetail WHERE (SaleDet_id =" + penLine + ")'"));
            // The voucher drops to the book's 25 at once, before any save.
            Assert.Equal(Voucher(cash, 25), Rows(VoucherSql(no)));
            // With the pen line gone, the book is now row 0; its quantity becomes 2.
            UI.Do(() => Line(s, 0, "Prchse_prod_qty", "2"));
            Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            Assert.Equal(book + "|2.00", Rows("SELECT prod_id, prod_qty FROM tbl_SaleDetail WHERE Sale_id = " + id));
            // 2 × 25 = 50 replaces the voucher amounts on update.
            Assert.Equal(Voucher(cash, 50), Rows(VoucherSql(no)));
        }

        [Theory]
        [InlineData("Sale")]
        [InlineData("Sale (second screen)")]
        public void VoucherPostsToCashBankOrCustomerAndCreditsSales(string screen)
        {
            // on 1 sells against the cash account, 2 by cheque against the bank account, and 3 on
            // the customer's account.
            foreach (int on in new[] { 1, 2, 3 })
            {
                // Open closes the screen from the previous pass, so every pass starts on an empty
                // bill.
                Form s = screen == "Sale" ? Open<Frm_Sale>(screen) : (Form)Open<Frm_SaleA>(screen);
                // The customer's balance is summed over all vouchers so far, because earlier tests
                // change it.
                decimal opening = Convert.ToDecimal(Row("SELECT SUM(AmountDeb - AmountCre) FROM TblVoucherDTL WHERE AccEntryID = " + custAcc));
                UI.Do(() =>
                {
                    Combo(s, "cbo_customer").SelectedValue = customer;
                    if (on == 2) { Control<RadioButton>(s, "optCheque").Checked = true; Control<TextBox>(s, "txtCheque").Text = "CHQ-81"; }
                    // Tab 1 is the on-account sale, so no cash or bank account is picked there.
                    if (on == 3) Control<TabControl>(s, "xtraTabControl1").SelectedIndex = 1;
                    else Combo(s, "cboAccCash").SelectedValue = on == 1 ? cash : bank;
                    Line(s, 0, "gdv_prod_name", pen);
                });
                if (on == 3)
                {
                    Assert.Equal(opening, Convert.ToDecimal(Text(s, "txtOpening")));
                    // Opening balance plus the one pen at 10.
                    Assert.Equal(opening + 10, Convert.ToDecimal(Text(s, "txtBalance")));
                }
                Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
                string no = Text(s, "txt_sale_billno");
                Assert.Equal(on.ToString(), Row("SELECT Sale_On FROM tbl_Sale WHERE Sale_bill_no = '" + no + "'"));
                // Only the cheque sale stores its number on the voucher header; the others store
                // an empty value.
                Assert.Equal(on == 2 ? "CHQ-81" : "", Row("SELECT CheqNo FROM TblVoucherHDR WHERE VoucherNo = 'SL/" + no + "'"));
                // The debited account is cash, bank or the customer's own entry; Sales is always
                // credited 10.
                Assert.Equal(Voucher(on == 1 ? cash : on == 2 ? bank : custAcc, 10), Rows(VoucherSql(no)));
            }
        }

        [Fact]
        public void SecondScreenBillWithDeletedLinePrintAndSearchIntoSale()
        {
            Form s = Open<Frm_SaleA>("Sale (second screen)");
            UI.Do(() =>
            {
                Combo(s, "cbo_customer").SelectedValue = customer;
                Combo(s, "cboAccCash").SelectedValue = cash;
                Line(s, 0, "gdv_prod_name", pen);
                Line(s, 1, "gdv_prod_name", book);
                // The three lines are pen, book and pen; the first pen line is then deleted.
                Line(s, 2, "gdv_prod_name", pen);
            });
            // Column 5 is the delete icon on this screen. Removing row 0 leaves book 25 plus pen
            // 10, which is 35.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(s, 0, 5));
            Assert.Equal("35", Text(s, "txt_total"));
            Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            string no = Text(s, "txt_sale_billno");
            // Joined through the bill number and ordered by SaleDet_id, the saved lines are the
            // book and then the later pen.
            Assert.Equal(book + "|1.00;" + pen + "|1.00", Rows("SELECT prod_id, prod_qty FROM tbl_SaleDetail d INNER JOIN tbl_Sale s ON s.Sale_id = d.Sale_id WHERE Sale_bill_no = '" + no + "' ORDER BY SaleDet_id"));
            Assert.Equal(Voucher(cash, 35), Rows(VoucherSql(no)));

            UI.Do(() => Button(s, "btnPrint").PerformClick());
            Assert.Contains("BillNo\t" + no, Invoice());

            // Found from the second screen, the bill loads into the first sale screen,
            // Frm_Sale.Default, as the next assertion reads.
            Find<frm_find_salerecord>(s, "dgv_findsale_frm", no);
            Form sale = UI.Do(() => Frm_Sale.Default);
            Assert.Equal(no + "|&Update|35", UI.Do(() => Text(sale, "txt_sale_billno") + "|" + Button(sale, "btn_sale_save").Text + "|" + Text(sale, "txt_total")));
        }

        [Fact]
        public void SecondScreenUpdateCreditsSales()
        {
            Form s = Open<Frm_SaleA>("Sale (second screen)");
            UI.Do(() => { Combo(s, "cbo_customer").SelectedValue = customer; Combo(s, "cboAccCash").SelectedValue = cash; Line(s, 0, "gdv_prod_name", book); });
            Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            string no = Text(s, "txt_sale_billno");
            // Nothing in the program loads a bill into this screen; do what the sale finder does.
            UI.Do(() =>
            {
                Button(s, "btn_sale_save").PerformClick(); // &Add New
                // temp1 receives the bill's header values, in this SELECT's column order, before
                // fillrecord reads them into the screen.
                s.GetType().GetField("temp1").SetValue(s, UI.Db.GetRecords("SELECT Sale_id, Contact_id, Sale_date, Sale_bill_no, Sale_On FROM tbl_Sale WHERE Sale_bill_no = '" + no + "'"));
                Call(s, "fillrecord");
                // The label is set by hand, as it reads after a find, so the next click saves as
                // an update.
                Button(s, "btn_sale_save").Text = "&Update";
                Line(s, 0, "Prchse_prod_qty", "2");
            });
            Assert.Null(UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            // One book line at quantity 2 gives 50.
            Assert.Equal(Voucher(cash, 50), Rows(VoucherSql(no)));
        }

        [Fact]
        public void MissingLinesOrBillNumberAreRefused()
        {
            Form s = Open<Frm_Sale>("Sale");
            UI.Do(() => Combo(s, "cbo_customer").SelectedValue = customer);
            // A bill with no product lines is refused with a message, on both the sale and
            // issuance screens.
            Assert.Equal("Must Enter At least One Product Record", UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
            Form i = Open<FrmIssue>("Products Issuance");
            Assert.Equal("Must Enter At least One Product Record", UI.Dialog(() => Button(i, "btn_sale_save").PerformClick()));
            Form it = Open<frmItemSale>("Item Sale");
            // The item sale screen needs Add New before saving, and then refuses an empty bill
            // number.
            UI.Do(() => Button(it, "btnSave").PerformClick()); // Add New
            Assert.Equal("Please Enter BillNO !!!", UI.Dialog(() => Button(it, "btnSave").PerformClick()));
        }

        /// <summary>A product chosen in the new line's drop-down, as the user does, reaches the screen's rate and unit lookup.</summary>
        [Fact]
        public void ProductChosenInTheDropDownOfANewLineFillsRateAndUnit()
        {
            Form s = Open<Frm_Sale>("Sale");
            // Expected values are the name, rate 25.00, default quantity 1, the unit, total 25,
            // and two rows, because a new empty row follows.
            Assert.Equal("SI8 Book|25.00|1|" + unit + "|25|2", UI.Do(() =>
            {
                DataGridView g = Grid(s);
                // The value is chosen in the grid's own editing combo, so the screen's editing
                // handlers run as they do for a user.
                g.CurrentCell = g.Rows[0].Cells["gdv_prod_name"];
                g.BeginEdit(true);
                ((ComboBox)g.EditingControl).SelectedValue = book;
                g.EndEdit();
                DataGridViewRow line = g.Rows[0];
                return line.Cells["gdv_prod_name"].FormattedValue + "|" + line.Cells["prchse_prod_rate"].Value + "|" + line.Cells["Prchse_prod_qty"].Value
                    + "|" + line.Cells["dgv_Prchse_prod_Unit"].Value + "|" + Control<Control>(s, "txt_total").Text + "|" + g.Rows.Count;
            }));
        }

        /// <summary>The x of a new bill's last line, clicked, leaves the total of the line that stands.</summary>
        [Fact]
        public void DeletingTheLastLineTotalsTheLinesLeft()
        {
            Form s = Open<Frm_Sale>("Sale");
            UI.Do(() =>
            {
                Line(s, 0, "gdv_prod_name", pen);
                Line(s, 0, "Prchse_prod_qty", "3");
                Line(s, 1, "Barcode", bookCode);
            });
            // 3 × 10 + 25 = 55.
            Assert.Equal("55", Text(s, "txt_total"));
            // UI.Click hits column 6 of row 1, the book's delete icon, and answers "Yes".
            Assert.Equal("Are You Want to Delete ?", UI.Dialog(() => UI.Click(Grid(s), 6, 1), "Yes"));
            // The pen line's 30 remains, and the grid holds it plus the empty new row.
            Assert.Equal("30|2", UI.Do(() => Text(s, "txt_total") + "|" + Grid(s).Rows.Count));
        }

        [Fact]
        public void DuplicateBillNumberOrProductIsRefused()
        {
            // The screen numbers a new bill as the company's bill count plus one. With N bills
            // before, the inserted row makes N + 1, so the screen proposes N + 2, which is next.
            int next = Convert.ToInt32(Row("SELECT COUNT(Sale_id) FROM tbl_Sale WHERE CompID = 1")) + 2;
            int dup = Id("INSERT INTO tbl_Sale (Contact_id, Sale_date, Sale_bill_no, CompID, Sale_On) VALUES (" + customer + ", '2001-01-01', '" + next + "', 1, 1) SELECT @@IDENTITY");
            // finally removes the inserted bill even when an assertion fails, so later tests keep
            // their numbering.
            try
            {
                Form s = Open<Frm_Sale>("Sale");
                UI.Do(() => { Combo(s, "cbo_customer").SelectedValue = customer; Line(s, 0, "gdv_prod_name", pen); });
                Assert.Equal("bill number allready in use .... please enter another no.", UI.Dialog(() => Button(s, "btn_sale_save").PerformClick()));
                // Still one row with that number, so the refused save wrote nothing.
                Assert.Equal("1", Row("SELECT COUNT(*) FROM tbl_Sale WHERE Sale_bill_no = '" + next + "'"));
            }
            finally { UI.Db.Exec("DELETE FROM tbl_Sale WHERE Sale_id = " + dup); }
            Form a = Open<Frm_SaleA>("Sale (second screen)");
            UI.Do(() => { Combo(a, "cbo_customer").SelectedValue = customer; Line(a, 0, "gdv_prod_name", pen); Line(a, 1, "gdv_prod_name", pen); });
            // The second screen refuses a product entered twice on the same bill.
            Assert.Equal("Duplicate Products are not allowed.", UI.Dialog(() => Button(a, "btn_sale_save").PerformClick()));
        }

        [Fact]
        public void ItemSaleWithFindAndUpdate()
        {
            // The mask keeps the part after the leading 8 below 1048576, so the bill number stays
            // numeric and differs between runs.
            string no = "8" + (Environment.TickCount & 0xFFFFF);
            Form f = Open<frmItemSale>("Item Sale");
            UI.Do(() =>
            {
                Button(f, "btnSave").PerformClick(); // Add New
                // UI.Type enters a name not in the list, so the combo has no selected customer.
                UI.Type(Combo(f, "cobCustomer_Name"), "SI8 Nobody");
                Control<TextBox>(f, "txtbillno").Text = no;
                Control<TextBox>(f, "txtdetail").Text = "SI8 order";
            });
            // A customer typed who is not in the list, then a quantity that is not a number on a line
            // followed by a good line, are refused.
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => ItemLine(f, 0, tea, "5", "2q")));
            UI.Do(() => ItemLine(f, 1, coffee, "7", "1"));
            // The missing customer is reported before the quantity still wrong on row 0.
            Assert.Equal("Please select the Customer", UI.Dialog(() => Button(f, "btnSave").PerformClick()));
            UI.Do(() => Combo(f, "cobCustomer_Name").SelectedValue = customer);
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => Button(f, "btnSave").PerformClick()));
            // Neither refused save wrote a bill.
            Assert.Equal("0", Row("SELECT COUNT(*) FROM tbl_ItemSale WHERE ISale_Bill_No = '" + no + "'"));
            UI.Do(() => ItemLine(f, 0, tea, "5", "2"));
            // Rate 5 × quantity 2 gives 10.
            Assert.Equal("10", UI.Do(() => Grid(f).Rows[0].Cells["Item_TotalAmount"].Value.ToString()));
            Assert.Null(UI.Dialog(() => Button(f, "btnSave").PerformClick()));
            string id = Row("SELECT ISale_ID FROM tbl_ItemSale WHERE ISale_Bill_No = '" + no + "'");
            Assert.Equal(customer + "|SI8 order", Row("SELECT Contact_id, ISale_Detail FROM tbl_ItemSale WHERE ISale_ID = " + id));
            Assert.Equal(DateTime.Today, Day("SELECT ISale_Date FROM tbl_ItemSale WHERE ISale_ID = " + id));
            // Ordering by rate puts tea (5) before coffee (7).
            Assert.Equal(tea + "|2.00|5.00;" + coffee + "|1.00|7.00", Rows("SELECT Mitem_ID, ISale_Det_Qty, Rate FROM tbl_ItemSale_Detail WHERE ISale_id = " + id + " ORDER BY Rate"));

            Find<frm_FIS>(f, "dgv_finditemsale_frm", no);
            // The finder opens the bill in another frmItemSale, the one visible.
            Form loaded = UI.Do(() => UI.Main.MdiChildren.OfType<frmItemSale>().Single(x => x.Visible));
            Assert.NotSame(f, loaded);
            // The loaded bill shows Update, its number and detail, and an enabled grid.
            Assert.Equal("Update|" + no + "|SI8 order|True", UI.Do(() => Button(loaded, "btnSave").Text + "|" + Text(loaded, "txtbillno") + "|" + Text(loaded, "txtdetail") + "|" + Grid(loaded).Enabled));
            UI.Do(() =>
            {
                Combo(loaded, "cobCustomer_Name").SelectedValue = customer; // the loaded record does not carry its customer
                Control<TextBox>(loaded, "txtdetail").Text = "SI8 changed";
                ItemLine(loaded, 0, tea, "5", "3");
            });
            Assert.Null(UI.Dialog(() => Button(loaded, "btnSave").PerformClick()));
            Assert.Equal(customer + "|SI8 changed", Row("SELECT Contact_id, ISale_Detail FROM tbl_ItemSale WHERE ISale_ID = " + id));
            // Only the tea quantity changed, to 3; the coffee line is unchanged.
            Assert.Equal(tea + "|3.00|5.00;" + coffee + "|1.00|7.00", Rows("SELECT Mitem_ID, ISale_Det_Qty, Rate FROM tbl_ItemSale_Detail WHERE ISale_id = " + id + " ORDER BY Rate"));
        }

        [Fact]
        public void IssuanceWithPrintFindDeleteAndUpdate()
        {
            // Another company's issuance already holds the number this company's next one gets.
            string next = (Convert.ToInt32(Row("SELECT COUNT(Issue_id) FROM tblIssue WHERE CompID = 1")) + 1).ToString();
            // This row belongs to company 2; the later save must still take the same number, so
            // bill numbers count per company.
            int other = Id("INSERT INTO tblIssue (Contact_id, Issue_date, Issued_bill_no, CompID) VALUES (" + customer + ", '2001-01-01', '" + next + "', 2) SELECT @@IDENTITY");
            Form f = Open<FrmIssue>("Products Issuance");
            UI.Do(() => { UI.Type(Combo(f, "cbo_customer"), "SI8 Nobody"); Line(f, 0, "gdv_prod_name", pen); });
            // The quantity 2x on the pen line is refused when its edit ends.
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => Line(f, 0, "Prchse_prod_qty", "2x")));
            UI.Do(() =>
            {
                // Rows 1–3 add book, pen and book, so the grid holds four lines plus the empty new
                // row.
                Line(f, 1, "gdv_prod_name", book); Line(f, 1, "Prchse_prod_qty", "1");
                Line(f, 2, "gdv_prod_name", pen); Line(f, 2, "Prchse_prod_qty", "1");
                Line(f, 3, "gdv_prod_name", book); Line(f, 3, "Prchse_prod_qty", "1");
            });
            // Two lines selected and deleted together through the icon of the later one.
            DataGridView grid = UI.Do(() => Grid(f));
            // Rows 2 and 3 are selected together and the handler fires on row 3's icon in column
            // 2, leaving pen, book and the empty row.
            Assert.Equal("Are You Want to Delete ?", UI.Dialog(() =>
            {
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.CurrentCell = grid.Rows[3].Cells[2];
                grid.Rows[2].Selected = true;
                grid.Rows[3].Selected = true;
                Call(f, "dgv_Sale_detail_CellClick", grid, new DataGridViewCellEventArgs(2, 3));
            }, "Yes"));
            Assert.Equal(3, UI.Do(() => grid.Rows.Count));
            // A person typed who is not in the list, then the quantity that is not a number, are refused.
            Assert.Equal("choose the vendor", UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            UI.Do(() => Combo(f, "cbo_customer").SelectedValue = customer);
            // The vendor check comes first; once a customer is set, row 0's 2x is refused.
            Assert.Equal("please enter numeric values in Quantity and price fields", UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // No issuance under this number was written by the refused saves.
            Assert.Equal("0", Row("SELECT COUNT(*) FROM tblIssue WHERE CompID = 1 AND Issued_bill_no = '" + next + "'"));
            UI.Do(() => Line(f, 0, "Prchse_prod_qty", "2"));
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // The other company's row is removed once the save has shown it does not block the
            // number.
            UI.Db.Exec("DELETE FROM tblIssue WHERE Issue_id = " + other);
            string no = Text(f, "txt_sale_billno"), id = Row("SELECT Issue_id FROM tblIssue WHERE Issued_bill_no = '" + no + "' AND CompID = 1");
            Assert.Equal(next, no);
            Assert.Equal(customer.ToString(), Row("SELECT Contact_id FROM tblIssue WHERE Issue_id = " + id));
            Assert.Equal(DateTime.Today, Day("SELECT Issue_date FROM tblIssue WHERE Issue_id = " + id));
            // Ordered by line key: the pen at 2 and the book at 1.
            Assert.Equal(pen + "|2.00;" + book + "|1.00", Rows("SELECT prod_id, prod_qty FROM TblIssueDTL WHERE Issue_id = " + id + " ORDER BY Issu_DTL_ID"));

            UI.Do(() => Button(f, "btnPrint").PerformClick());
            // Printing hands the bill number to the invoice through Parm1.
            Assert.Equal(no, MyModule.Parm1);
            Assert.Contains("BillNo\t" + no, Invoice());
            UI.Do(() => Button(f, "btn_sale_save").PerformClick()); // &Add New
            Find<frm_find_issuerecord>(f, "dgv_findissue_frm", no);
            // The loaded bill shows &Update and &Cancel, and row 0 holds the pen.
            Assert.Equal("&Update|&Cancel|" + pen, UI.Do(() => Button(f, "btn_sale_save").Text + "|" + Button(f, "btn_purchase_find").Text + "|" + Grid(f).Rows[0].Cells["gdv_prod_name"].Value));
            string penLine = Row("SELECT Issu_DTL_ID FROM TblIssueDTL WHERE Issue_id = " + id + " AND prod_id = " + pen);
            // The issuance screen's delete icon is column 2; deleting the saved pen line logs its
            // statement.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(f, 0, 2));
            Assert.Equal("1", Row("SELECT COUNT(*) FROM TblDelLog WHERE Sql = 'DELETE FROM TblIssueDTL WHERE (Issu_DTL_ID =" + penLine + ")'"));
            // A line added since the load and deleted again is only taken off the screen.
            UI.Do(() => { Line(f, 1, "gdv_prod_name", pen); Line(f, 1, "Prchse_prod_qty", "4"); });
            // Row 1 was the empty last row, so Line added a line there, which is now deleted
            // again.
            Assert.Equal("Are You Want to Delete ?", DeleteLine(f, 1, 2));
            // The grid keeps the book and the empty row, and the database still holds only the
            // book.
            Assert.Equal("2|" + book + "|1.00", UI.Do(() => Grid(f).Rows.Count + "|" + Rows("SELECT prod_id, prod_qty FROM TblIssueDTL WHERE Issue_id = " + id)));
            // No log entry with an empty key appears for the line that was never saved.
            Assert.Equal("0", Row("SELECT COUNT(*) FROM TblDelLog WHERE Sql = 'DELETE FROM TblIssueDTL WHERE (Issu_DTL_ID =)'"));
            UI.Do(() => Line(f, 0, "Prchse_prod_qty", "5"));
            Assert.Null(UI.Dialog(() => Button(f, "btn_sale_save").PerformClick()));
            // The update saves the book at 5.
            Assert.Equal(book + "|5.00", Rows("SELECT prod_id, prod_qty FROM TblIssueDTL WHERE Issue_id = " + id));
        }

        // ---- helpers ----

        static int Id(string sql) { return Convert.ToInt32(UI.Db.ExenID(sql)); }

        /// <summary>
        /// Reads the first column of the first record as a date, compared with today because saves
        /// use today's date.
        /// </summary>
        static DateTime Day(string sql) { return Convert.ToDateTime(UI.Db.GetRecords(sql)[0]); }

        /// <summary>
        /// Joins the first record's fields with "|", e.g. the customer key, 1 and 1 for a cash
        /// sale.
        /// </summary>
        static string Row(string sql) { return string.Join("|", UI.Db.GetRecords(sql).Select(Convert.ToString)); }

        static string Rows(string sql)
        {
            // Every row of the first table becomes its fields joined with "|", and rows are joined
            // with ";", e.g. "12|3.00;13|1.00".
            return string.Join(";", UI.Db.FillDSet(sql).Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray.Select(Convert.ToString))));
        }

        static string VoucherSql(string no)
        {
            // Ordering by credit puts the debit line (credit 0.00) before the Sales credit.
            return "SELECT AccEntryID, AmountDeb, AmountCre FROM TblVoucherDTL WHERE VoucherID = (SELECT VoucherID FROM TblVoucherHDR WHERE VoucherNo = 'SL/" + no + "') ORDER BY AmountCre";
        }

        /// <summary>The voucher's lines: the debited account, then Sales credited.</summary>
        static string Voucher(int debit, int amount)
        {
            // The amount is whole and written with .00 as the database returns it; Voucher(cash,
            // 55) gives cash|55.00|0.00;sales|0.00|55.00, with the two keys.
            return debit + "|" + amount + ".00|0.00;" + sales + "|0.00|" + amount + ".00";
        }

        /// <summary>The text of the open invoice; then closes it (which hides the main window's export group again).</summary>
        static string Invoice()
        {
            return UI.Do(() =>
            {
                // The report renders as text with tab-separated fields, which the Contains checks
                // match.
                string text = Encoding.UTF8.GetString(MyModule.rpt.LocalReport.Render("Text"));
                Sale_Invce.Default.Close();
                return text;
            });
        }

        /// <summary>Opens the screen anew from the main menu (closing an earlier one without saving).</summary>
        static T Open<T>(string item) where T : Form
        {
            // Earlier instances are closed answering "No", so Single below finds just the new
            // screen.
            foreach (T old in UI.Do(() => UI.Main.MdiChildren.OfType<T>().ToArray()))
                UI.Dialog(() => old.Close(), "No");
            UI.Menu("Inventory", item);
            // Single throws unless the menu opened exactly one screen of this type.
            return UI.Do(() => UI.Main.MdiChildren.OfType<T>().Single());
        }

        /// <summary>
        /// Find searches nested controls too; indexing [0] throws when the name is absent.
        /// </summary>
        static TC Control<TC>(Form f, string name) where TC : Control { return (TC)f.Controls.Find(name, true)[0]; }
        static ComboBox Combo(Form f, string name) { return Control<ComboBox>(f, name); }
        static Button Button(Form f, string name) { return Control<Button>(f, name); }
        /// <summary>
        /// Text reads on the UI thread itself, so it can be called outside UI.Do.
        /// </summary>
        static string Text(Form f, string name) { return UI.Do(() => Control<Control>(f, name).Text); }
        /// <summary>
        /// Flat walks controls depth-first; the first grid found is the screen's line grid.
        /// </summary>
        static DataGridView Grid(Form f) { return f.Controls.OfType<Control>().SelectMany(Flat).OfType<DataGridView>().First(); }
        static System.Collections.Generic.IEnumerable<Control> Flat(Control c) { return new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(Flat)); }

        static object Call(object o, string method, params object[] args)
        {
            // Private event handlers are reached too; the arguments are passed as the event would
            // pass them.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>Types a value into a grid cell (a new line when row is the empty last one) and ends the edit as the grid does.</summary>
        static void Line(Form f, int row, string column, object value)
        {
            DataGridView g = Grid(f);
            g.CancelEdit(); // no editor of the grid's own stays open over the typed value
            // The last row is the grid's empty new row, so a real row is added in its place and a
            // fresh empty row stays last.
            if (row == g.Rows.Count - 1) g.Rows.Add();
            g.Rows[row].Cells[column].Value = value;
            // The end-edit handler is called directly; the tests rely on it for rate lookup,
            // totals and rejecting non-numeric quantities.
            Call(f, "dgv_Sale_detail_CellEndEdit", g, new DataGridViewCellEventArgs(g.Columns[column].Index, row));
        }

        static void ItemLine(Form f, int row, int item, string rate, string qty)
        {
            DataGridView g = Grid(f);
            if (row == g.Rows.Count - 1) g.Rows.Add();
            g.Rows[row].Cells["gdv_Item"].Value = item;
            g.Rows[row].Cells["gdv_Item_Rate"].Value = rate;
            g.Rows[row].Cells["dgv_itemQty"].Value = qty;
            // Rate and quantity go in as text, so the validated handler both checks them and
            // computes the line total.
            Call(f, "dgvItemSale_CellValidated", g, new DataGridViewCellEventArgs(g.Columns["dgv_itemQty"].Index, row));
        }

        /// <summary>Clicks the delete icon of a line (selecting its row, as the mouse does), answers Yes and gives back the question.</summary>
        static string DeleteLine(Form f, int row, int iconColumn)
        {
            DataGridView g = UI.Do(() => Grid(f));
            return UI.Dialog(() =>
            {
                // Mono's MDI sometimes leaves a maximized screen at title-bar size; the user maximizes it again.
                if (g.Height == 0) { f.WindowState = FormWindowState.Normal; f.WindowState = FormWindowState.Maximized; }
                // Rows are selected because the click handler deletes the selected rows, which
                // lets the issuance test delete two at once.
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                g.CurrentCell = g.Rows[row].Cells[iconColumn];
                g.Rows[row].Selected = true;
                Call(f, "dgv_Sale_detail_CellClick", g, new DataGridViewCellEventArgs(iconColumn, row));
            }, "Yes");
        }

        /// <summary>Presses the screen's find button and double-clicks the bill in the find dialog it shows.</summary>
        static void Find<TD>(Form screen, string gridName, string billNo) where TD : Form
        {
            // Sale and issuance screens name the button btn_purchase_find and the item sale screen
            // btnFindItemSale; whichever exists is used.
            Button find = UI.Do(() => screen.Controls.Find("btn_purchase_find", true).Concat(screen.Controls.Find("btnFindItemSale", true)).OfType<Button>().First());
            // BeginInvoke is used because the find dialog is modal, so the click only returns once
            // it closes, while this thread keeps going.
            IAsyncResult run = UI.Main.BeginInvoke((Action)find.PerformClick);
            // Waits up to 300 × 100 ms, 30 seconds, for the dialog to become visible.
            for (int i = 0; i < 300 && !UI.Do(() => Application.OpenForms.OfType<TD>().Any(d => d.Visible)); i++) Thread.Sleep(100);
            UI.Do(() =>
            {
                TD d = Application.OpenForms.OfType<TD>().First();
                DataGridView g = Control<DataGridView>(d, gridName);
                // Column 1 holds the bill number; the first matching row becomes current.
                g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[1].Value) == billNo).Cells[1];
                Call(d, gridName + "_DoubleClick", g, EventArgs.Empty);
            });
            // EndInvoke waits until the find click, and the dialog it showed, have finished.
            UI.Main.EndInvoke(run);
        }
    }
}
