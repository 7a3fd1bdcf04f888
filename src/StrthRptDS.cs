/*
 * Defines a typed DataSet for the strength report and fills its single table with per-class
 * figures from one SQL query. StrthRptDS adds DataTable1 when it is built: Class_Name followed by
 * thirteen int columns. DataTable1TableAdapter.Fill passes the class pattern and the cut-off date
 * after the SQL text, in the order of @p0 and @p1, and loads the result into that table.
 */
using System;
using System.Data;

namespace AccountSystem
{
    /// <summary>The strength report's data: one row per class, with the figures its hide boxes name.</summary>
    public class StrthRptDS : DataSet
    {
        public StrthRptDS()
        {
            DataSetName = "StrthRptDS";
            // The DataTable1 property finds this table by the name "DataTable1" set in its base
            // constructor. If the table were not added here, the indexer would return null.
            Tables.Add(new DataTable1DataTable());
        }

        public DataTable1DataTable DataTable1 { get { return (DataTable1DataTable)Tables["DataTable1"]; } }

        public class DataTable1DataTable : DataTable
        {
            public DataTable1DataTable() : base("DataTable1")
            {
                Columns.Add("Class_Name", typeof(string));
                // These names equal the aliases that the query in Fill selects. Class_Name is the
                // only string column.
                foreach (string count in new[] { "Totals", "Boarders", "Food", "DayScholars", "Transport", "StruckOff", "Withdraw", "Active", "Males", "Females", "Fee", "Paid", "Balance" })
                    Columns.Add(count, typeof(int));
            }
        }
    }
}

namespace AccountSystem.StrthRptDSTableAdapters
{
    /// <summary>
    /// For each class named like classLike: its students (all, boarders, with food, day scholars,
    /// with transport, by status and by sex), the fees of its slips up to the date (no arrears
    /// line, type 9), the payments dated up to the date, and the balance.
    /// </summary>
    public class DataTable1TableAdapter : TableAdapter
    {
        public int Fill(StrthRptDS.DataTable1DataTable table, string classLike, DateTime tillDate)
        {
            // Each LEFT OUTER JOIN keeps every class that matches @p0, even one with no students,
            // fees or payments; ISNULL turns the missing figures into 0. Students, fees and
            // payments are summed in separate grouped subqueries, so fee rows never multiply the
            // student counts. DayScholars counts every student whose Boarder is not 'true'.
            // Balance is Fee minus Paid, for example 12000 - 9500 = 2500. A class with payments
            // but no fees up to @p1 gets a negative balance.
            return Fill(table, @"SELECT tblClass.Class_Name, ISNULL(St.Totals, 0) AS Totals, ISNULL(St.Boarders, 0) AS Boarders, ISNULL(St.Food, 0) AS Food, ISNULL(St.DayScholars, 0) AS DayScholars, ISNULL(St.Transport, 0) AS Transport,
 ISNULL(St.StruckOff, 0) AS StruckOff, ISNULL(St.Withdraw, 0) AS Withdraw, ISNULL(St.Active, 0) AS Active, ISNULL(St.Males, 0) AS Males, ISNULL(St.Females, 0) AS Females,
 ISNULL(Fe.Fee, 0) AS Fee, ISNULL(Pa.Paid, 0) AS Paid, ISNULL(Fe.Fee, 0) - ISNULL(Pa.Paid, 0) AS Balance
FROM tblClass
LEFT OUTER JOIN (SELECT tblClassDetail.Class_ID, COUNT(tblStudentRecord.Std_ID) AS Totals, SUM(CASE WHEN tblStudentRecord.Boarder = 'true' THEN 1 ELSE 0 END) AS Boarders, SUM(CASE WHEN tblStudentRecord.Food = 'true' THEN 1 ELSE 0 END) AS Food,
  SUM(CASE WHEN tblStudentRecord.Boarder = 'true' THEN 0 ELSE 1 END) AS DayScholars, SUM(CASE WHEN tblStudentRecord.Transport = 'true' THEN 1 ELSE 0 END) AS Transport,
  SUM(CASE WHEN tblStudentRecord.S_Status = 'Struck Off' THEN 1 ELSE 0 END) AS StruckOff, SUM(CASE WHEN tblStudentRecord.S_Status = 'Withdrawn' THEN 1 ELSE 0 END) AS Withdraw, SUM(CASE WHEN tblStudentRecord.S_Status = 'Active' THEN 1 ELSE 0 END) AS Active,
  SUM(CASE WHEN tblStudentRecord.Std_Sex = 'Male' THEN 1 ELSE 0 END) AS Males, SUM(CASE WHEN tblStudentRecord.Std_Sex = 'Female' THEN 1 ELSE 0 END) AS Females
  FROM tblClassStudent INNER JOIN tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID INNER JOIN tblStudentRecord ON tblClassStudent.Std_ID = tblStudentRecord.Std_ID GROUP BY tblClassDetail.Class_ID) AS St ON tblClass.Class_ID = St.Class_ID
LEFT OUTER JOIN (SELECT tblClassDetail.Class_ID, SUM(tblFee_DTL.Fee) AS Fee FROM tblFee INNER JOIN tblFee_DTL ON tblFee.Fee_ID = tblFee_DTL.Fee_ID INNER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID
  WHERE (tblFee.Fee_Month <= @p1) AND (tblFee_DTL.Feetype_ID <> 9) GROUP BY tblClassDetail.Class_ID) AS Fe ON tblClass.Class_ID = Fe.Class_ID
LEFT OUTER JOIN (SELECT tblClassDetail.Class_ID, SUM(tblFee.Payment) AS Paid FROM tblFee INNER JOIN tblClassDetail ON tblFee.Class_ID = tblClassDetail.Class_det_ID
  WHERE (tblFee.DOP <= @p1) GROUP BY tblClassDetail.Class_ID) AS Pa ON tblClass.Class_ID = Pa.Class_ID
WHERE (tblClass.Class_Name LIKE @p0) ORDER BY tblClass.Class_Name", classLike, tillDate);
        }
    }
}
