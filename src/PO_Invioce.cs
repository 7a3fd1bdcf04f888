/*
 * Shows the purchase order for the bill number in MyModule.Parm1 and company MyModule.CompID. Each
 * time the form is shown, Fill loads the bill's lines and passes them to SetData with the heading
 * from Sale_Invce.Header.
 */
using System.Data;

namespace AccountSystem
{
    /// <summary>The purchase order of the purchase bill whose number is in MyModule.Parm1.</summary>
    public class PO_Invioce : ReportForm
    {
        public PO_Invioce() : base("Purchase Order", "AccountSystem.PO_Invioce.rdlc") { }

        public static PO_Invioce Default { get { return Shared<PO_Invioce>(); } }

        protected override void Fill()
        {
            // Parm1 and CompID bind to @p0 and @p1 in that order. Store, packing and account are
            // outer joins, so a line without them still appears.
            DataTable lines = TableAdapter.Query(new DataTable(), "SELECT tbl_Account.ContactName, tbl_Purchase.Purch_date, tbl_Purchase.Purch_bill_no, tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_qty, tbl_Purchase_Detail.Prod_rate, tbl_Purchase_Detail.Prod_qty * tbl_Purchase_Detail.Prod_rate AS Amount, tbl_Store.Str_name, tbl_Paking.Pakg_name, tbl_Purchase_Detail.PurchDet_exp_date FROM tbl_Purchase INNER JOIN tbl_Purchase_Detail ON tbl_Purchase.Purch_id = tbl_Purchase_Detail.Purch_id INNER JOIN tbl_Product ON tbl_Purchase_Detail.Prod_id = tbl_Product.Prod_id LEFT OUTER JOIN tbl_Store ON tbl_Purchase_Detail.Str_id = tbl_Store.Str_id LEFT OUTER JOIN tbl_Paking ON tbl_Purchase_Detail.Pakg_id = tbl_Paking.Pakg_id LEFT OUTER JOIN tbl_Account ON tbl_Purchase.Contact_id = tbl_Account.Contact_id WHERE tbl_Purchase.Purch_bill_no = @p0 AND tbl_Purchase.CompID = @p1 ORDER BY tbl_Purchase_Detail.PurchDet_id", MyModule.Parm1, MyModule.CompID);
            // The party column is titled "Vendor" here. Header also needs the Amount alias for the
            // total.
            SetData(lines, Sale_Invce.Header(lines, "ContactName", "Vendor", "Purch_date", "Purch_bill_no"));
        }
    }
}
