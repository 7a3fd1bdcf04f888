using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace AccountSystem
{
    /// <summary>What the reports' table adapters share: fill a typed table from a query with parameters.</summary>
    public abstract class TableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }

        protected TableAdapter() { ClearBeforeFill = true; }

        /// <summary>Runs the query with @p0, @p1, ... bound to the values, in order.</summary>
        protected int Fill(DataTable table, string sql, params object[] values)
        {
            using (SqlConnection cn = Value.MyDB.Open())
            {
                SqlCommand cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                if (ClearBeforeFill) table.Clear();
                return new SqlDataAdapter(cmd).Fill(table);
            }
        }
    }
}
