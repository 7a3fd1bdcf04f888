/*
 * Shows the sale invoice for the bill number in MyModule.Parm1 and company MyModule.CompID, one
 * row per sale line. Header builds the report parameters that this form and PO_Invioce both use.
 */
using System;
using System.Data;
using Microsoft.Reporting.WinForms;

namespace AccountSystem
{
    /// <summary>The sale invoice of the bill whose number is in MyModule.Parm1.</summary>
    public class Sale_Invce : ReportForm
    {
        public Sale_Invce() : base("Sale Invoice", "AccountSystem.Sale_Invce.rdlc") { }

        public static Sale_Invce Default { get { return Shared<Sale_Invce>(); } }

        protected override void Fill()
        {
            // The product join is inner, so a line whose product is gone drops out. Unit and
            // customer are outer joins and may come back empty.
            DataTable lines = TableAdapter.Query(new DataTable(), "SELECT tbl_Account.ContactName, tbl_Sale.Sale_date, tbl_Sale.Sale_bill_no, tbl_Product.Prod_name, tbl_Unit.Unit_title, tbl_SaleDetail.prod_qty, tbl_SaleDetail.Prod_rate, tbl_SaleDetail.prod_qty * tbl_SaleDetail.Prod_rate AS Amount FROM tbl_Sale INNER JOIN tbl_SaleDetail ON tbl_Sale.Sale_id = tbl_SaleDetail.Sale_id INNER JOIN tbl_Product ON tbl_SaleDetail.prod_id = tbl_Product.Prod_id LEFT OUTER JOIN tbl_Unit ON tbl_SaleDetail.Unit_id = tbl_Unit.Unit_id LEFT OUTER JOIN tbl_Account ON tbl_Sale.Contact_id = tbl_Account.Contact_id WHERE tbl_Sale.Sale_bill_no = @p0 AND tbl_Sale.CompID = @p1 ORDER BY tbl_SaleDetail.SaleDet_id", MyModule.Parm1, MyModule.CompID);
            SetData(lines, Header(lines, "ContactName", "Customer", "Sale_date", "Sale_bill_no"));
        }

        /// <summary>The bill's party, date, number and total, taken from its first line.</summary>
        internal static ReportParameter[] Header(DataTable lines, string party, string partyTitle, string date, string billNo)
        {
            // An empty table gives blank party and date. BillNo falls back to Parm1, so the report
            // still names the bill that was asked for.
            DataRow first = lines.Rows.Count > 0 ? lines.Rows[0] : null;
            // partyTitle is the report parameter's own name. Total sums the Amount column over all
            // rows, e.g. lines of 2×5 and 3×4 give "22".
            return new[]
            {
                new ReportParameter(partyTitle, first == null ? "" : Convert.ToString(first[party])),
                new ReportParameter("Date", first == null ? "" : Convert.ToDateTime(first[date]).ToString("dd MMM yyyy")),
                new ReportParameter("BillNo", first == null ? MyModule.Parm1 : Convert.ToString(first[billNo])),
                new ReportParameter("Total", Convert.ToString(lines.Compute("SUM(Amount)", ""))),
            };
        }
    }
}
