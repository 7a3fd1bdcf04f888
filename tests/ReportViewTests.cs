/*
 * Checks that the invoice window prints only the bill named in MyModule.Parm1, and that the main
 * window exports exactly the rendered text. The test seeds a customer and two one-line bills for
 * different products, then opens Sale_Invce as an MDI child of FrmMain. While the invoice is open
 * it checks the export group is shown, clicks its first button and compares the written file with
 * the rendered text. It then checks that closing the invoice hides the group again.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace AccountSystem.Tests
{
    /// <summary>The invoice windows the bill screens open, and the main window's export of the open report.</summary>
    public class ReportViewTests
    {
        static int Id(string sql) { return Convert.ToInt32(UI.Db.ExenID(sql)); }

        [Fact]
        public void SaleInvoiceShowsTheBillOfParm1AndExportWritesIt()
        {
            // The company row is only added when it is missing, so the test can run again on the
            // same database.
            UI.Db.Exec("INSERT INTO TblCompany (CompID, CompName) SELECT 1, 'Test Company' WHERE NOT EXISTS (SELECT 1 FROM TblCompany WHERE CompID = 1)");
            int customer = Id("INSERT INTO tbl_Account (ContactName, CompanyID) VALUES ('RV Customer', 1) SELECT @@IDENTITY");
            int pen = Id("INSERT INTO tbl_Product (Prod_name, CompID) VALUES ('RV Pen', 1) SELECT @@IDENTITY");
            int book = Id("INSERT INTO tbl_Product (Prod_name, CompID) VALUES ('RV Book', 1) SELECT @@IDENTITY");
            // Each bill has its own product, so a product name in the output tells which bill was
            // rendered.
            foreach (var bill in new[] { Tuple.Create("RV-1", pen), Tuple.Create("RV-2", book) })
            {
                int sale = Id("INSERT INTO tbl_Sale (Contact_id, Sale_date, Sale_bill_no, CompID) VALUES (" + customer + ", '2026-12-01', '" + bill.Item1 + "', 1) SELECT @@IDENTITY");
                UI.Db.Exec("INSERT INTO tbl_SaleDetail (Sale_id, prod_id, prod_qty, Prod_rate) VALUES (" + sale + ", " + bill.Item2 + ", 3, 2.5)");
            }
            // Parm1 must be set before Show, because it picks the bill the invoice loads.
            MyModule.Parm1 = "RV-1";
            UI.Do(() => { Sale_Invce.Default.MdiParent = FrmMain.Default; Sale_Invce.Default.Show(); });
            string shown = UI.Do(() => Encoding.UTF8.GetString(MyModule.rpt.LocalReport.Render("Text")));
            Assert.Contains("Customer\tRV Customer", shown);
            // The one RV-1 line gives 3 × 2.5 = 7.50.
            Assert.Contains("Total\t7.50", shown);
            Assert.Contains("RV Pen\t\t3.00\t2.50\t7.50", shown);
            Assert.DoesNotContain("RV Book", shown);
            // The company name is read back from the table rather than written into the test.
            Assert.Contains(new MyModule().GetRecords("SELECT CompName FROM TblCompany WHERE CompID = 1")[0], shown);
            Assert.True(UI.Do(() => UI.Main.grpExport2.Visible));

            string file = Path.Combine(Path.GetTempPath(), "rv-export.txt");
            // The file is removed first, so one left from an earlier run cannot make the later
            // equality pass.
            File.Delete(file);
            // The second argument to UI.Dialog is the answer given to the dialog the export click
            // opens.
            UI.Dialog(() => ((System.Windows.Forms.Button)UI.Main.grpExport2.Controls[0]).PerformClick(), file);
            Assert.Equal(shown, File.ReadAllText(file));
            UI.Do(() => Sale_Invce.Default.Close());
            Assert.False(UI.Do(() => UI.Main.grpExport2.Visible));
        }
    }
}
