using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Value
{
    /// <summary>
    /// The program's data access: each call opens its own connection from the "AccountSystem"
    /// connection string of App.config and runs the given SQL as it is.
    /// </summary>
    public class MyDB
    {
        internal static SqlConnection Open()
        {
            SqlConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["AccountSystem"].ConnectionString);
            cn.Open();
            return cn;
        }

        /// <summary>The first row's raw values (a bit column as bool); an empty array when there is no row.</summary>
        public object[] GetRecords(string sql)
        {
            using (SqlConnection cn = Open())
            using (SqlDataReader rd = new SqlCommand(sql, cn).ExecuteReader())
            {
                if (!rd.Read()) return new object[0];
                object[] values = new object[rd.FieldCount];
                rd.GetValues(values);
                return values;
            }
        }

        public DataSet FillDSet(string sql)
        {
            using (SqlConnection cn = Open())
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(sql, cn).Fill(ds);
                return ds;
            }
        }

        /// <summary>Column 0 is the value, column 1 the text shown.</summary>
        public void fillCombo(ComboBox combo, string sql)
        {
            DataTable t = FillDSet(sql).Tables[0];
            combo.DataSource = null;
            combo.ValueMember = t.Columns[0].ColumnName;
            combo.DisplayMember = t.Columns[1].ColumnName;
            combo.DataSource = t;
        }

        public void fillGrdCombo(DataGridViewComboBoxColumn column, string sql)
        {
            DataTable t = FillDSet(sql).Tables[0];
            column.ValueMember = t.Columns[0].ColumnName;
            column.DisplayMember = t.Columns[1].ColumnName;
            column.DataSource = t;
            // Mono hands the list to the column's template cell only, so each row's cell gets it
            // too, or its drop-down opens empty.
            DataGridView grid = column.DataGridView;
            if (grid == null) return;
            DataGridViewRowsAddedEventHandler give = (s, e) =>
            {
                for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
                {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)grid.Rows[i].Cells[column.Index];
                    cell.DataSource = column.DataSource;
                    cell.ValueMember = column.ValueMember;
                    cell.DisplayMember = column.DisplayMember;
                }
            };
            give(grid, new DataGridViewRowsAddedEventArgs(0, grid.Rows.Count));
            grid.RowsAdded += give;
            // Mono also puts the text chosen in the drop-down into the cell instead of its value,
            // and without telling: the value is put back whenever a cell is entered.
            grid.CellEnter += (s, e) =>
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    string shown = row.Cells[column.Index].Value as string;
                    foreach (DataRow r in t.Rows)
                        if (shown != null && Convert.ToString(r[1]) == shown && !r[0].Equals(shown))
                            row.Cells[column.Index].Value = r[0];
                }
            };
        }

        public void fillGrid(DataGridView grid, string sql)
        {
            grid.DataSource = FillDSet(sql).Tables[0];
        }

        /// <summary>True when the query returns no row.</summary>
        public bool RecordChk(string sql)
        {
            return GetRecords(sql).Length == 0;
        }

        /// <summary>Runs an INSERT followed by SELECT @@IDENTITY and gives back the new id.</summary>
        public object ExenID(string sql)
        {
            using (SqlConnection cn = Open())
                return new SqlCommand(sql, cn).ExecuteScalar();
        }

        /// <summary>Rows affected.</summary>
        public int Exec(string sql)
        {
            using (SqlConnection cn = Open())
                return new SqlCommand(sql, cn).ExecuteNonQuery();
        }

        public void CmdExe(SqlCommand cmd)
        {
            using (SqlConnection cn = Open())
            {
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Empties the text inputs in the group.</summary>
        public void ClearGroup(GroupBox box)
        {
            foreach (Control c in box.Controls)
                if (c is TextBox) c.Text = "";
        }
    }
}
