using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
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
            // Mono puts the name chosen in the drop-down into the cell, reads it back as the type of
            // the cell's value (an id is no name), commits the drop-down's text even when the user
            // chose nothing, and shows the cell's value as it is. So the name becomes the id again
            // before the screen's CellEndEdit, an edited cell keeps its id as text, the drop-down
            // shows the cell's own choice, and the id shows as its name.
            Action<ComboBox, object> choose = (box, id) =>
            {
                box.SelectedIndex = -1;
                foreach (DataRow r in t.Rows)
                    if (Convert.ToString(r[0]) == Convert.ToString(id))
                        box.SelectedValue = r[0];
            };
            grid.CellValueChanged += (s, e) =>
            {
                if (e.ColumnIndex != column.Index || e.RowIndex < 0) return;
                DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                foreach (DataRow r in t.Rows)
                    if (cell.Value is string && Convert.ToString(r[1]) == (string)cell.Value && !r[0].Equals(cell.Value))
                        cell.Value = r[0];
                if (!cell.IsInEditMode || !(grid.EditingControl is ComboBox)) return;
                if (cell.Value != null && !(cell.Value is string))
                    cell.Value = Convert.ToString(cell.Value);
                else
                    choose((ComboBox)grid.EditingControl, cell.Value);
            };
            grid.CellFormatting += (s, e) =>
            {
                if (e.ColumnIndex != column.Index || e.Value == null) return;
                foreach (DataRow r in t.Rows)
                    if (Convert.ToString(r[0]) == Convert.ToString(e.Value))
                    {
                        e.Value = r[1];
                        break;
                    }
            };
            grid.EditingControlShowing += (s, e) =>
            {
                if (!(e.Control is ComboBox) || grid.CurrentCell.ColumnIndex != column.Index) return;
                choose((ComboBox)e.Control, grid.CurrentCell.Value);
                if (grid.CurrentCell.Value != null && !(grid.CurrentCell.Value is string))
                    grid.CurrentCell.Value = Convert.ToString(grid.CurrentCell.Value);
            };
            NewLineOnChange(grid);
        }

        // Mono keeps the line being filled in as the grid's empty last line until its edit has
        // ended, and reads that line's cells as empty meanwhile, so the screen's CellEndEdit sees
        // nothing chosen or typed; as on .NET, the line becomes a real one once something is.
        static void NewLineOnChange(DataGridView grid)
        {
            const BindingFlags inside = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo editingRow = typeof(DataGridView).GetField("editing_row", inside);
            if (editingRow == null) return;
            Control editor = null;
            EventHandler changed = (s, e) =>
            {
                ComboBox box = editor as ComboBox;
                if ((editor.Text == "" && (box == null || box.SelectedIndex < 0)) || grid.CurrentCell == null || grid.CurrentCell.RowIndex != grid.NewRowIndex) return;
                editingRow.SetValue(grid, null);
                typeof(DataGridView).GetField("new_row_editing", inside).SetValue(grid, false);
                typeof(DataGridView).GetMethod("PrepareEditingRow", inside).Invoke(grid, new object[] { true, false });
            };
            grid.CellBeginEdit += (s, e) =>
            {
                if (editor == null) return;
                editor.TextChanged -= changed;
                if (editor is ComboBox) ((ComboBox)editor).SelectedIndexChanged -= changed;
            };
            // Mono also raises CellValidated before the cell takes the edited value: again once it has.
            MethodInfo validated = typeof(DataGridView).GetMethod("OnCellValidated", inside);
            grid.CellValueChanged += (s, e) =>
            {
                if (grid.IsCurrentCellInEditMode && grid.CurrentCell.RowIndex == e.RowIndex && grid.CurrentCell.ColumnIndex == e.ColumnIndex)
                    validated.Invoke(grid, new object[] { e });
            };
            grid.EditingControlShowing += (s, e) =>
            {
                editor = e.Control;
                editor.TextChanged += changed;
                if (editor is ComboBox) ((ComboBox)editor).SelectedIndexChanged += changed;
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

        /// <summary>Runs the command's INSERT and gives back the new id.</summary>
        public object ExenID(SqlCommand cmd)
        {
            cmd.CommandText += " SELECT @@IDENTITY";
            using (SqlConnection cn = Open())
            {
                cmd.Connection = cn;
                return cmd.ExecuteScalar();
            }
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
