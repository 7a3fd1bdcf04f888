/*
 * Generates monthly fee slips, each a tblFee master row with tblFee_DTL lines, for the active
 * students of a chosen class and section, either all of them or one, and then opens
 * Fee_ChallanRpt. Load fills the fee type grid column and the class and section combos, and a
 * class or section change refills the student combo. The generate button checks the extra fee grid
 * and copies the selection into static MyModule.Parm fields. It then inserts, per student, a
 * master row, an arrears line, the student's standard fee lines and the grid lines. The preview
 * button sets the same MyModule fields and opens the report without inserting anything.
 */
using AccountSystem;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Linq;
using DevExpress.XtraEditors;

namespace AccountSystem
{
    public partial class GenrateFee : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fn is a MyModule and fn is a Value.MyDB; the two names differ only in case, so check
        /// which helper a call goes through before changing it.
        /// </summary>
        MyModule Fn = new MyModule();
        Value.MyDB fn = new Value.MyDB();
        /// <summary>
        /// Holds the single shared form that Default hands out, and is set by whichever of the
        /// constructor or Default runs first.
        /// </summary>
        private static GenrateFee defaultInstance;

        public GenrateFee()
            : base()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            if (defaultInstance == null)
            {
                // Only the first instance is registered; any later new GenrateFee() leaves
                // defaultInstance pointing at the earlier form.
                defaultInstance = this;
            }
        }

        public static GenrateFee Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new GenrateFee();
                    // The handler is attached only to forms built here, so closing such a form
                    // clears defaultInstance and the next Default call builds a new form instead
                    // of returning the closed one.
                    defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// FID holds the Fee_ID returned for the slip being built, and each detail insert uses it;
        /// count_Stud counts the slips made in the current run.
        /// </summary>
        private string FID;
        private int count_Stud;

        private void GenrateFee_Load(object sender, EventArgs e)
        {
            // Type 9 is left out of the grid's choices because generation itself inserts type 9
            // for arrears.
            fn.fillGrdCombo(gdv_prod_name, "SELECT Feetype_ID, FeeName FROM tblFeeType WHERE (Feetype_ID <> 9)");
            Fn.fillCombo(Class_IDComboBox, "SELECT Class_ID, Class_Name FROM tblClass");
            // The union adds a '%' row shown as All, and the section value is used in LIKE
            // filters, so choosing All matches every section.
            Fn.fillCombo(this.comboBox1, "SELECT Section_ID, Section_ID AS Expr1 FROM tblSections union select '%','All'");
        }

        /// <summary>
        /// Builds the single-student list for the chosen class and section, limited to Session_ID
        /// 1. Its value is Std_ID and its text is admission number, name and father name.
        /// </summary>
        private void Fill_Student()
        {
            cbo_student.Text = "";
            this.fn.fillCombo(this.cbo_student, "SELECT tblStudentRecord.Std_ID, Convert(varchar,tblStudentRecord.Adm_No)+' '+tblStudentRecord.Std_Name + N'/' + tblStudentRecord.Father_Name AS Stud FROM tblStudentRecord INNER JOIN  tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID INNER JOIN  tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID WHERE (tblClassStudent.Session_ID = 1) AND (tblClassDetail.Class_ID = " + Class_IDComboBox.SelectedValue + ") AND tblClassDetail.Section_ID like '" + Convert.ToString(comboBox1.SelectedValue).Replace("'", "''") + "'");
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            cbo_student.Visible = true;
            lbl_Sale_Customer.Visible = true;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            cbo_student.Visible = false;
            lbl_Sale_Customer.Visible = false;
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            DataSet studentFees;
            DataSet students;

            // Each extra fee line needs a fee type and an amount before any slip is made, or every
            // student's slip would stop partway, after its master row.
            for (int j = 0; checkBox1.Checked == true && j < dgv_Sale_detail.Rows.Count - 1; j++)
            {
                if (dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value == null || dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value == null)
                {
                    // The message names the fee type when that cell is empty, otherwise the
                    // amount. The first incomplete row stops the whole run before any database
                    // work.
                    MessageBox.Show(dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value == null ? "Choose fee type" : "Insert value in amount");
                    return;
                }
            }

            if (radioButton1.Checked == true)
            {
                // '%' makes the Std_ID LIKE filter in the student query match every student.
                MyModule.Parm1 = "%";
            }
            else
            {
                // With no student chosen in single mode this is empty, which matches no student.
                MyModule.Parm1 = Convert.ToString(cbo_student.SelectedValue);
            }
            // Parm2 gets the picker's "MMM yyyy" text, for example "Jan 2012".
            MyModule.Parm2 = forMonth.Text;
            MyModule.ParmC = System.Convert.ToInt32(Class_IDComboBox.SelectedValue);
            MyModule.Parm3 = comboBox1.SelectedValue.ToString();
            count_Stud = 0;
            // Keeps only Active students of the class. Section and student are matched with LIKE,
            // so '%' selects all of them. Later code reads the columns by index: 0 is Class_det_ID
            // and 1 is Std_ID.
            students = fn.FillDSet("SELECT tblClassStudent.Class_det_ID, tblStudentRecord.Std_ID, tblClassDetail.Class_ID FROM tblStudentRecord INNER JOIN  tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID INNER JOIN  tblClassDetail ON tblClassStudent.Class_det_ID = tblClassDetail.Class_det_ID WHERE (tblStudentRecord.S_Status = 'Active') AND (tblClassDetail.Class_ID =" + Class_IDComboBox.SelectedValue + ") AND tblClassDetail.Section_ID like '" + Convert.ToString(comboBox1.SelectedValue).Replace("'", "''") + "' and (CONVERT(varchar, tblStudentRecord.Std_ID) LIKE '" + MyModule.Parm1.Replace("'", "''") + "')");
            int i = 0;
            while (i <= students.Tables[0].Rows.Count - 1)
            {
                // A slip is made only for students where RecordChk returns false for this
                // tblStudent_Fee query (students with standard fees) and who have no slip for
                // this month yet. All other students are skipped and are not counted.
                System.Data.SqlClient.SqlCommand cmd_Month = new System.Data.SqlClient.SqlCommand("SELECT COUNT(*) FROM tblFee WHERE (Std_ID = @Std_ID) AND (Fee_Month = @Fee_Month)");
                cmd_Month.Parameters.AddWithValue("@Std_ID", students.Tables[0].Rows[i][1]);
                // Any day in the picker is reduced to the first of its month, so a date in March
                // 2012 is checked as 2012-03-01.
                cmd_Month.Parameters.AddWithValue("@Fee_Month", new DateTime(forMonth.Value.Year, forMonth.Value.Month, 1));
                int slips;
                // The using disposes the connection after the single count query.
                using (cmd_Month.Connection = Value.MyDB.Open())
                    slips = System.Convert.ToInt32(cmd_Month.ExecuteScalar());
                if (Fn.RecordChk("SELECT Stud_ID FROM tblStudent_Fee WHERE (Stud_ID = " + students.Tables[0].Rows[i][1] + ")") == false && slips == 0)
                {
                    // Any other failure (the grid is checked above) ends the work for this student
                    // and moves on to the next one. A master row that was already inserted stays,
                    // along with any detail lines added before the error.
                    try
                    {
                        //========== GEN FEE ID ==========
                        Fn.GetNum(textBox2, "SELECT isnull(MAX(CONVERT(int, FeeRecNo)),0) AS Expr1 FROM tblFee");

                        //========== INSERT TO FEE MSTR ==========
                        this.FID = this.fn.ExenID("insert into tblFee (Std_ID, Class_ID, Fee_Month, FeeRecNo, Due_Date,Remarks ) values (" + students.Tables[0].Rows[i][1] + "," + students.Tables[0].Rows[i][0] + ",'" + forMonth.Text.Replace("'", "''") + "' ,'" + textBox2.Text.Replace("'", "''") + "', '10 " + forMonth.Text.Replace("'", "''") + "','" + textBox1.Text.Replace("'", "''") + "') SELECT @@IDENTITY").ToString();
                        // The student is counted as soon as the master row exists, even if a later
                        // line fails.
                        this.count_Stud += 1;

                        //ADD ARREARS

                        string arrear = Fn.GetRecords("SELECT isnull(SUM(TblSum.RecFee - tblFee.Payment),0) AS Arears FROM tblFee INNER JOIN  (SELECT Fee_ID, SUM(Fee) AS RecFee  FROM tblFee_DTL  WHERE (Feetype_ID <> 9) GROUP BY Fee_ID) AS TblSum ON tblFee.Fee_ID = TblSum.Fee_ID WHERE (tblFee.Std_ID = " + students.Tables[0].Rows[i][1] + ")")[0];
                        // A total of exactly "0" adds no line; any other text, a negative one
                        // included, is inserted as a type 9 line.
                        if (arrear != "0")
                        {
                            this.fn.Exec("INSERT INTO tblFee_DTL (Fee_ID, Fee, Feetype_ID) VALUES (" + FID + ", " + arrear + ",9)");
                        }


                        studentFees = fn.FillDSet("SELECT FeetypeID, Fee FROM tblStudent_Fee WHERE (Stud_ID = " + students.Tables[0].Rows[i][1] + ")");
                        int xi = 0;
                        while (xi <= studentFees.Tables[0].Rows.Count - 1)
                        {
                            //========== INSERT TO FEE DETAIL ==========
                            try
                            {
                                // Each standard fee line has its own try, so a failing line is
                                // skipped and the remaining lines are still inserted.
                                this.fn.Exec("INSERT INTO tblFee_DTL (Fee_ID, Fee, Feetype_ID) VALUES (" + FID + ", " + studentFees.Tables[0].Rows[xi][1] + ", " + studentFees.Tables[0].Rows[xi][0] + ")");
                            }
                            catch
                            {
                            }
                            xi += 1;
                        }

                        if (checkBox1.Checked == true)
                        {

                            // Count - 1 leaves out the grid's blank new-row placeholder. Every
                            // other row has both a fee type and an amount (checked above).
                            for (int j = 0; j < dgv_Sale_detail.Rows.Count - 1; j++)
                            {
                                System.Data.SqlClient.SqlCommand cmdFeeDtl = new System.Data.SqlClient.SqlCommand();
                                cmdFeeDtl.CommandText = "INSERT INTO tblFee_DTL (Fee_ID, Feetype_ID,Fee ) VALUES (" + FID + ", @FeetypeID, @Fee)";
                                // The grid values go in as parameters using their ToString text,
                                // while FID is joined into the SQL text.
                                cmdFeeDtl.Parameters.AddWithValue("@FeetypeID", dgv_Sale_detail.Rows[j].Cells["gdv_prod_name"].Value.ToString());
                                cmdFeeDtl.Parameters.AddWithValue("@Fee", dgv_Sale_detail.Rows[j].Cells["Prchse_Prod_Amount"].Value.ToString());
                                fn.CmdExe(cmdFeeDtl);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                i += 1;
            }

            // Clearing FID keeps a Fee_ID from one run from carrying into the next.
            FID = null;
            if (count_Stud > 0)
            {
                // The report opens only when this run made at least one slip.
                AccountSystem.Fee_ChallanRpt frm = AccountSystem.Fee_ChallanRpt.Default;
                frm.MdiParent = FrmMain.Default;
                frm.Show();
            }
            else
            {
                MessageBox.Show("Nothing to gentrate ...." + Environment.NewLine + "Please choose any other class or fee month.", "School System", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void dgv_Sale_detail_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 2 is the x image column, and every cell in it shows the close icon.
            if (e.ColumnIndex == 2)
            {
                e.Value = My.Resources.Resources.close;
            }
        }

        private void dgv_Sale_detail_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hovering the icon column switches to full-row selection, so a click there selects
            // the whole row that CellClick then removes.
            if (e.ColumnIndex == 2)
            {
                this.dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            else
            {
                this.dgv_Sale_detail.SelectionMode = DataGridViewSelectionMode.CellSelect;
            }
        }

        private void dgv_Sale_detail_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.ColumnIndex == 2)
            {
                // Removing the grid's uncommitted new row throws, and the empty catch ignores that
                // along with any other removal failure.
                foreach (DataGridViewRow row in this.dgv_Sale_detail.SelectedRows)
                {
                    try
                    {
                        this.dgv_Sale_detail.Rows.Remove(row);
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked == true)
            {
                dgv_Sale_detail.Enabled = true;
                // 337 makes the group tall enough to show the grid, whose top sits at 213; 212
                // hides the grid again.
                groupControl1.Height = 337;
            }
            else
            {
                dgv_Sale_detail.Enabled = false;
                groupControl1.Height = 212;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Fill_Student();
        }

        /// <summary>
        /// Sets the same MyModule fields as generation and opens the report, with no grid check and
        /// no inserts.
        /// </summary>
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            if (radioButton1.Checked == true)
            {
                MyModule.Parm1 = "%";
            }
            else
            {
                MyModule.Parm1 = Convert.ToString(cbo_student.SelectedValue);
            }
            MyModule.Parm2 = forMonth.Text;
            MyModule.ParmC = System.Convert.ToInt32(Class_IDComboBox.SelectedValue);
            MyModule.Parm3 = comboBox1.SelectedValue.ToString();
            Fee_ChallanRpt frm = Fee_ChallanRpt.Default;
            frm.MdiParent = FrmMain.Default;
            frm.Show();
        }

        private void Class_IDComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // A class change reloads the student list using the current section.
            Fill_Student();
        }
    }
}
