using System;
using System.Data;

namespace AccountSystem
{
    /// <summary>
    /// The fee reports' data: DataTable3 (payments between two dates, FeeRptClass2), DataTable5
    /// (the defaulters, FeeRptDefaulter) and DataTable6 (one student's slips, the defaulter
    /// drillthrough). The other tables are empty; they keep DataTable6 at Tables[5].
    /// </summary>
    public class FeeReportDS : DataSet
    {
        public FeeReportDS()
        {
            DataSetName = "FeeReportDS";
            Tables.Add(new DataTable("DataTable1"));
            Tables.Add(new DataTable("DataTable2"));
            Tables.Add(new DataTable3DataTable());
            Tables.Add(new DataTable("DataTable4"));
            Tables.Add(new DataTable5DataTable());
            Tables.Add(new DataTable6DataTable());
        }

        public DataTable3DataTable DataTable3 { get { return (DataTable3DataTable)Tables["DataTable3"]; } }
        public DataTable5DataTable DataTable5 { get { return (DataTable5DataTable)Tables["DataTable5"]; } }
        public DataTable6DataTable DataTable6 { get { return (DataTable6DataTable)Tables["DataTable6"]; } }

        public class DataTable3DataTable : DataTable
        {
            public DataTable3DataTable() : base("DataTable3")
            {
                Columns.Add("FeeRecNo", typeof(string));
                Columns.Add("DOP", typeof(DateTime));
                Columns.Add("Fee_Month", typeof(DateTime));
                Columns.Add("Adm_No", typeof(int));
                Columns.Add("Std_Name", typeof(string));
                Columns.Add("Class_Name", typeof(string));
                Columns.Add("Section_ID", typeof(string));
                Columns.Add("Payment", typeof(int));
            }
        }

        public class DataTable5DataTable : DataTable
        {
            public DataTable5DataTable() : base("DataTable5")
            {
                Columns.Add("Std_ID", typeof(int));
                Columns.Add("Adm_No", typeof(int));
                Columns.Add("Std_Name", typeof(string));
                Columns.Add("Father_Name", typeof(string));
                Columns.Add("Tel_Cell", typeof(string));
                Columns.Add("Class_Name", typeof(string));
                Columns.Add("Fee", typeof(int));
                Columns.Add("Paid", typeof(int));
                Columns.Add("Balance", typeof(int));
            }
        }

        public class DataTable6DataTable : DataTable
        {
            public DataTable6DataTable() : base("DataTable6")
            {
                Columns.Add("Std_ID", typeof(int));
                Columns.Add("Std_Name", typeof(string));
                Columns.Add("Father_Name", typeof(string));
                Columns.Add("Class_Name", typeof(string));
                Columns.Add("FeeRecNo", typeof(string));
                Columns.Add("Fee_Month", typeof(DateTime));
                Columns.Add("Due_Date", typeof(DateTime));
                Columns.Add("Fee", typeof(int));
                Columns.Add("Payment", typeof(int));
                Columns.Add("DOP", typeof(DateTime));
                Columns.Add("Remarks", typeof(string));
            }
        }
    }
}

namespace AccountSystem.FeeReportDSTableAdapters
{
    /// <summary>Every fee payment dated between the two days, with its student and class.</summary>
    public class DataTable3TableAdapter : TableAdapter
    {
        public int Fill(FeeReportDS.DataTable3DataTable table, DateTime from, DateTime to)
        {
            return Fill(table, "SELECT tblFee.FeeRecNo, tblFee.DOP, tblFee.Fee_Month, tblStudentRecord.Adm_No, tblStudentRecord.Std_Name, tblClass.Class_Name, tblClassDetail.Section_ID, tblFee.Payment FROM tblFee LEFT OUTER JOIN tblStudentRecord ON tblFee.Std_ID = tblStudentRecord.Std_ID LEFT OUTER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID LEFT OUTER JOIN tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE (tblFee.DOP BETWEEN @p0 AND @p1) ORDER BY tblClass.Class_Name, tblFee.DOP, tblFee.FeeRecNo", from, to);
        }
    }

