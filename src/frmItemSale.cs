/*
 * Runs a form for entering and editing item sales: a header with customer, date, bill number and
 * detail, plus a grid of item lines with rate, quantity and total. The text of btnSave works as
 * the mode. "Add New" unlocks the inputs, "Save" inserts a header row and then one detail row per
 * grid line, and "Update" rewrites the header and replaces every detail row. Before any write, the
 * cell-level flag validate_Qty_price must be true, and then billnovalidator,
 * validateItemsalegridview, a row-count check and validateproductduplication must pass, in that
 * order. FillRecord loads an existing sale from ItemsaleInfo, which must be assigned first.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace AccountSystem
{
    public partial class frmItemSale : Form
    {

        /// <summary>
        /// Every query and command on this form goes through this helper, which also fills the
        /// customer combo and the item column and clears the header group after a write.
        /// </summary>
        private Value.MyDB fn = new Value.MyDB();
        /// <summary>
        /// Starts true, so Save works before any cell is edited. dgvItemSale_CellValidated sets it
        /// false when a rate or quantity fails to parse, and Save or Update do nothing until a
        /// later parse succeeds.
        /// </summary>
        private bool validate_Qty_price = true;

        /// <summary>
        /// FillRecord reads index 0 as the sale id, kept in txtbillno.Tag, index 1 as the bill
        /// number, index 2 as a boxed DateTime and index 3 as the detail text.
        /// </summary>
        public object[] ItemsaleInfo;

        public frmItemSale()
        {
            InitializeComponent();

            // The first instance constructed becomes the shared default, even when it was created
            // with new rather than through Default.
            if (_Default == null)
                _Default = this;

        }
        #region Default Instance

        private static frmItemSale _Default = null;
        /// <summary>
        /// Lazily builds the shared form on first access and reuses it until that instance is
        /// closed.
        /// </summary>
        public static frmItemSale Default
        {
            get
            {
                if (_Default == null)
                {
                    _Default = new frmItemSale();
                    // Clearing the field on close makes the next access to Default build a new
                    // form instead of returning the closed one.
                    _Default.FormClosed +=new FormClosedEventHandler(_Default_FormClosed);        
                }

                return _Default;
            }
        }
        static void _Default_FormClosed(object sender, FormClosedEventArgs e)
        {
            _Default = null;
        }
        #endregion

        /// <summary>
        /// Checks the bill number before the customer and reports only the first missing one,
        /// moving focus to that field. The customer must have both text and a SelectedValue,
        /// because the value, not the text, is what gets saved.
        /// </summary>
        public bool billnovalidator()
        {
            bool r = true;
            if (txtbillno.Text == "")
            {
                MessageBox.Show("Please Enter BillNO !!!");
                txtbillno.Focus();
                r = false;
            }
            else if (cobCustomer_Name.Text == "" || cobCustomer_Name.SelectedValue == null)
            {
                MessageBox.Show("Please select the Customer");
                cobCustomer_Name.Focus();
                r = false;
            }
            return r;
        }
        public bool validateItemsalegridview()
        {
            bool r = true;

            // Stops at the first row with a null item, rate or quantity, checked in that order,
            // or with a rate or quantity that is not a number, and reports only that one problem.
            for (int i = 0; i < dgvItemSale.Rows.Count - 1; i++)
            {

                if (dgvItemSale.Rows[i].Cells["gdv_Item"].Value == null)
                {
                    MessageBox.Show("Choose Item");
                    r = false;
                    break;
                }
                else if (dgvItemSale.Rows[i].Cells["gdv_Item_Rate"].Value == null)
                {
                    MessageBox.Show("Insert value in Field Item Rate");
                    r = false;
                    break;
                }
                else if (dgvItemSale.Rows[i].Cells["dgv_itemQty"].Value == null)
                {
                    MessageBox.Show("Insert value in Field Item Quantity");
                    r = false;
                    break;
                }
                else if (!double.TryParse(dgvItemSale.Rows[i].Cells["dgv_itemQty"].Value.ToString(), out _) || !double.TryParse(dgvItemSale.Rows[i].Cells["gdv_Item_Rate"].Value.ToString(), out _))
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                    r = false;
                    break;
                }
            }
            return r;
        }

        /// <summary>
        /// Returns the form to its idle state without closing it: the grid is emptied, the inputs
        /// are locked and the lists are reloaded through Refreshform.
        /// </summary>
        private void btnclose_Click(object sender, EventArgs e)
        {
            btnSave.Text = "Add New";
            txtbillno.Text = "";
            Refreshform();
            dgvItemSale.Rows.Clear();
            dgvItemSale.Enabled = false;
            txtbillno.Enabled = false;

        }

        /// <summary>
        /// Compares item ids pairwise over the real rows, leaving out the trailing new-row
        /// placeholder. With three item rows, Count is 4, so a runs over 0..1 and b over a..1, and
        /// the pairs checked are (0,1), (0,2) and (1,2). Break leaves only the inner loop, so each
        /// row that has a later duplicate shows the message once.
        /// </summary>
        public bool validateproductduplication()
        {
            bool r = true;

            for (int a = 0; a < dgvItemSale.Rows.Count - 2; a++)
            {
                for (int b = a; b < dgvItemSale.Rows.Count - 2; b++)
                {
                    if (Convert.ToInt32( dgvItemSale.Rows[a].Cells["gdv_Item"].Value) == Convert.ToInt32( dgvItemSale.Rows[b + 1].Cells["gdv_Item"].Value))
                    {
                        MessageBox.Show("Duplicate Products are not allowed.");
                        r = false;
                        break;
                    }
                }
            }

            return r;



        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            // "Add New" only switches the button to "Save" and opens a blank grid and bill number
            // for input; nothing is written.
            if (btnSave.Text == "Add New")
            {
                btnSave.Text = "Save";
                Refreshform();
                dgvItemSale.Rows.Clear();
                dgvItemSale.Enabled = true;
                txtbillno.Enabled = true;
            }
            else if (btnSave.Text == "Save")
            {
                // A failed parse in the last validated cell blocks the save silently here, since
                // the message was already shown when the cell was validated.
                if (validate_Qty_price == true)
                {
                    if (billnovalidator())
                    {
                        if (validateItemsalegridview())
                        {
                            // Count - 1 > 0 means at least one real item row exists besides the
                            // grid's placeholder row.
                            if (dgvItemSale.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {
                                    // The header insert and "Select @@Identity" run as one batch,
                                    // and the new sale id returned is kept in txtbillno.Tag as the
                                    // foreign key for the detail rows. Quotes in text values are
                                    // doubled before they are placed in the SQL string. Created
                                    // and Modified both get today's date.
                                    txtbillno.Tag = fn.ExenID("INSERT INTO tbl_ItemSale(Contact_id, ISale_Date, ISale_Bill_No, ISale_Detail, Created, Modified, Repli) VALUES ('" + Convert.ToString(cobCustomer_Name.SelectedValue).Replace("'", "''") + "', '" + dateTimePicker.Value.ToString("yyyy-MM-dd") + "' ,'" + txtbillno.Text.Replace("'", "''") + "','" + txtdetail.Text.Replace("'", "''") + "' ,'" + System.DateTime.Now.ToString("yyyy-MM-dd") + "', '" + System.DateTime.Now.ToString("yyyy-MM-dd") + "', 'false') Select @@Identity");

                                    // Each real grid row becomes one detail row. The line total is
                                    // not stored, because FillRecord recomputes it as
                                    // Rate*ISale_Det_Qty.
                                    for (int a = 0; a < dgvItemSale.Rows.Count - 1; a++)
                                    {
                                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                                        cmd.CommandText = "INSERT INTO tbl_ItemSale_detail(ISale_id,Mitem_ID,ISale_Det_Qty,Rate, Repli)VALUES(@ISale_id,@Mitem_ID,@ISale_Det_Qty,@Rate,@Repli)";
                                        cmd.Parameters.AddWithValue("@ISale_id", txtbillno.Tag);
                                        cmd.Parameters.AddWithValue("@Mitem_ID", dgvItemSale.Rows[a].Cells["gdv_Item"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@ISale_Det_Qty", dgvItemSale.Rows[a].Cells["dgv_itemQty"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Rate", dgvItemSale.Rows[a].Cells["gdv_Item_Rate"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Repli", 0);
                                        fn.CmdExe(cmd);

                                    }
                                    // After a save, the header group and grid are cleared and the
                                    // form goes back to "Add New" with the inputs locked.
                                    fn.ClearGroup(grpbxItemSale);
                                    dgvItemSale.Rows.Clear();
                                    btnSave.Text = "Add New";
                                    txtbillno.Enabled = false;
                                    dgvItemSale.Enabled = false;


                                }
                            }
                        }
                    }

                }
            }
            else if (btnSave.Text == "Update")
            {
                if (validate_Qty_price == true)
                {

                    if (billnovalidator())
                    {
                        if (validateItemsalegridview())
                        {
                            if (dgvItemSale.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {

                                    System.Data.SqlClient.SqlCommand Update_cmd = new System.Data.SqlClient.SqlCommand();
                                    // The sale id comes from txtbillno.Tag, which FillRecord sets
                                    // from ItemsaleInfo[0].
                                    Update_cmd.CommandText = "UPDATE    tbl_ItemSale SET Contact_id = @Contact_id , ISale_Date =  @ISale_Date, ISale_Bill_No = @ISale_Bill_No, ISale_Detail = @ISale_Detail WHERE (ISale_ID = @Isale_ID)";
                                    Update_cmd.Parameters.AddWithValue("@Contact_id", Convert.ToString(cobCustomer_Name.SelectedValue));
                                    Update_cmd.Parameters.AddWithValue("@ISale_Date", dateTimePicker.Value.ToString("yyyy-MM-dd"));
                                    Update_cmd.Parameters.AddWithValue("@ISale_Bill_No", txtbillno.Text);
                                    Update_cmd.Parameters.AddWithValue("@ISale_Detail", txtdetail.Text);
                                    Update_cmd.Parameters.AddWithValue("@Isale_ID", txtbillno.Tag);
                                    fn.CmdExe(Update_cmd);
                                    // The old detail rows are deleted before the grid is inserted
                                    // again, so the grid becomes the full replacement for the
                                    // sale's lines. Reversing the order would delete the new lines
                                    // too.
                                    System.Data.SqlClient.SqlCommand Delete_cmd = new System.Data.SqlClient.SqlCommand();
                                    Delete_cmd.CommandText = "DELETE FROM tbl_ItemSale_Detail WHERE     (ISale_ID = @Isale_ID)";
                                    Delete_cmd.Parameters.AddWithValue("@Isale_ID", txtbillno.Tag);
                                    fn.CmdExe(Delete_cmd);



                                    for (int a = 0; a < dgvItemSale.Rows.Count - 1; a++)
                                    {
                                        System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                                        cmd.CommandText = "INSERT INTO tbl_ItemSale_detail(ISale_id,Mitem_ID,ISale_Det_Qty,Rate, Repli)VALUES(@ISale_id,@Mitem_ID,@ISale_Det_Qty,@Rate,@Repli)";
                                        cmd.Parameters.AddWithValue("@ISale_id", txtbillno.Tag);
                                        cmd.Parameters.AddWithValue("@Mitem_ID", dgvItemSale.Rows[a].Cells["gdv_Item"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@ISale_Det_Qty", dgvItemSale.Rows[a].Cells["dgv_itemQty"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Rate", dgvItemSale.Rows[a].Cells["gdv_Item_Rate"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@Repli", 0);
                                        fn.CmdExe(cmd);

                                    }
                                    fn.ClearGroup(grpbxItemSale);
                                    dgvItemSale.Rows.Clear();
                                    // Unlike the Save path, Update also reloads the item and
                                    // customer lists after clearing.
                                    Refreshform();
                                    btnSave.Text = "Add New";
                                    txtbillno.Enabled = false;
                                    dgvItemSale.Enabled = false;
                                }
                            }
                        }
                    }
                }

            }
        }
        private void dateTimePicker_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace reach the picker; any other typed
            // character is dropped.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void dgvItemSale_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {



        }

        private void dateTimePicker_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnFindItemSale_Click_1(object sender, EventArgs e)
        {
            frm_FIS copyFindForm = new frm_FIS();
            // ShowDialog blocks until the find dialog closes, and only then is this form hidden.
            copyFindForm.ShowDialog();
            this.Hide();

        }
        /// <summary>
        /// Clears the bill number and reloads the item column's choices and the customer list with
        /// the same two queries the Load handler runs.
        /// </summary>
        public void Refreshform()
        {
            txtbillno.Text = "";
            fn.fillGrdCombo(gdv_Item, "SELECT Mitem_ID, Mitem_Name FROM tbl_Menu_Item");
            fn.fillCombo(cobCustomer_Name, "SELECT Contact_id, ContactName FROM tbl_Account");

        }

        private void ItemSale_Load_1(object sender, EventArgs e)
        {

            fn.fillGrdCombo(gdv_Item, "SELECT Mitem_ID, Mitem_Name FROM tbl_Menu_Item");
            fn.fillCombo(cobCustomer_Name, "SELECT Contact_id, ContactName FROM tbl_Account");


        }

        /// <summary>
        /// ItemsaleInfo must be set before calling this, or the indexing fails. The cast on index 2
        /// throws unless that element is a DateTime.
        /// </summary>
        public void FillRecord()
        {
            txtbillno.Tag = ItemsaleInfo[0].ToString();
            txtbillno.Text = ItemsaleInfo[1].ToString();
            dateTimePicker.Value = (DateTime)ItemsaleInfo[2];
            txtdetail.Text = ItemsaleInfo[3].ToString();
           

            // The four selected columns map by position onto the grid's item, rate, quantity and
            // total columns, and the total is computed in SQL.
            System.Data.DataSet dset = fn.FillDSet("SELECT     Mitem_ID,Rate,ISale_Det_Qty,Rate*ISale_Det_Qty as Amount FROM tbl_ItemSale_Detail WHERE(ISale_ID = '" + Convert.ToString(txtbillno.Tag).Replace("'", "''") + "')");
            // One row is added before the loop, so even a sale with no detail rows leaves one row
            // added. Inside the loop, the check adds a row only while the count is below the
            // number of detail rows plus one. With two detail rows, the count ends at three.
            dgvItemSale.Rows.Add();

            for (int i = 0; i <= dset.Tables[0].Rows.Count - 1; i++)
            {
                dgvItemSale.Rows[i].Cells["gdv_Item"].Value = dset.Tables[0].Rows[i][0];
                dgvItemSale.Rows[i].Cells["gdv_Item_Rate"].Value = dset.Tables[0].Rows[i][1];
                dgvItemSale.Rows[i].Cells["dgv_itemQty"].Value = dset.Tables[0].Rows[i][2];
                dgvItemSale.Rows[i].Cells["Item_TotalAmount"].Value = dset.Tables[0].Rows[i][3];
                if (dgvItemSale.Rows.Count < dset.Tables[0].Rows.Count + 1)
                {
                    dgvItemSale.Rows.Add();
                }
            }
          
        }

        private void txtbillno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Restricts the bill number to digits and control keys such as Backspace.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void dgvItemSale_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Hides the row headers again after any data binding.
            dgvItemSale.RowHeadersVisible = false;
        }

        private void dgvItemSale_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!(e.RowIndex < 0 && e.RowIndex + 1 >= dgvItemSale.Rows.Count))
            {
                // The total is recomputed only when both rate and quantity hold a value. For
                // example, quantity 3 and rate 12.5 give 37.5.
                if (!(dgvItemSale.Rows[e.RowIndex].Cells["gdv_Item_Rate"].Value == null || dgvItemSale.Rows[e.RowIndex].Cells["dgv_itemQty"].Value == null))
                {

                    double qty;
                    double rate;
                    double tot = 0;
                    try
                    {
                        qty = Double.Parse(dgvItemSale.Rows[e.RowIndex].Cells["dgv_itemQty"].Value.ToString());
                        rate = Double.Parse(dgvItemSale.Rows[e.RowIndex].Cells["gdv_Item_Rate"].Value.ToString());
                        tot = qty * rate;
                        validate_Qty_price = true;
                    }
                    catch (Exception)
                    {
                        // On a parse failure, tot stays 0, so the total cell is set to 0. The flag
                        // reflects only the most recently validated row, while
                        // validateItemsalegridview checks every row again at save.
                        validate_Qty_price = false;
                        MessageBox.Show("please enter numeric values in Quantity and price fields");

                    }

                    dgvItemSale.Rows[e.RowIndex].Cells["Item_TotalAmount"].Value = tot;
                }
            }

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }








    }
}
