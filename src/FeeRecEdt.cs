/*
 * Edit screen for one saved fee receipt. On load it fills the account, student and fee-type lists,
 * then reads the receipt whose number is in MyModule.ParmA into the header fields and the detail
 * grid, and totals its amounts. Default hands out one shared instance and clears it when that
 * instance closes. Row loops end at Rows.Count - 2 to skip the grid's trailing new row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Value;

namespace AccountSystem
{
    public partial class FeeRecEdt
    {
        public object[] temp1 = null;

        /// <summary>
        /// The constructor also stores the first form built, so Default returns that form instead
        /// of creating another.
        /// </summary>
        private static FeeRecEdt defaultInstance;

        public FeeRecEdt() : base()
        {
            InitializeComponent();
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }
        }

        public static FeeRecEdt Default
        {
            get
            {

                if (defaultInstance == null)
                {
                    defaultInstance = new FeeRecEdt();
                    // Clearing the field on close makes the next Default access build a new form.
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        private static void defaultInstance_FormClosed(Object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        /// <summary>
        /// Doubles single quotes so the text fits inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Checks only the receipt number and the student, in that order; the first blank field
        /// gets a message and focus, and false is returned.
        /// </summary>
        public bool validatesale()
        {
            bool returnVal = true;
            if ((this.txt_sale_billno.Text == ""))
            {
                MessageBox.Show("Enter the fee reciepet nunmber");
                this.txt_sale_billno.Focus();
                returnVal = false;

            }
            else if (this.cbo_customer.Text == "")
            {
                MessageBox.Show("choose the student");
                this.cbo_customer.Focus();
                returnVal = false;
            }
            return returnVal;
        }
        public bool validatesalegridview()
        {
            bool returnVal = true;
            // The first row with no fee type or no amount ends the loop with a single message.
            for (int i = 0; (i <= (this.dgv_Sale_detail.Rows.Count - 2)); i++)
            {
                if ((this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value == null))
                {
                    MessageBox.Show("Choose fee type");
                    returnVal = false;
                    break;
                }
                else if ((this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value == null))
                {
                    MessageBox.Show("Insert value in amount");
                    returnVal = false;
                    break;
                }
            }
            return returnVal;
        }
        public void fillrecord()
        {
            // The assignments below read these columns by position: 0 Fee_ID, 1 FeeRecNo, 2
            // Std_ID, 3 Fee_Month, 4 Payment, 5 Due_Date, 6 Remarks, 7 DOP.
            this.temp1 = fn.GetRecords(("SELECT        Fee_ID, FeeRecNo, Std_ID, Fee_Month, Payment,  Due_Date, Remarks,DOP " +
                        "FROM            tblFee WHERE FeeRecNo='" + SqlText(MyModule.ParmA) + "'"));
            // A number with no slip opens the screen empty instead of failing halfway through it.
            if (temp1.Length == 0)
            {
                this.Refreshform();
                return;
            }

            // The Tag holds Fee_ID, which is the key the detail query below uses.
            this.txt_sale_billno.Tag = temp1[0];
            this.cbo_customer.SelectedValue = temp1[2];
            // Only DOP has a fallback to now; Fee_Month and Due_Date are cast directly.
            this.datetime_sale.Value = temp1[7] is DateTime ? (DateTime)temp1[7] : DateTime.Now;
            this.txt_sale_billno.Text = temp1[1].ToString();
            this.dateTimePicker1.Value = (DateTime)temp1[3];
            this.textBox4.Text = temp1[4].ToString();
            this.dateTimePicker2.Value = (DateTime)temp1[5];
            this.textBox2.Text = temp1[6].ToString();
            this.datetime_sale.Tag = 1;

            DataSet ds = fn.FillDSet("SELECT Feetype_ID AS [Fee Type], Fee,ID FROM tblFee_DTL WHERE Fee_ID =" + this.txt_sale_billno.Tag + "");

            // This first Add makes row 0 exist, and each pass adds a row until there are detail
            // rows + 1. With three details and only the new row at the start, Count goes 2, 3, 4,
            // giving three filled rows plus the new row.
            this.dgv_Sale_detail.Rows.Add();
            for (int i = 0; i <= (ds.Tables[0].Rows.Count - 1); i++)
            {
                this.dgv_Sale_detail.Rows[i].Cells["gdv_prod_name"].Value = ds.Tables[0].Rows[i][0];
                this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value = ds.Tables[0].Rows[i][1];
                this.dgv_Sale_detail.Rows[i].Cells["SaleDet_id"].Value = ds.Tables[0].Rows[i][2];

                if ((this.dgv_Sale_detail.Rows.Count < (ds.Tables[0].Rows.Count + 1)))
                {
                    this.dgv_Sale_detail.Rows.Add();
                }
            }
            // Convert.ToInt32 rounds each amount to a whole number, so 1250.5 adds 1250. txt_total
            // is written only inside the loop, so with no amounts it keeps its earlier text.
            double total_amt = 0;
            for (int i = 0; i <= (this.dgv_Sale_detail.Rows.Count - 2); i++)
            {
                if ((this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value != null))
                {
                    total_amt = (total_amt + System.Convert.ToInt32(this.dgv_Sale_detail.Rows[i].Cells["Prchse_Prod_Amount"].Value));
                    this.txt_total.Text = total_amt.ToString();
                }
            }
        }
        /// <summary>
        /// Only the number, cheque and total are cleared; the other fields keep their values.
        /// </summary>
        public void Refreshform()
        {

            this.txt_sale_billno.Text = "";
            this.txtCheque.Text = "";

            this.txt_total.Text = "";

        }

        private void Frm_Sale_Load(System.Object sender, System.EventArgs e)
        {

            if ((MyModule.UserType == 0))
            {
                this.btn_purchase_find.Visible = false;
            }

            // The lists are filled before fillrecord so that the loaded student and fee-type ids
            // can match entries.
            fillCbo();

            fn.fillCombo(this.cbo_customer, "SELECT tblStudentRecord.Std_ID, tblStudentRecord.Std_Name + N'/' + tblStudentRecord.Father_Name AS Stud " +
                        " FROM            tblStudentRecord INNER JOIN tblClassStudent ON tblStudentRecord.Std_ID = tblClassStudent.Std_ID WHERE        (tblClassStudent.Session_ID = 1)");

            fn.fillGrdCombo(this.gdv_prod_name, "SELECT Feetype_ID, FeeName FROM tblFeeType");

            fillrecord();

        }
        private void txt_sale_billno_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through; text set from code is
            // not checked.
            e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
        }

    }
}