    /// <summary>
    /// The defaulters of the classes named like classLike, by the rule of FeeRptDefaulter's
    /// totals: the fees (no arrears line, type 9) of the slips up to the fee month against the
    /// payments dated up to the payment date (or undated); a student is listed while fees exceed
    /// payments.
    /// </summary>
    public class DataTable5TableAdapter : TableAdapter
    {
        public int Fill(FeeReportDS.DataTable5DataTable table, DateTime tillPaymentDate, string classLike, DateTime tillFeeMonth)
        {
            return Fill(table, @"SELECT Rec.Std_ID, tblStudentRecord.Adm_No, tblStudentRecord.Std_Name, tblStudentRecord.Father_Name, tblStudentRecord.Tel_Cell, Rec.Class_Name, Rec.Fee, ISNULL(Pym.Paid, 0) AS Paid, Rec.Fee - ISNULL(Pym.Paid, 0) AS Balance
FROM (SELECT tblFee.Std_ID, tblClass.Class_Name, SUM(tblFee_DTL.Fee) AS Fee FROM tblFee INNER JOIN tblFee_DTL ON tblFee.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID INNER JOIN tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID
      WHERE (tblFee.Fee_Month <= @p2) AND (tblFee_DTL.Feetype_ID <> 9) GROUP BY tblFee.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE @p1)) AS Rec
LEFT OUTER JOIN (SELECT tblStudentRecord.Std_ID, SUM(tblFee.Payment) AS Paid FROM tblFee INNER JOIN tblStudentRecord ON tblFee.Std_ID = tblStudentRecord.Std_ID INNER JOIN tblCategory ON tblStudentRecord.Category_ID = tblCategory.Category_ID INNER JOIN tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID INNER JOIN tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID INNER JOIN tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID
      WHERE (tblFee.DOP <= @p0) OR (tblFee.DOP IS NULL) GROUP BY tblStudentRecord.Std_ID, tblClass.Class_Name HAVING (tblClass.Class_Name LIKE @p1)) AS Pym ON Rec.Std_ID = Pym.Std_ID
LEFT OUTER JOIN tblStudentRecord ON Rec.Std_ID = tblStudentRecord.Std_ID
WHERE (Rec.Fee - ISNULL(Pym.Paid, 0) > 0) ORDER BY Rec.Class_Name, tblStudentRecord.Std_Name", tillPaymentDate, classLike, tillFeeMonth);
        }
    }

    /// <summary>One student's fee slips of the classes named like classLike, each with its fees (no arrears line) and payment.</summary>
    public class DataTable6TableAdapter : TableAdapter
    {
        public int Fill(FeeReportDS.DataTable6DataTable table, int stdId, string classLike)
        {
            return Fill(table, "SELECT tblFee.Std_ID, tblStudentRecord.Std_Name, tblStudentRecord.Father_Name, tblClass.Class_Name, tblFee.FeeRecNo, tblFee.Fee_Month, tblFee.Due_Date, (SELECT ISNULL(SUM(tblFee_DTL.Fee), 0) FROM tblFee_DTL WHERE (tblFee_DTL.Fee_ID = tblFee.Fee_ID) AND (tblFee_DTL.Feetype_ID <> 9)) AS Fee, tblFee.Payment, tblFee.DOP, tblFee.Remarks FROM tblFee INNER JOIN tblStudentRecord ON tblFee.Std_ID = tblStudentRecord.Std_ID INNER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID INNER JOIN tblClass ON tblClassDetail.Class_ID = tblClass.Class_ID WHERE (tblFee.Std_ID = @p0) AND (tblClass.Class_Name LIKE @p1) ORDER BY tblFee.Fee_Month, tblFee.FeeRecNo", stdId, classLike);
        }
    }
}
