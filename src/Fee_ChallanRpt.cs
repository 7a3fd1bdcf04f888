using System;
using System.Data;
using System.Globalization;

namespace AccountSystem
{
    /// <summary>
    /// The fee challans of one month (MyModule.Parm2, "MMM yyyy") for a class (ParmC) and section
    /// (Parm3, '%' for all), of one student (Parm1, a Std_ID) or all ('%'): a row per fee line.
    /// </summary>
    public class Fee_ChallanRpt : ReportForm
    {
        public Fee_ChallanRpt() : base("Fee Challan", "AccountSystem.Fee_ChallanRpt.rdlc") { }

        public static Fee_ChallanRpt Default { get { return Shared<Fee_ChallanRpt>(); } }

        protected override void Fill()
        {
            DateTime month = DateTime.ParseExact(MyModule.Parm2, "MMM yyyy", CultureInfo.CurrentCulture);
            DataTable lines = TableAdapter.Query(new DataTable(), "SELECT tblFee.FeeRecNo, tblStudentRecord.Adm_No, tblStudentRecord.Std_Name, tblStudentRecord.Father_Name, tblClass.Class_Name + ' ' + ISNULL(tblClassDetail.Section_ID, '') AS Class, tblFee.Fee_Month, tblFee.Due_Date, tblFee.Remarks, tblFeeType.FeeName, tblFee_DTL.Fee, (SELECT SUM(d.Fee) FROM tblFee_DTL AS d WHERE d.Fee_ID = tblFee.Fee_ID) AS Total FROM tblFee INNER JOIN tblFee_DTL ON tblFee.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN tblFeeType ON tblFee_DTL.Feetype_ID = tblFeeType.Feetype_ID INNER JOIN tblStudentRecord ON tblFee.Std_ID = tblStudentRecord.Std_ID INNER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID INNER JOIN tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE CONVERT(varchar, tblFee.Std_ID) LIKE @p0 AND tblFee.Fee_Month >= @p1 AND tblFee.Fee_Month < @p2 AND tblClassDetail.Class_ID = @p3 AND tblClassDetail.Section_ID LIKE @p4 ORDER BY CONVERT(int, tblFee.FeeRecNo), tblFee_DTL.ID", MyModule.Parm1, month, month.AddMonths(1), MyModule.ParmC, MyModule.Parm3);
            lines.Columns.Add("FeeMonth");
            lines.Columns.Add("DueDate");
            foreach (DataRow r in lines.Rows)
            {
                r["FeeMonth"] = Convert.ToDateTime(r["Fee_Month"]).ToString("MMM yyyy");
                r["DueDate"] = r["Due_Date"] is DateTime ? ((DateTime)r["Due_Date"]).ToString("dd MMM yyyy") : "";
            }
            SetData(lines);
        }
    }
}
