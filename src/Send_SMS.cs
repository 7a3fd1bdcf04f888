/*
 * Builds a list of cell numbers for the students of one class and section, then queues a typed
 * message to each of them as rows in the SMS_OUT table. On load the class and section lists are
 * filled. A change in either list reruns FillStudents, which reloads the grid with each student's
 * Std_ID and number. Rows can be dropped through the grid's image column or its context menu
 * before Send. Send inserts one row per remaining number and appends a count to the read-only log
 * box. The form is also reachable as one shared instance through Default.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DevExpress.XtraEditors;
using Value;
using System.Data;
using System.Data.SqlClient;

namespace AccountSystem
{
    public partial class Send_SMS : System.Windows.Forms.Form
    {
        /// <summary>
        /// The shared instance handed out by Default, set either by the constructor or by Default
        /// itself.
        /// </summary>
        private static Send_SMS defaultInstance;

        /// <summary>
        /// Database helper used for every lookup, query and insert on this form.
        /// </summary>
        MyDB fn = new MyDB();
        public Send_SMS()
        {
            InitializeComponent();

            // The first form built becomes the shared one, even when it is made with new instead
            // of Default, and is cleared from it on close.
            if ((defaultInstance == null))
            {
                defaultInstance = this;
                FormClosed += defaultInstance_FormClosed;
            }
        }

        /// <summary>
        /// Returns the shared form and builds one if none exists, so callers get the same window
        /// until it is closed.
        /// </summary>
        public static Send_SMS Default
        {
            get
            {
                if ((defaultInstance == null))
                {
                    defaultInstance = new Send_SMS();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }
        /// <summary>
        /// The section list gets an extra '%' item shown as All. FillStudents matches sections with
        /// LIKE, so picking that item selects every section of the class.
        /// </summary>
        private void AccountChart_Load(object sender, System.EventArgs e)
        {
            fn.fillCombo(Class_IDComboBox, "SELECT Class_ID, Class_Name FROM tblClass");
            fn.fillCombo(comboBox1, "SELECT Section_ID, Section_ID AS Expr1 FROM tblSections union select '%','All'");
            // The name column's lookup list has Std_ID as its first column, which is the value
            // FillStudents later writes into that column.
            fn.fillGrdCombo(gdv_prod_name, "SELECT tblStudentRecord.Std_ID, Convert(varchar,tblStudentRecord.Adm_No)+' '+tblStudentRecord.Std_Name + N'/' + tblStudentRecord.Father_Name AS Stud FROM tblStudentRecord INNER JOIN  tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID INNER JOIN  tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID");
            
        }
        private void FillStudents()
        {
            try
            {
                int classId;
                // Leaves the grid untouched when the class value is not a whole number, such as
                // while no class is picked.
                if (!int.TryParse(Convert.ToString(Class_IDComboBox.SelectedValue), out classId))
                {
                    return;
                }
                // Single quotes are doubled because the section is placed inside a quoted SQL
                // literal.
                string section = Convert.ToString(comboBox1.SelectedValue).Replace("'", "''");
                DataSet ds = fn.FillDSet("SELECT tblStudentRecord.Std_ID,tblStudentRecord.Tel_Cell FROM tblStudentRecord INNER JOIN  tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID INNER JOIN  tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID WHERE (tblClassDetail.Session_ID = 1) AND (tblClassDetail.Section_ID Like N'" + section + "') AND (tblClassDetail.Class_ID = " + classId + ")");
                dgv_Sale_detail.Rows.Clear();
                // The grid keeps its new-row placeholder at the end, so added rows sit above it.
                // For 3 students, this Add makes the count 2, the loop adds one more row after row
                // 0 and after row 1 (count 4) and none after row 2, leaving 3 filled rows plus the
                // placeholder.
                dgv_Sale_detail.Rows.Add();
                for (int i = 0; (i <= (ds.Tables[0].Rows.Count - 1)); i++)
                {
                    // Column 0 gets the Std_ID, shown through the lookup list, and column 1 gets
                    // the cell number.
                    dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value = ds.Tables[0].Rows[i][0];
                    dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value = ds.Tables[0].Rows[i][1];
                    if ((dgv_Sale_detail.Rows.Count < (ds.Tables[0].Rows.Count + 1)))
                    {
                        dgv_Sale_detail.Rows.Add();
                    }
                }
            }
            catch (Exception ex)
            {
                // The grid is left as it was, so the user is told that the list was not refreshed.
                MessageBox.Show(ex.Message);
            }
        }

        private void Class_IDComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            FillStudents();
        }

        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            FillStudents();
        }

        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 2 is the x image column, and every cell in it shows the close image as a
            // delete button.
            if (e.ColumnIndex == 2)
            {
                e.Value = global::My.Resources.Resources.close;
            }
        }

        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Full-row selection over the image column makes a click there select the whole row,
            // which CellClick then removes; elsewhere single cells can be selected.
            if (e.ColumnIndex == 2)
            {
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                // Removes every selected row; a row that cannot be removed, such as the new-row
                // placeholder, is passed over by the empty catch.
                foreach (DataGridViewRow dg in dgv_Sale_detail.SelectedRows)
                {
                    try
                    {
                        dgv_Sale_detail.Rows.Remove(dg);
                    }
                    catch
                    {
                        
                    }
                }

            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
                MessageBox.Show("Please enter message first ...");
            else
            {
                // Counts only the rows actually queued, and feeds both the log line and the
                // message box, also when sending stops partway.
                int c = 0;
                try
                {
                    // Count - 1 leaves out the last row, the grid's new-row placeholder.
                    for (int i = 0; i < dgv_Sale_detail.Rows.Count - 1; i++)
                    {
                        // A fresh command for each row keeps the two parameters from being added
                        // twice to the same command.
                        SqlCommand cmd = new SqlCommand();
                        cmd.CommandText = "INSERT INTO SMS_OUT(receiver, msg, operator, msgtype, sender, reference, status)VALUES (@receiver,@msg, N'vodafone1', N'SMS:TEXT', N'+920000000000', N'nill', N'send')"; 

                        // Numbers stored as 0 are skipped and not counted.
                        if (dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString() != "0")
                        {
                            cmd.Parameters.AddWithValue("@msg", textBox1.Text);
                            cmd.Parameters.AddWithValue("@receiver", dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value.ToString());
                            fn.CmdExe(cmd);
                            c = c + 1;
                        }

                    }
                    // Appends to the read-only log box so that earlier send results stay visible.
                    textBox2.Text = textBox2.Text + Environment.NewLine + "Messages sent to class " + Class_IDComboBox.Text + " " + comboBox1.Text + " section.Total " + c + " Messages Sent ...";
                    MessageBox.Show("Total " + c + " Messages Sent ...");
                }
                catch (Exception ex)
                {
                    // A failed insert or a row without a number stops the sending; the messages
                    // queued before it stay, so they are logged and counted with the error.
                    textBox2.Text = textBox2.Text + Environment.NewLine + "Messages sent to class " + Class_IDComboBox.Text + " " + comboBox1.Text + " section.Total " + c + " Messages Sent, then sending failed: " + ex.Message;
                    MessageBox.Show("Total " + c + " Messages Sent, then sending failed: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Does the same removal as clicking the image column, reached from the grid's context
        /// menu.
        /// </summary>
        private void deleteSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dg in dgv_Sale_detail.SelectedRows)
            {
                try
                {
                    dgv_Sale_detail.Rows.Remove(dg);
                }
                catch
                {
                    
                }
            }
        }

    } // End Partial Class

} // End Namespace
