/*
 * Holds one company's heading data: a typed DataSet whose only table, TblCompany, has the columns
 * CompID, CompName, Address and Phone. A table adapter fills that table with the TblCompany row
 * for a given company id.
 */
using System.Data;

namespace AccountSystem
{
    /// <summary>The company heading that every report shows (its DataSet2).</summary>
    public class CompanyLogo : DataSet
    {
        public CompanyLogo()
        {
            DataSetName = "CompanyLogo";
            Tables.Add(new TblCompanyDataTable());
        }

        /// <summary>
        /// Finds the table by the name passed to the base constructor below, so the two names must
        /// stay the same; if they differ, this property returns null.
        /// </summary>
        public TblCompanyDataTable TblCompany { get { return (TblCompanyDataTable)Tables["TblCompany"]; } }

        public class TblCompanyDataTable : DataTable
        {
            public TblCompanyDataTable() : base("TblCompany")
            {
                Columns.Add("CompID", typeof(int));
                Columns.Add("CompName", typeof(string));
                Columns.Add("Address", typeof(string));
                Columns.Add("Phone", typeof(string));
            }
        }
    }
}

namespace AccountSystem.CompanyLogoTableAdapters
{
    public class TblCompanyTableAdapter : TableAdapter
    {
        public int Fill(CompanyLogo.TblCompanyDataTable table, int compId)
        {
            return Fill(table, "SELECT CompID, CompName, Address, Phone FROM TblCompany WHERE CompID = @p0", compId);
        }
    }
}
