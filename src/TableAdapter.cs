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

        protected int Fill(DataTable table, string sql, params object[] values)
        {
            if (ClearBeforeFill) table.Clear();
            return Query(table, sql, values).Rows.Count;
        }

        /// <summary>Adds the query's rows to the table, with @p0, @p1, ... bound to the values in order.</summary>
        internal static DataTable Query(DataTable table, string sql, params object[] values)
        {
            using (SqlConnection cn = Value.MyDB.Open())
            {
                SqlCommand cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                new SqlDataAdapter(cmd).Fill(table);
                return table;
            }
        }
    }
}
