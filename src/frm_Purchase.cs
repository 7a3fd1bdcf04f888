/*
 * Records a vendor purchase bill with its product lines and posts a matching two-line voucher, and
 * also lets a saved bill be reloaded, edited or have lines deleted. The save button's caption is
 * the form's mode: "&Save" creates a voucher and then inserts the header and detail rows,
 * "&Update" rewrites the voucher and the bill in place, and "&Add New" clears a locked form for
 * the next bill. Grid events keep each line's amount and the bill total current, and that total
 * drives both the voucher amounts and the balance shown on the credit tab. The payment kind (1
 * cash, 2 cheque, 3 credit) travels in the date picker's Tag, the purchase id in the bill number
 * box's Tag and the voucher id in groupBox2's Tag. Because of that, fillrecord must run before an
 * update, and CreatVoucher or UptadeVoucher must run before the bill rows are written.
 */
namespace AccountSystem {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using DevExpress.XtraTab;
    using DevExpress.XtraEditors;
    
    
    /// <summary>
    ///Represents the Winform Purchase
    ///</summary>
    public class frm_Purchase : System.Windows.Forms.Form {
        
        private SqlConnection cn;
        /// <summary>
        /// Header values of a saved bill, set by the caller before fillrecord runs: index 0 is the
        /// purchase id, 1 the vendor id, 2 the purchase date, 3 the bill number and 4 the payment
        /// kind (1 cash, 2 cheque, anything else credit).
        /// </summary>
        public object[] temp1;
        public object[] temp2;
        /// <summary>
        /// Two helpers are held side by side: Fn (a MyModule) fills the payment-account combos and
        /// writes the vouchers, while fn (a Value.MyDB) fills the grid combos and writes the
        /// purchase rows.
        /// </summary>
        MyModule Fn = new MyModule();
        private Value.MyDB fn = new Value.MyDB();
        private bool chkfrmretn = false;
        public System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// Set by the last quantity-times-rate parse in dataGridView1_CellValidated. Save and
        /// Update refuse to proceed while it is false, so it reflects only the most recently
        /// validated row, not the whole grid.
        /// </summary>
        private bool validate_Qty_price = true;
        

        /// <summary>
        ///Represents Winform instance of the Winform Purchase
        ///</summary>
        private static frm_Purchase defaultInstance;

        /// <summary>
        ///Represents Winform initializer of the Winform Purchase
        ///</summary>
        public frm_Purchase() {
            this.InitializeComponent();
            // The first form constructed, by any route, becomes the shared instance returned by
            // Default; later constructions leave it unchanged.
            if ((defaultInstance == null)) {
                defaultInstance = this;
            }
        }
        
        /// <summary>
        ///Represents Winform Frm_purchask of the Winform Purchase
        ///</summary>
        public static frm_Purchase Default {
            get {
                // Created lazily. Only an instance made here gets the FormClosed handler, which
                // clears the field so the next access builds a fresh form instead of returning the
                // closed one.
                if ((defaultInstance == null)) {
                    defaultInstance = new frm_Purchase();
                    defaultInstance.FormClosed += new System.Windows.Forms.FormClosedEventHandler(defaultInstance_FormClosed);
                }
                return defaultInstance;
            }
        }
        
        /// <summary>
        ///Represents frm_purchase if window is closed 
        ///</summary>
        private static void defaultInstance_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            defaultInstance = null;
        }
        
        /// <summary>
        ///Represent frm_purchase in the value of another winform
        ///</summary>
        public void chlfrmretun(bool chk) {
            chkfrmretn = chk;
        }
        /// <summary>
        /// This method is use to assign values to any controls
        /// </summary>
        private void frm_Purchase_Load(System.Object sender, System.EventArgs e)
        {
            object[] invSettings;
            // User type 0 loses the Search button, so such users cannot reach the search dialog
            // from this form.
            if (MyModule.UserType == 0) {
                btn_purchase_find.Visible = false;
            }
            // Runs while optCash is still checked from initialisation, so cboAccCash already lists
            // cash accounts when the form appears.
            fillCbo ();
            txt_prchse_billno.Enabled = false; // to avoid re-entering of bill number
            // GetNum receives the now read-only bill number box and a count of this company's
            // purchases, so the bill number comes from that helper rather than from the user.
            Fn.GetNum(txt_prchse_billno, "SELECT COUNT(Purch_id) AS Expr1 FROM tbl_Purchase WHERE (CompID = " + MyModule.CompID + ")");
           

            WindowState = FormWindowState.Maximized;
            // Vendor, product, store and packing lists are all keyed by id, so combo and grid
            // cells hold ids that are written straight into the purchase rows.
            fn.fillCombo(cbo_vendor, "SELECT Contact_id, ContactName FROM tbl_Account where CompanyID = " + MyModule.CompID);
            fn.fillGrdCombo(gdv_prod_name, "SELECT Prod_id, Prod_name FROM tbl_Product where CompID = " + MyModule.CompID);
            // Company inventory settings, read as three booleans in column order Store, P_Pack,
            // Exp_Date; a true value hides the matching grid column.
            invSettings = fn.GetRecords("SELECT Store, P_Pack,Exp_Date FROM tbl_Inv_Set WHERE (ComID = " + MyModule.CompID + ")");
            // When the store column is hidden its lookup list is never filled, and
            // validatepurchasegridview skips its required-value check because that check tests
            // Visible.
            if ((bool)invSettings[0]){
               Prchse_prod_store.Visible = false;
            }else{
 	            fn.fillGrdCombo(Prchse_prod_store, "SELECT Str_id, Str_name FROM tbl_Store");
            }
            if ((bool)invSettings[1]) {
                Prchse_prod_paking.Visible = false;
            } else {
                fn.fillGrdCombo(Prchse_prod_paking, "SELECT Pakg_id, Pakg_name FROM tbl_Paking");
            }
            // The expiry column needs no lookup list, so only its visibility changes; when hidden,
            // every expiry cell stays null and the insert stores DBNull.
            if ((bool)invSettings[2]) {
                dgv_expdate.Visible = false;
            
            }

        }
        
        /// <summary>
        /// This method is to fir=ll the value in controls
        /// </summary>
        public void fillrecord() {
          
                // The purchase id in the bill box's Tag is the key used by the detail query below
                // and by UpdateBill; the payment kind goes into the date picker's Tag as text.
                txt_prchse_billno.Tag = temp1[0];
                cbo_vendor.SelectedValue = temp1[1];
                datetime_purchse.Value = (DateTime)temp1[2];
                txt_prchse_billno.Text = temp1[3].ToString();
                datetime_purchse.Tag = temp1[4].ToString();

                // Cells are filled by column position below, so the select list order (product,
                // rate, qty, amount, store, packing, expiry, detail id) must match the cell
                // assignments.
                DataSet ds1 = fn.FillDSet("SELECT Prod_id as 'Product Name', Prod_rate as Rate, Prod_qty as Quantity,Prod_rate*Prod_qty as Amount, Str_id as 'Store Name', Pakg_id as Paking , PurchDet_exp_date as exp_date, PurchDet_id  FROM tbl_Purchase_Detail WHERE (Purch_id = " + txt_prchse_billno.Tag + ")");
                                
                // One row is added up front and another after each filled row until the count
                // reaches detail rows plus one, leaving the new row last. With 3 details: Add
                // gives 2 rows, i=0 adds a 3rd, i=1 adds a 4th, and i=2 adds none, so rows 0-2 are
                // filled and the new row follows.
                dataGridView1.Rows.Add();
                for (int i = 0; i <= ds1.Tables[0].Rows.Count - 1; i++) {
                    dataGridView1.Rows[i].Cells["gdv_prod_name"].Value = ds1.Tables[0].Rows[i][0];
                    dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value = ds1.Tables[0].Rows[i][1];
                    dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value = ds1.Tables[0].Rows[i][2];
                    dataGridView1.Rows[i].Cells["Prchse_Prod_Amount"].Value = ds1.Tables[0].Rows[i][3];
                    dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value = ds1.Tables[0].Rows[i][4];
                    dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value = ds1.Tables[0].Rows[i][5];
                    dataGridView1.Rows[i].Cells["dgv_expdate"].Value = ds1.Tables[0].Rows[i][6];
                    // The detail id marks a line as already stored, so UpdateBill updates it
                    // rather than inserting it, and the delete column can remove it from the
                    // table.
                    dataGridView1.Rows[i].Cells["PurchDet_id"].Value = ds1.Tables[0].Rows[i][7];
                    if (dataGridView1.Rows.Count < ds1.Tables[0].Rows.Count + 1) {
                        dataGridView1.Rows.Add();
                    }
                }
                // Sums every row except the trailing new row. txt_total is written only when an
                // amount is present, so with none it keeps its earlier text.
                double total = 0;
                for (int t = 0; t < dataGridView1.Rows.Count - 1; t++) {
                    if (dataGridView1.Rows[t].Cells["Prchse_Prod_Amount"].Value != null) {
                        total = total + System.Convert.ToDouble(dataGridView1.Rows[t].Cells["Prchse_Prod_Amount"].Value);
                        txt_total.Text = total.ToString();
                    }
                }

                // The payment kind picks the tab and radio button to restore. Each branch reads
                // the voucher line whose account is not the company's Purchases account, which is
                // the cash, bank or vendor line: index 0 is its account and index 1 its voucher
                // id.
                if (datetime_purchse.Tag.ToString() == "1") {
                    this.xtraTabControl1.SelectedTabPage = this.tabCash;
                    this.optCash.Checked = true;
                    this.cboAccCash.SelectedValue = this.fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'PO/" + this.txt_prchse_billno.Text + "'))) AND (AccEntryID <>(SELECT Purchases FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                    // The voucher id kept in groupBox2.Tag is the key UptadeVoucher rewrites, so
                    // it must be set here before an update.
                    this.groupBox2.Tag = this.Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'PO/" + this.txt_prchse_billno.Text + "'))) AND (AccEntryID <>(SELECT Purchases FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
                } else if (datetime_purchse.Tag.ToString() == "2") {
                    this.xtraTabControl1.SelectedTabPage = this.tabCash;
                    this.optCheque.Checked = true;
                    this.cboAccCash.SelectedValue = this.fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'PO/" + this.txt_prchse_billno.Text + "'))) AND (AccEntryID <>(SELECT Purchases FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[0];
                    this.groupBox2.Tag = this.Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'PO/" + this.txt_prchse_billno.Text + "'))) AND (AccEntryID <>(SELECT Purchases FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
                    // For cheque payments the cheque number is read back from the voucher header
                    // found by that voucher id.
                    this.txtCheque.Text = this.Fn.GetRecords("SELECT CheqNo FROM TblVoucherHDR WHERE (VoucherID =" + this.groupBox2.Tag + ")")[0];
                } else {
                    // Credit bills need only the voucher id here; the vendor's ledger account is
                    // filled through cbo_vendor's selection change.
                    this.xtraTabControl1.SelectedTabPage = this.tabCredit;
                    this.groupBox2.Tag = this.Fn.GetRecords("SELECT AccEntryID,VoucherID FROM TblVoucherDTL WHERE (VoucherID =(SELECT VoucherID FROM TblVoucherHDR WHERE (VoucherNo = N'PO/" + this.txt_prchse_billno.Text + "'))) AND (AccEntryID <>(SELECT Purchases FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")))")[1];
                }
        
        
        }
        
        /// <summary>
        /// Clears only the bill number, the credit opening balance and the cheque number; callers
        /// clear the grid and the total themselves.
        /// </summary>
        public void Refreshform() {
            txt_prchse_billno.Text = "";
            this.txtOpening.Text = "";
            this.txtCheque.Text = "";
        }
        
        
        
        /// <summary>
        /// Gets or sets the sql connection
        /// </summary>
        public SqlConnection con {
            get {
                return cn;
            }
            set {
                cn = value;
            }
        }

        
        /// <summary>
        ///validate purchase information
        /// </summary>
        public bool validatepurchase() {
            // Checks run in order and stop at the first failure, each showing a message and moving
            // focus to the control at fault.
            bool chek;
            chek = true;
            if (txt_prchse_billno.Text == "") {
                MessageBox.Show("Enter the bill nunmber");
                txt_prchse_billno.Focus();
                chek = false;
            } else if (cbo_vendor.Text == "" || cbo_vendor.SelectedValue == null) {
                MessageBox.Show("choose the vendor");
                cbo_vendor.Focus();
                chek = false;
            } else if (TableAdapter.Query(new DataTable(), "SELECT Purch_bill_no FROM tbl_Purchase WHERE (Purch_bill_no = '" + txt_prchse_billno.Text + "') AND (CompID = @p0)", MyModule.CompID).Rows.Count > 0 && btn_prchse_save.Text == "&Save") {
                MessageBox.Show("bill number allready in use .... please enter another no.");
                txt_prchse_billno.Focus();
                chek = false;
            }
            return chek;
        }

        /// <summary>
        /// validate the data grids
        /// </summary>
        public bool validatepurchasegridview() {
            bool chk;
            chk = true;
            // Rows 0 to Count-2 are checked, leaving out the trailing new row; the first failing
            // cell shows its message and stops the scan.
            for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++) {

                if ((dataGridView1.Rows[i].Cells["gdv_prod_name"].Value == null)) {
                    MessageBox.Show("Choose Product Name");
                    chk = false;
                    break;
                }
                if ((dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value == null)) {
                    MessageBox.Show("Insert value in Field Product Rate");
                    chk = false;
                    break;
                }
                if ((dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value == null)) {
                    MessageBox.Show("Insert value in Field Product Quantity");
                    chk = false;
                    break;
                }
                // The null checks above come first, so ToString never meets a null here. TryParse
                // rejects text such as 12a without changing the cell.
                if (!double.TryParse(dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value.ToString(), out _) || !double.TryParse(dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value.ToString(), out _)) {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                    chk = false;
                    break;
                }
                // Store and packing are required only when their columns are visible, which
                // frm_Purchase_Load decides from the inventory settings.
                if (((dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value == null) && this.Prchse_prod_store.Visible == true)) {
                    MessageBox.Show("Choose Store Name");
                    chk = false;
                    break;
                }
                if (((dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value == null) && this.Prchse_prod_paking.Visible == true)) {
                    MessageBox.Show("Choose Paking");
                    chk = false;
                    break;
                }
            }
            return chk;
        }

        /// <summary>
        /// validate the duplication of products
        /// </summary>
        public bool validateproductduplication() {
            bool chk;
            chk = true;
            // Each data row j is compared with every later data row i+1. With 3 data rows plus the
            // new row (Count 4), the pairs tested are (0,1), (0,2) and (1,2).
            for (int j = 0; j <= dataGridView1.Rows.Count - 3; j++) {
                for (int i = j; i <= dataGridView1.Rows.Count - 3; i++) {
                    // Product cells hold the id picked from gdv_prod_name's lookup, so ids rather
                    // than names are compared; a null cell converts to 0.
                    int productId = System.Convert.ToInt32(dataGridView1.Rows[j].Cells["gdv_prod_name"].Value);
                    int laterProductId = System.Convert.ToInt32(dataGridView1.Rows[i + 1].Cells["gdv_prod_name"].Value);

                    if ((productId == laterProductId)) {
                        MessageBox.Show("Duplicate Products are not allowed.");
                        chk = false;
                        // The break leaves only the inner loop, so the outer loop keeps scanning
                        // and the result stays false.
                        break; 
                    }
                }
            }
            return chk;
        }

        
        /// <summary>
        ///lock the record after complete execution
        /// </summary>
        private void lockRec()
        {
            // Disabling the header and grid group boxes makes the saved bill read-only. It also
            // makes dataGridView1.Enabled report false, which frm_Purchase_FormClosing uses to
            // skip its save prompt.
            grpbx_purchase.Enabled = false;
            grp_bx_purchase.Enabled = false;
            this.xtraTabControl1.Enabled = false;
            btnPrint.Visible = true;
            // Changing the caption to &Add New changes what the next click does in button1_Click.
            btn_prchse_save.Text = "&Add New";
        
        }
        
        /// <summary>
        /// this method is to save the  enter records into the database
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int i;
            SqlCommand cmd;
            // The button caption is the mode: &Save inserts a new bill, &Update rewrites a loaded
            // one, and &Add New unlocks and clears the form.
            if (btn_prchse_save.Text == "&Save")
            {
                txt_prchse_billno.Enabled = false;
                // GetNum is called again with the current purchase count just before validation,
                // so whatever it writes to the box reflects the count at save time rather than at
                // form load.
                Fn.GetNum(txt_prchse_billno, "SELECT COUNT(Purch_id) AS Expr1 FROM tbl_Purchase WHERE (CompID = " + MyModule.CompID + ")");
             
                // Checks run in this order: the last numeric parse, the header, the grid cells, at
                // least one line, then duplicate products. Any failure leaves nothing written.
                if (validate_Qty_price)
                {
                    if (validatepurchase())
                    {
                        if (validatepurchasegridview())
                        {
                            // Count includes the trailing new row, so Count-1 is the number of
                            // data lines; an empty grid gives 0.
                            if (dataGridView1.Rows.Count - 1 > 0)
                            {
                                if ((validateproductduplication()))
                                {
                                    // CreatVoucher must run first: it stores the payment kind (1
                                    // cash, 2 cheque, 3 credit) in datetime_purchse.Tag, and the
                                    // purchase insert below writes that value to Purch_On.
                                    CreatVoucher();

                                    // ExenID runs the insert plus the trailing SELECT @@Identity.
                                    // The new purchase id is kept in the bill box's Tag as the
                                    // purchase key for every detail row.
                                    this.txt_prchse_billno.Tag = this.fn.ExenID("INSERT INTO tbl_Purchase (Contact_id, Purch_date, Purch_bill_no, Created, Modified, Repli,Purch_On,CompID) " + "VALUES (" + this.cbo_vendor.SelectedValue + ", Convert(Datetime,'" + this.datetime_purchse.Value.ToString("yyyy-MM-dd") + "'), '" + this.txt_prchse_billno.Text + "', '" + DateTime.Now.ToString() + "', '" + DateTime.Now.ToString() + "', 0," + this.datetime_purchse.Tag + "," + MyModule.CompID + ") Select @@Identity").ToString();
                                    for (i = 0; i <= dataGridView1.Rows.Count - 2; i++)
                                    {
                                        cmd = new SqlCommand();
                                        cmd.CommandText = "INSERT INTO tbl_Purchase_Detail (Purch_id, Prod_id, Prod_qty, Prod_rate, PurchDet_exp_date, Pakg_id, Str_id, Repli) VALUES(@purch_id,@prod_id,@qty,@rate,@exp_date,@pakgid,@str_id, @repli)";
                                        cmd.Parameters.AddWithValue("@purch_id", this.txt_prchse_billno.Tag.ToString());
                                        cmd.Parameters.AddWithValue("@prod_id", this.dataGridView1.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@qty", this.dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                                        cmd.Parameters.AddWithValue("@rate", this.dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value.ToString());
                                        // Optional cells map null to DBNull, so hidden expiry,
                                        // packing or store columns store NULL.
                                        cmd.Parameters.AddWithValue("@exp_date", this.dataGridView1.Rows[i].Cells["dgv_expdate"].Value == null ? DBNull.Value : this.dataGridView1.Rows[i].Cells["dgv_expdate"].Value);
                                        cmd.Parameters.AddWithValue("@pakgid", this.dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value == null ? DBNull.Value : this.dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value);
                                        cmd.Parameters.AddWithValue("@str_id", this.dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value == null ? DBNull.Value : this.dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value);
                                        cmd.Parameters.AddWithValue("@repli", 0);
                                        fn.CmdExe(cmd);
                                        // Runs after each detail insert; repeating it changes
                                        // nothing further, and the form ends locked once all rows
                                        // are written.
                                        lockRec();

         
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Must Enter At least One Product Record");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                }
            }
            else if (btn_prchse_save.Text == "&Update")
            {
                if (validate_Qty_price)
                {
                    if (validatepurchase())
                    {
                        if (validatepurchasegridview())
                        {
                            if (dataGridView1.Rows.Count - 1 > 0)
                            {
                                if (validateproductduplication())
                                {
                                    // The voucher is rewritten first because UptadeVoucher sets
                                    // the payment kind in datetime_purchse.Tag, which UpdateBill
                                    // then writes to Purch_On.
                                    UptadeVoucher();
                                    UpdateBill();
                                    lockRec();
                                }
                            }
                            else
                            {
                                MessageBox.Show("Must Enter At least One Product Record");
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("please enter numeric values in Quantity and price fields");
                }
            }
            else if (btn_prchse_save.Text == "&Add New")
            {
                // Re-enables what lockRec disabled and returns both buttons to their starting
                // captions, so the next click saves a new bill.
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                this.xtraTabControl1.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_prchse_save.Text = "&Save";
                btn_purchase_find.Text = "&Search";
                dataGridView1.Rows.Clear();
                txt_total.Text = "";
            }
        }
        /// <summary>
        /// update user bill
        /// </summary>
        private void UpdateBill()
        {
            SqlCommand cmd = new SqlCommand();
            // The header is matched by the purchase id that fillrecord or the Save branch left in
            // the bill box's Tag. The vendor, date, bill number and Purch_On are rewritten from
            // the current controls.
            cmd.CommandText = " UPDATE tbl_Purchase SET Contact_id = " + cbo_vendor.SelectedValue + ", Purch_date = '" + datetime_purchse.Value.ToString("yyyy-MM-dd") + "', Purch_bill_no =  '" + txt_prchse_billno.Text + "',Purch_On=" + datetime_purchse.Tag + ",Repli=0 WHERE (Purch_id = @id)";
            cmd.Parameters.AddWithValue("@id", txt_prchse_billno.Tag);
            fn.CmdExe(cmd);
            for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++) {
                // Rows without a detail id were added after loading and are inserted. The new id
                // is written back into the cell, so a later call (for instance after a deletion)
                // updates that row instead of inserting it again.
                if (dataGridView1.Rows[i].Cells["PurchDet_id"].Value == null) {
                    cmd = new SqlCommand();
                    cmd.CommandText = "INSERT INTO tbl_Purchase_Detail (Purch_id, Prod_id, Prod_qty, Prod_rate, PurchDet_exp_date, Pakg_id, Str_id, Repli) VALUES(@purch_id,@prod_id,@qty,@rate,@exp_date,@pakgid,@str_id, @repli)";
                    cmd.Parameters.AddWithValue("@purch_id", txt_prchse_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dataGridView1.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@rate", dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value.ToString());
                    cmd.Parameters.AddWithValue("@exp_date", dataGridView1.Rows[i].Cells["dgv_expdate"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["dgv_expdate"].Value);
                    cmd.Parameters.AddWithValue("@pakgid", dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value);
                    cmd.Parameters.AddWithValue("@str_id", dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value);
                    cmd.Parameters.AddWithValue("@repli", 0);
                    dataGridView1.Rows[i].Cells["PurchDet_id"].Value = fn.ExenID(cmd);
                } else {
                    cmd = new SqlCommand();
                    // Existing rows are matched on both the detail id and the purchase id, so a
                    // detail id belonging to another bill updates nothing.
                    cmd.CommandText = "UPDATE tbl_Purchase_Detail Set Prod_id=@prod_id, Prod_qty=@qty, Prod_rate=@rate, PurchDet_exp_date=@exp_date, Pakg_id=@pakgid, Str_id=@str_id, Repli=0 Where PurchDet_id=@PurchDet_id And Purch_id=@purch_id";
                    cmd.Parameters.AddWithValue("@PurchDet_id", dataGridView1.Rows[i].Cells["PurchDet_id"].Value);
                    cmd.Parameters.AddWithValue("@purch_id", txt_prchse_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id", dataGridView1.Rows[i].Cells["gdv_prod_name"].Value.ToString());
                    cmd.Parameters.AddWithValue("@qty", dataGridView1.Rows[i].Cells["Prchse_prod_qty"].Value.ToString());
                    cmd.Parameters.AddWithValue("@rate", dataGridView1.Rows[i].Cells["prchse_prod_rate"].Value.ToString());
                    cmd.Parameters.AddWithValue("@exp_date", dataGridView1.Rows[i].Cells["dgv_expdate"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["dgv_expdate"].Value);
                    cmd.Parameters.AddWithValue("@pakgid", dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["Prchse_prod_paking"].Value);
                    cmd.Parameters.AddWithValue("@str_id", dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value == null ? DBNull.Value : dataGridView1.Rows[i].Cells["Prchse_prod_store"].Value);
                    fn.CmdExe(cmd);
                }
            }
        }
        /// <summary>
        /// calculate the list prie and calculate the total amount
        /// </summary>
        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            double qty;
            double rate;
            double amount = 0;
            double total = 0;
            // Skips header cells (RowIndex -1) and the trailing new row, whose index equals
            // Count-1.
            if (e.RowIndex >= 0 && e.RowIndex + 1 < dataGridView1.Rows.Count) {
                if (dataGridView1.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value != null && dataGridView1.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value != null) {
                    // Quantity 3 and rate 12.5 give 37.5. A parse failure leaves the amount at 0,
                    // so the line shows 0 and the flag blocks saving until a later validation
                    // parses cleanly.
                    try {
                        qty = double.Parse(dataGridView1.Rows[e.RowIndex].Cells["Prchse_prod_qty"].Value.ToString());
                        rate = double.Parse(dataGridView1.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value.ToString());
                        amount = qty * rate;
                        validate_Qty_price = true;
                    } catch (Exception) {
                        validate_Qty_price = false;
                        MessageBox.Show("please enter numeric values in Quantity and price fields");
                    }

                    dataGridView1.Rows[e.RowIndex].Cells["Prchse_Prod_Amount"].Value = amount;
                }
            }
            // The total is rebuilt from scratch over all data rows on every validation, so edits
            // and deletions are reflected; amounts of 37.5 and 20 give 57.5.
            for (int i = 0; i <= dataGridView1.Rows.Count - 2; i++) {
                if (dataGridView1.Rows[i].Cells["Prchse_Prod_Amount"].Value != null) {
                    total = total + System.Convert.ToDouble(dataGridView1.Rows[i].Cells["Prchse_Prod_Amount"].Value);
                    txt_total.Text = total.ToString();
                }
            }
        }
        
        /// <summary>
        /// Represent the bill number textbox not to accept non numeric value or control value expect backspace 
        /// </summary>
        private void txt_prchse_billno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke, so only digits and control characters such as
            // Backspace reach the box.
            e.Handled = !(char.IsDigit(e.KeyChar)) && !(char.IsControl(e.KeyChar));
        }
        
        /// <summary>
        /// refrseh the form content
        /// </summary>
        private void btn_purchase_cancel_Click(object sender, EventArgs e)
        {
            // Only the caption changes the mode; group box states are left as they are, and the
            // next save click (now &Add New) re-enables them and restores &Save.
            btn_prchse_save.Text = "&Add New";
            txt_prchse_billno.Text = "";
            Refreshform();
            dataGridView1.Rows.Clear();
            btnPrint.Visible = false;
            txt_total.Text = "";
        }
        
        /// <summary>
        /// switch to other form
        /// </summary>
        private void btn_purchase_find_Click(object sender, EventArgs e)
        {
            // A &Cancel caption resets the form for a new bill the same way the &Add New branch of
            // button1_Click does; any other caption opens the search dialog modally.
            if (btn_purchase_find.Text == "&Cancel") {
                grpbx_purchase.Enabled = true;
                grp_bx_purchase.Enabled = true;
                this.xtraTabControl1.Enabled = true;
                btnPrint.Visible = false;
                Refreshform();
                btn_prchse_save.Text = "&Save";
                btn_purchase_find.Text = "&Search";
                dataGridView1.Rows.Clear();
                txt_total.Text = "";
            } else {
                Frm_findPurchase.Default.ShowDialog();
            }
        }
        
        /// <summary>
        /// Hide the grid row headers after data binding
        /// </summary>
        private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) 
        {
            // Row headers are hidden again after every data binding.
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.Columns[""].Width = 200;
        }
        
        /// <summary>
        /// win. frm closing
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void frm_Purchase_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult s;
            // The prompt appears only when the grid has at least one data row and is still
            // enabled, so a form locked by lockRec closes without asking.
            if (dataGridView1.Rows.Count>1 && dataGridView1.Enabled ) {
               s =  MessageBox.Show("Are You Want to Save Changes ?", "Save", MessageBoxButtons.YesNoCancel);
               if (s == DialogResult.Yes) {
                   // Yes keeps the form open and runs the save handler in the current mode; the
                   // user has to close the form again afterwards.
                   e.Cancel = true;
                   button1_Click(sender, e);
               }
               if (s == DialogResult.No) {
                   e.Cancel = false;
               }
               // Cancel keeps the form open with nothing saved; No lets it close without saving.
               if (s == DialogResult.Cancel) {
                   e.Cancel = true;
               }
                  
            }
        }

        //for showin combo box under the grid
        
        private ComboBox cb = new ComboBox();
        
        /// <summary>
        /// Each combo editor shown in the grid becomes an editable drop-down that suggests from its
        /// own items, with its text cleared, so a product, store or packing can be found by typing.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
                if (e.Control is ComboBox) {
                    cb = (ComboBox)e.Control;
                    cb.DropDownStyle = ComboBoxStyle.DropDown;
                    cb.AutoCompleteMode = AutoCompleteMode.Suggest;
                    cb.AutoCompleteSource = AutoCompleteSource.ListItems;
                    cb.Text = null;
                }

        }
        
        /// <summary>
        /// Fill the combo box
        /// </summary>
        private void fillCbo() {
            // The cash radio button alone decides the list. When checked, it shows accounts whose
            // name contains Cash; otherwise it shows accounts containing bank but not Charges.
            if (optCash.Checked) {
                lblCheque.Visible = false;
                txtCheque.Visible = false;
                // CodeSt equal to True puts the padded account code before the name; otherwise the
                // code comes after it. Codes are padded to 2, 3 and 4 digits, so head 1, sub-head
                // 2 and entry 15 show as 01-002-0015.
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True") {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                } else {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%Cash%')");
                }
                
            } else {
                // Cheque payments show the cheque number box, whose text CreatVoucher and
                // UptadeVoucher write to the voucher header.
                lblCheque.Visible = true;
                txtCheque.Visible = true;
                if (Fn.GetRecords("SELECT CodeSt FROM tblMonthCloseing WHERE (CompID =" + MyModule.CompID + ")")[0] == "True") {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                } else {
                    Fn.fillCombo(cboAccCash, "SELECT TblAccEntry.EntryAccID,TblAccEntry.EntryAccName+' '+right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4) FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccName LIKE N'%bank%') AND (TblAccEntry.EntryAccName NOT LIKE N'%Charges%')");
                }
                
            }
        }
        
        /// <summary>
        /// Changing tab or either radio button refills the cash or bank list, so it always matches
        /// the current radio choice.
        /// </summary>
        private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            fillCbo();
        }

        private void optCheque_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }

        private void optCash_CheckedChanged(object sender, EventArgs e)
        {
            fillCbo();
        }

        private void cbo_vendor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The vendor's Contact_Code from tbl_Account is used as an account entry id, so the
            // credit-account combo holds the single ledger account tied to that vendor. A
            // selection change there loads its balance.
            this.Fn.fillCombo(this.cboAccVendors, "SELECT TblAccEntry.EntryAccID,right(REPLICATE('0',2) + cast(TblAccHead.AccHeadCode as varchar(2)),2)+ '-' + right(REPLICATE('0',3) + cast(TblAccSubHead.AccSubCode as varchar(3)),3)+ '-' + right(REPLICATE('0',4) + cast(TblAccEntry.EntryAccCode as varchar(4)),4)+' '+TblAccEntry.EntryAccName FROM TblAccHead INNER JOIN TblAccSubHead ON TblAccHead.AccHeadID = TblAccSubHead.AccHeadID INNER JOIN TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID WHERE (TblAccHead.CompanyID =" + MyModule.CompID + ") AND (TblAccEntry.EntryAccID =" + this.Fn.GetRecords("SELECT Contact_Code, Contact_id FROM tbl_Account WHERE (Contact_id = " + this.cbo_vendor.SelectedValue + ")")[0] + ")");
        }

        private void cboAccVendors_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.txtOpening.Clear();
                // The opening balance is the sum of debits minus credits on the selected account,
                // or 0 when it has no voucher lines, because of the LEFT JOIN and ISNULL; debits
                // of 100 and credits of 600 give -500.
                this.txtOpening.Text = this.Fn.GetRecords("SELECT ISNULL(CONVERT(Varchar, SUM(TblVoucherDTL.AmountDeb-TblVoucherDTL.AmountCre)), '0') AS OpenBalance,   TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName AS Expr1 FROM TblAccSubHead INNER JOIN  TblAccEntry ON TblAccSubHead.AccSubID = TblAccEntry.AccSubID INNER JOIN  TblAccHead ON TblAccSubHead.AccHeadID = TblAccHead.AccHeadID LEFT OUTER JOIN  TblVoucherDTL ON TblAccEntry.EntryAccID = TblVoucherDTL.AccEntryID WHERE (TblAccEntry.EntryAccID = " + this.cboAccVendors.SelectedValue + ") GROUP BY TblAccHead.AccHeadName + N' ->' + TblAccSubHead.AccSubName + N' ->' + TblAccEntry.EntryAccName, TblAccSubHead.AccSubName, TblAccEntry.EntryAccName")[0];
                // The balance shown is the negated opening balance plus the bill total; with -500
                // and a total of 200 it reads 700.
                if (this.txt_total.Text != "")
                        this.txtBalance.Text = (((System.Convert.ToDouble(this.txtOpening.Text) * -1) + System.Convert.ToDouble(this.txt_total.Text))).ToString();
            }catch {
                    // Any failure, such as no account selected, clears the opening balance.
                    this.txtOpening.Text = "";
                }
        }

        private void txt_total_TextChanged(object sender, EventArgs e)
        {
            try {
                // Recomputes the same balance whenever the total changes. When either box is empty
                // or not numeric, the conversion throws and the previous balance stays.
                this.txtBalance.Text = (((System.Convert.ToDouble(this.txtOpening.Text) * -1) + System.Convert.ToDouble(this.txt_total.Text))).ToString();
            } catch {
            }
        }
        

        /// <summary>
        /// Writes one voucher header numbered PO/ plus the bill number, then two balancing lines:
        /// the company's Purchases account is debited with the total and the cash, bank or vendor
        /// account is credited with the same amount.
        /// </summary>
        private void CreatVoucher()
        {
            string VoucherID;
            if (this.xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (this.optCheque.Checked == true)
                {
                    // Tag 2 marks a cheque payment. Only this header also stores the cheque
                    // number, with single quotes doubled.
                    datetime_purchse.Tag = 2;
                    VoucherID = this.Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,CheqNo,Created,Modified,Repli,DrawingDate,CompanyID) values('PO/" + txt_prchse_billno.Text + "','" + datetime_purchse.Text + "','" + ((!txtCheque.Text.Equals(null)) ? txtCheque.Text.Replace("'", "''") : "0") + "','" + MyModule.UserName + "|" + System.DateTime.Now +"|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now +"|" + MyModule.PCInfo + "',0,'" + datetime_purchse.Text + "'," + MyModule.CompID + ") SELECT @@IDENTITY").ToString();
                    // The Purchases account id comes from tblMonthCloseing for the company. The
                    // amount is the text of txt_total, so the total must be filled and numeric
                    // before saving.
                    this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Purchase Bill:" + this.txt_prchse_billno.Text + "'," + this.txt_total.Text + ",0,0)");
                    this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.cboAccCash.SelectedValue + "','Purchase Bill:" + this.txt_prchse_billno.Text + "',0," + this.txt_total.Text + ",0)");
                }
                else
                {
                    // Tag 1 marks a cash payment; this header carries no cheque number or drawing
                    // date.
                    datetime_purchse.Tag = 1;
                    VoucherID = this.Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('PO/" + txt_prchse_billno.Text + "','" + datetime_purchse.Text + "','"  + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now +"|" + MyModule.PCInfo + "',0,"+MyModule.CompID+") SELECT @@IDENTITY").ToString();
                    this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Purchase Bill:" + this.txt_prchse_billno.Text + "'," + this.txt_total.Text + ",0,0)");
                    this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.cboAccCash.SelectedValue + "','Purchase Bill:" + this.txt_prchse_billno.Text + "',0," + this.txt_total.Text + ",0)");
                }
            }
            else
            {
                // Tag 3 marks a credit purchase; the credited account is the vendor's ledger
                // account from cboAccVendors rather than a cash or bank account.
                this.datetime_purchse.Tag = 3;
                VoucherID = this.Fn.ExenID("insert into TblVoucherHDR (VoucherNo,EntryDate,Created,Modified,Repli,CompanyID) values('PO/" + txt_prchse_billno.Text + "','" + datetime_purchse.Text + "','" + MyModule.UserName + "|" + System.DateTime.Now + "|" + MyModule.PCInfo + "','" + MyModule.UserName + "|" + System.DateTime.Now +"|" + MyModule.PCInfo + "',0,"+MyModule.CompID+") SELECT @@IDENTITY").ToString();
                this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + "','Purchase Bill:" + this.txt_prchse_billno.Text + "'," + this.txt_total.Text + ",0,0)");
                this.Fn.Exec("insert into TblVoucherDTL (VoucherID,AccEntryID,Description,AmountDeb,AmountCre,Repli) values(" + VoucherID + ",'" + this.cboAccVendors.SelectedValue + "','Purchase Bill:" + this.txt_prchse_billno.Text + "',0," + this.txt_total.Text + ",0)");
            }
        }
        
        /// <summary>
        /// Rewrites, in one batch, the voucher whose id fillrecord stored in groupBox2.Tag. It
        /// updates the header, then the credit line (found as AmountDeb = 0), then the debit line
        /// (found as AmountCre = 0).
        /// </summary>
        private void UptadeVoucher()
        {
            if (this.xtraTabControl1.SelectedTabPage.Name == "tabCash")
            {
                if (this.optCheque.Checked == true)
                {
                    // The payment kind is set again because UpdateBill writes it to Purch_On right
                    // after this method returns.
                    datetime_purchse.Tag = 2;
                    this.Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'PO/" + txt_prchse_billno.Text + "', CheqNo = N'" + this.txtCheque.Text.Replace("'", "''") + "', EntryDate = Convert(varchar,'" + datetime_purchse.Text + "',102), Modified = N'" + MyModule.UserName + "|" + System.DateTime.Now + "|"  + MyModule.PCInfo + "', Repli = 0 " + "WHERE (VoucherID = " + this.groupBox2.Tag + "); " + "UPDATE TblVoucherDTL SET AccEntryID = " + this.cboAccCash.SelectedValue + ", Description = N'Purchase Bill:" + this.txt_prchse_billno.Text + "', AmountDeb = 0, AmountCre = " + this.txt_total.Text + ", Repli = 0 " + "WHERE (VoucherID = " + this.groupBox2.Tag + " and AmountDeb = 0); " + "UPDATE TblVoucherDTL SET AccEntryID = " + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Purchase Bill:" + this.txt_prchse_billno.Text + "', AmountDeb =  " + this.txt_total.Text + ", AmountCre =0, Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + " " + "and AmountCre = 0)");
                }
                else
                {
                    datetime_purchse.Tag = 1;
                    this.Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'PO/" + txt_prchse_billno.Text + "', EntryDate =Convert(varchar,'" + datetime_purchse.Text + "',102), Modified = N'" + MyModule.UserName + "|" + System.DateTime.Now + "|"  + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + "); " + "UPDATE TblVoucherDTL SET AccEntryID = " + this.cboAccCash.SelectedValue + ", Description = N'Purchase Bill:" + this.txt_prchse_billno.Text + "', AmountDeb = 0, AmountCre = " + this.txt_total.Text + ", Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + " and AmountDeb = 0); " + "UPDATE TblVoucherDTL SET AccEntryID = " + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Purchase Bill:" + this.txt_prchse_billno.Text + "', AmountDeb = " + this.txt_total.Text + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + " and AmountCre = 0)");
                }
            }
            else
            {
                datetime_purchse.Tag = 3;
                // Credit bills take the credited account from cboAccVendors, matching what
                // CreatVoucher wrote for them.
                this.Fn.Exec("UPDATE TblVoucherHDR SET VoucherNo = N'PO/" + txt_prchse_billno.Text + "', EntryDate = Convert(varchar,'" + datetime_purchse.Text + "',102), Modified = N'" + MyModule.UserName + "|" + System.DateTime.Now + "|"  + MyModule.PCInfo + "', Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + "); " + "UPDATE TblVoucherDTL SET AccEntryID = " + cboAccVendors.SelectedValue + ", Description = N'Purchase Bill:" + txt_prchse_billno.Text + "', AmountDeb = 0, AmountCre =" + this.txt_total.Text + ", Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + " and AmountDeb = 0); " + "UPDATE TblVoucherDTL SET AccEntryID = " + this.Fn.GetRecords("SELECT Purchases FROM tblMonthCloseing where CompID=" + MyModule.CompID)[0] + ", Description = N'Purchase Bill:" + this.txt_prchse_billno.Text + "', AmountDeb = " + this.txt_total.Text + ", AmountCre = 0, Repli = 0 WHERE (VoucherID = " + this.groupBox2.Tag + " and AmountCre = 0)");
            }
        }
        
        /// <summary>
        /// Print user purchase order
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Parm1 passes the bill number to the invoice form through MyModule, so it is set
            // before that form is shown inside the main window.
            MyModule.Parm1 = this.txt_prchse_billno.Text;
           PO_Invioce.Default.MdiParent = FrmMain.Default;
            PO_Invioce.Default.Show();
                    
        }

        /// <summary>
        /// Represent the grid cell foratting
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 8 is the x column added last in InitializeComponent; every cell in it shows
            // the close image, acting as a delete button.
            if (e.ColumnIndex == 8)
                e.Value = My.Resources.Resources.close;
        }

        /// <summary>
        /// Represent the grid slection of particular row
        /// </summary>
        private void dataGridView1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Hovering the delete column switches to full-row selection, so a click there selects
            // the row that dataGridView1_CellClick removes; elsewhere single cells are selected
            // for editing.
            if (e.ColumnIndex == 8)
                dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            else
                dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
        }
        
        /// <summary>
        /// Delete user records from grid
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DialogResult dr;
            if (e.ColumnIndex == 8 && e.RowIndex >= 0)
            {
                dr = MessageBox.Show("Are You Want to Delete ?", "Deleting Record", MessageBoxButtons.YesNo);
                if (dr == DialogResult.Yes)
                {
                    // In &Update mode the deletion is written to the database and needs at least
                    // two data lines, so a saved bill keeps at least one line. Before saving, rows
                    // are only removed from the grid.
                    if (btn_prchse_save.Text == "&Update")
                    {
                        if ((dataGridView1.Rows.Count - 1) > 1)
                        {
                            if (dataGridView1.Rows[e.RowIndex].Cells[7].Value != null) { // a line added since the load is not stored yet
                                // Cell 7 is the hidden PurchDet_id column; the delete statement is
                                // recorded in TblDelLog before it runs.
                                string delitem = "DELETE FROM tbl_Purchase_Detail WHERE (PurchDet_id =" + dataGridView1.Rows[e.RowIndex].Cells[7].Value + ")";
                                string delitemLog = "INSERT INTO TblDelLog (Sql) VALUES (N'" + delitem + "')";
                                fn.Exec(delitemLog);
                                fn.Exec(delitem);
                            }
                            // SelectedRows holds the clicked row because of the full-row selection
                            // set on mouse-over. Removal errors, such as on the uncommitted new
                            // row, are ignored.
                            foreach (DataGridViewRow row in dataGridView1.SelectedRows) {
                                try {
                                    dataGridView1.Rows.Remove(row);
                                } catch {
                                }
                            }
                            // UpdateBill then writes the remaining rows, so pending edits on other
                            // lines are saved together with the deletion.
                            UpdateBill();
                        }
                        else
                        {
                            MessageBox.Show("Atleast one record ....");
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in dataGridView1.SelectedRows) {
                            try {
                                dataGridView1.Rows.Remove(row);
                            } catch {
                            }
                        }
                    }
                    // Re-running the validation handler recomputes the bill total after the
                    // removal.
                    dataGridView1_CellValidated(dataGridView1, e);
                }
            }
        }

        private void dataGridView1_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Suppressing Delete stops the grid from removing rows on its own, so deletions go
            // only through the x column and its database handling.
            if (e.KeyCode == Keys.Delete)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When a product is chosen and no rate has been entered, the rate defaults to the
            // product's P_Price; a rate already entered is kept.
            if (dataGridView1.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value == null && Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["gdv_prod_name"].Value) != "") {
                dataGridView1.Rows[e.RowIndex].Cells["prchse_prod_rate"].Value = fn.GetRecords("SELECT P_Price FROM tbl_Product WHERE (Prod_id = '" + dataGridView1.Rows[e.RowIndex].Cells["gdv_prod_name"].Value + "')")[0];
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_prchse_date;
        private System.Windows.Forms.Label lbl_prchse_bill_no;
        private System.Windows.Forms.Label lbl_prchse_vendor;
        private System.Windows.Forms.DateTimePicker datetime_purchse;
        private System.Windows.Forms.GroupBox grpbx_purchase;
        private System.Windows.Forms.ComboBox cbo_vendor;
        private System.Windows.Forms.GroupBox grp_bx_purchase;
        public System.Windows.Forms.TextBox txt_prchse_billno;
        public System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_total;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private AccountSystem.Inventory.DataGridViewCalendarColumn DataGridViewCalendarColumn1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton optCash;
        private System.Windows.Forms.RadioButton optCheque;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabCredit;
        private DevExpress.XtraTab.XtraTabPage tabCash;
        public System.Windows.Forms.TextBox txtBalance;
        public System.Windows.Forms.TextBox txtOpening;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboAccVendors;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblCheque;
        public System.Windows.Forms.TextBox txtCheque;
        private System.Windows.Forms.ComboBox cboAccCash;
        internal DevExpress.XtraEditors.SimpleButton btn_close;
        internal DevExpress.XtraEditors.SimpleButton btn_prchse_save;
        internal DevExpress.XtraEditors.SimpleButton btn_purchase_find;
        internal DevExpress.XtraEditors.SimpleButton btnPrint;
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn prchse_prod_rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_prod_qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Prchse_Prod_Amount;
        private System.Windows.Forms.DataGridViewComboBoxColumn Prchse_prod_store;
        private System.Windows.Forms.DataGridViewComboBoxColumn Prchse_prod_paking;
        private AccountSystem.Inventory.DataGridViewCalendarColumn dgv_expdate;
        /// <summary>
        /// Hidden column 7 holds the tbl_Purchase_Detail key of a stored line; it stays null for
        /// lines not yet saved.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchDet_id;
        /// <summary>
        /// Column 8 shows the close image and serves as the per-row delete button.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn x;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The order of the grid columns added here
        /// fixes the indexes used elsewhere: 7 for PurchDet_id and 8 for the x delete column.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_Purchase));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl_prchse_date = new System.Windows.Forms.Label();
            this.lbl_prchse_bill_no = new System.Windows.Forms.Label();
            this.lbl_prchse_vendor = new System.Windows.Forms.Label();
            this.datetime_purchse = new System.Windows.Forms.DateTimePicker();
            this.grpbx_purchase = new System.Windows.Forms.GroupBox();
            this.cbo_vendor = new System.Windows.Forms.ComboBox();
            this.txt_prchse_billno = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.grp_bx_purchase = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_total = new System.Windows.Forms.TextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewCalendarColumn1 = new AccountSystem.Inventory.DataGridViewCalendarColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btn_close = new DevExpress.XtraEditors.SimpleButton();
            this.btn_prchse_save = new DevExpress.XtraEditors.SimpleButton();
            this.btn_purchase_find = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.tabCash = new DevExpress.XtraTab.XtraTabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.lblCheque = new System.Windows.Forms.Label();
            this.txtCheque = new System.Windows.Forms.TextBox();
            this.cboAccCash = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optCash = new System.Windows.Forms.RadioButton();
            this.optCheque = new System.Windows.Forms.RadioButton();
            this.tabCredit = new DevExpress.XtraTab.XtraTabPage();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.txtOpening = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboAccVendors = new System.Windows.Forms.ComboBox();
            this.gdv_prod_name = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.prchse_prod_rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prchse_prod_qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prchse_Prod_Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Prchse_prod_store = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Prchse_prod_paking = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgv_expdate = new AccountSystem.Inventory.DataGridViewCalendarColumn();
            this.PurchDet_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.x = new System.Windows.Forms.DataGridViewImageColumn();
            this.grpbx_purchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.grp_bx_purchase.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.tabCash.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabCredit.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_prchse_date
            // 
            this.lbl_prchse_date.AutoSize = true;
            this.lbl_prchse_date.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prchse_date.Location = new System.Drawing.Point(613, 20);
            this.lbl_prchse_date.Name = "lbl_prchse_date";
            this.lbl_prchse_date.Size = new System.Drawing.Size(38, 17);
            this.lbl_prchse_date.TabIndex = 0;
            this.lbl_prchse_date.Text = "Date";
            // 
            // lbl_prchse_bill_no
            // 
            this.lbl_prchse_bill_no.AutoSize = true;
            this.lbl_prchse_bill_no.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prchse_bill_no.Location = new System.Drawing.Point(11, 22);
            this.lbl_prchse_bill_no.Name = "lbl_prchse_bill_no";
            this.lbl_prchse_bill_no.Size = new System.Drawing.Size(121, 17);
            this.lbl_prchse_bill_no.TabIndex = 1;
            this.lbl_prchse_bill_no.Text = "Purchase Order #";
            // 
            // lbl_prchse_vendor
            // 
            this.lbl_prchse_vendor.AutoSize = true;
            this.lbl_prchse_vendor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_prchse_vendor.Location = new System.Drawing.Point(11, 48);
            this.lbl_prchse_vendor.Name = "lbl_prchse_vendor";
            this.lbl_prchse_vendor.Size = new System.Drawing.Size(54, 17);
            this.lbl_prchse_vendor.TabIndex = 2;
            this.lbl_prchse_vendor.Text = "Vendor";
            // 
            // datetime_purchse
            // 
            this.datetime_purchse.CustomFormat = "dd-MMMM-yyyy";
            this.datetime_purchse.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datetime_purchse.Location = new System.Drawing.Point(654, 18);
            this.datetime_purchse.Name = "datetime_purchse";
            this.datetime_purchse.Size = new System.Drawing.Size(143, 20);
            this.datetime_purchse.TabIndex = 3;
            // 
            // grpbx_purchase
            // 
            this.grpbx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grpbx_purchase.Controls.Add(this.cbo_vendor);
            this.grpbx_purchase.Controls.Add(this.txt_prchse_billno);
            this.grpbx_purchase.Controls.Add(this.datetime_purchse);
            this.grpbx_purchase.Controls.Add(this.lbl_prchse_date);
            this.grpbx_purchase.Controls.Add(this.lbl_prchse_vendor);
            this.grpbx_purchase.Controls.Add(this.lbl_prchse_bill_no);
            this.grpbx_purchase.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbx_purchase.Location = new System.Drawing.Point(0, 0);
            this.grpbx_purchase.Name = "grpbx_purchase";
            this.grpbx_purchase.Size = new System.Drawing.Size(872, 77);
            this.grpbx_purchase.TabIndex = 4;
            this.grpbx_purchase.TabStop = false;
            // 
            // cbo_vendor
            // 
            this.cbo_vendor.FormattingEnabled = true;
            this.cbo_vendor.Location = new System.Drawing.Point(134, 46);
            this.cbo_vendor.Name = "cbo_vendor";
            this.cbo_vendor.Size = new System.Drawing.Size(330, 21);
            this.cbo_vendor.TabIndex = 8;
            this.cbo_vendor.SelectedIndexChanged += new System.EventHandler(this.cbo_vendor_SelectedIndexChanged);
            // 
            // txt_prchse_billno
            // 
            this.txt_prchse_billno.Location = new System.Drawing.Point(134, 20);
            this.txt_prchse_billno.Name = "txt_prchse_billno";
            this.txt_prchse_billno.Size = new System.Drawing.Size(89, 20);
            this.txt_prchse_billno.TabIndex = 6;
            this.txt_prchse_billno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_prchse_billno_KeyPress);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gdv_prod_name,
            this.prchse_prod_rate,
            this.Prchse_prod_qty,
            this.Prchse_Prod_Amount,
            this.Prchse_prod_store,
            this.Prchse_prod_paking,
            this.dgv_expdate,
            this.PurchDet_id,
            this.x});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(3, 16);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(866, 247);
            this.dataGridView1.TabIndex = 16;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
            this.dataGridView1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
            this.dataGridView1.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // grp_bx_purchase
            // 
            this.grp_bx_purchase.BackColor = System.Drawing.SystemColors.Control;
            this.grp_bx_purchase.Controls.Add(this.dataGridView1);
            this.grp_bx_purchase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_bx_purchase.Location = new System.Drawing.Point(0, 77);
            this.grp_bx_purchase.Name = "grp_bx_purchase";
            this.grp_bx_purchase.Size = new System.Drawing.Size(872, 266);
            this.grp_bx_purchase.TabIndex = 18;
            this.grp_bx_purchase.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(559, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "Total Amount";
            // 
            // txt_total
            // 
            this.txt_total.BackColor = System.Drawing.Color.White;
            this.txt_total.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_total.Location = new System.Drawing.Point(681, 45);
            this.txt_total.Name = "txt_total";
            this.txt_total.ReadOnly = true;
            this.txt_total.Size = new System.Drawing.Size(139, 23);
            this.txt_total.TabIndex = 22;
            this.txt_total.TextChanged += new System.EventHandler(this.txt_total_TextChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Rate";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Quantity";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Amount";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // DataGridViewCalendarColumn1
            // 
            this.DataGridViewCalendarColumn1.HeaderText = "Expiry Date";
            this.DataGridViewCalendarColumn1.Name = "DataGridViewCalendarColumn1";
            this.DataGridViewCalendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewCalendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPrint);
            this.groupBox1.Controls.Add(this.btn_close);
            this.groupBox1.Controls.Add(this.btn_prchse_save);
            this.groupBox1.Controls.Add(this.btn_purchase_find);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txt_total);
            this.groupBox1.Controls.Add(this.xtraTabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox1.Location = new System.Drawing.Point(0, 343);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(872, 160);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnPrint.Appearance.Options.UseFont = true;
            this.btnPrint.Appearance.Options.UseForeColor = true;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(503, 124);
            this.btnPrint.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(84, 23);
            this.btnPrint.TabIndex = 30;
            this.btnPrint.Text = "&Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btn_close
            // 
            this.btn_close.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_close.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btn_close.Appearance.Options.UseFont = true;
            this.btn_close.Appearance.Options.UseForeColor = true;
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(773, 124);
            this.btn_close.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(84, 23);
            this.btn_close.TabIndex = 27;
            this.btn_close.Text = "&Close";
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_prchse_save
            // 
            this.btn_prchse_save.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_prchse_save.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btn_prchse_save.Appearance.Options.UseFont = true;
            this.btn_prchse_save.Appearance.Options.UseForeColor = true;
            this.btn_prchse_save.Image = global::My.Resources.Resources.save_all;
            this.btn_prchse_save.Location = new System.Drawing.Point(683, 124);
            this.btn_prchse_save.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_prchse_save.Name = "btn_prchse_save";
            this.btn_prchse_save.Size = new System.Drawing.Size(84, 23);
            this.btn_prchse_save.TabIndex = 28;
            this.btn_prchse_save.Text = "&Save";
            this.btn_prchse_save.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_purchase_find
            // 
            this.btn_purchase_find.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_purchase_find.Appearance.ForeColor = System.Drawing.Color.Green;
            this.btn_purchase_find.Appearance.Options.UseFont = true;
            this.btn_purchase_find.Appearance.Options.UseForeColor = true;
            this.btn_purchase_find.Image = ((System.Drawing.Image)(resources.GetObject("btn_purchase_find.Image")));
            this.btn_purchase_find.Location = new System.Drawing.Point(593, 124);
            this.btn_purchase_find.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btn_purchase_find.Name = "btn_purchase_find";
            this.btn_purchase_find.Size = new System.Drawing.Size(84, 23);
            this.btn_purchase_find.TabIndex = 29;
            this.btn_purchase_find.Text = "&Search";
            this.btn_purchase_find.Click += new System.EventHandler(this.btn_purchase_find_Click);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.AppearancePage.Header.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.xtraTabControl1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xtraTabControl1.Location = new System.Drawing.Point(9, 6);
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.tabCash;
            this.xtraTabControl1.Size = new System.Drawing.Size(852, 109);
            this.xtraTabControl1.TabIndex = 24;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabCash,
            this.tabCredit});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // tabCash
            // 
            this.tabCash.Controls.Add(this.label3);
            this.tabCash.Controls.Add(this.lblCheque);
            this.tabCash.Controls.Add(this.txtCheque);
            this.tabCash.Controls.Add(this.cboAccCash);
            this.tabCash.Controls.Add(this.groupBox2);
            this.tabCash.Name = "tabCash";
            this.tabCash.Size = new System.Drawing.Size(845, 80);
            this.tabCash.Text = "On Cash";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(43, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Cash Account";
            // 
            // lblCheque
            // 
            this.lblCheque.AutoSize = true;
            this.lblCheque.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheque.Location = new System.Drawing.Point(286, 21);
            this.lblCheque.Name = "lblCheque";
            this.lblCheque.Size = new System.Drawing.Size(64, 13);
            this.lblCheque.TabIndex = 12;
            this.lblCheque.Text = "Cheque No.";
            this.lblCheque.Visible = false;
            // 
            // txtCheque
            // 
            this.txtCheque.Location = new System.Drawing.Point(356, 18);
            this.txtCheque.Name = "txtCheque";
            this.txtCheque.Size = new System.Drawing.Size(158, 20);
            this.txtCheque.TabIndex = 11;
            this.txtCheque.Visible = false;
            // 
            // cboAccCash
            // 
            this.cboAccCash.FormattingEnabled = true;
            this.cboAccCash.Location = new System.Drawing.Point(137, 44);
            this.cboAccCash.Name = "cboAccCash";
            this.cboAccCash.Size = new System.Drawing.Size(377, 21);
            this.cboAccCash.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.optCash);
            this.groupBox2.Controls.Add(this.optCheque);
            this.groupBox2.Location = new System.Drawing.Point(35, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(231, 34);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            // 
            // optCash
            // 
            this.optCash.AutoSize = true;
            this.optCash.Checked = true;
            this.optCash.Location = new System.Drawing.Point(11, 11);
            this.optCash.Name = "optCash";
            this.optCash.Size = new System.Drawing.Size(93, 17);
            this.optCash.TabIndex = 1;
            this.optCash.TabStop = true;
            this.optCash.Text = "Cash Payment";
            this.optCash.UseVisualStyleBackColor = true;
            this.optCash.CheckedChanged += new System.EventHandler(this.optCash_CheckedChanged);
            // 
            // optCheque
            // 
            this.optCheque.AutoSize = true;
            this.optCheque.Location = new System.Drawing.Point(132, 11);
            this.optCheque.Name = "optCheque";
            this.optCheque.Size = new System.Drawing.Size(62, 17);
            this.optCheque.TabIndex = 0;
            this.optCheque.Text = "Cheque";
            this.optCheque.UseVisualStyleBackColor = true;
            this.optCheque.CheckedChanged += new System.EventHandler(this.optCheque_CheckedChanged);
            // 
            // tabCredit
            // 
            this.tabCredit.Controls.Add(this.txtBalance);
            this.tabCredit.Controls.Add(this.txtOpening);
            this.tabCredit.Controls.Add(this.label6);
            this.tabCredit.Controls.Add(this.label5);
            this.tabCredit.Controls.Add(this.label4);
            this.tabCredit.Controls.Add(this.cboAccVendors);
            this.tabCredit.Name = "tabCredit";
            this.tabCredit.Size = new System.Drawing.Size(845, 80);
            this.tabCredit.Text = "On Credit";
            // 
            // txtBalance
            // 
            this.txtBalance.BackColor = System.Drawing.Color.White;
            this.txtBalance.Location = new System.Drawing.Point(670, 42);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(139, 20);
            this.txtBalance.TabIndex = 19;
            // 
            // txtOpening
            // 
            this.txtOpening.BackColor = System.Drawing.Color.White;
            this.txtOpening.Location = new System.Drawing.Point(103, 42);
            this.txtOpening.Name = "txtOpening";
            this.txtOpening.ReadOnly = true;
            this.txtOpening.Size = new System.Drawing.Size(123, 20);
            this.txtOpening.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(550, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Total Balance";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(22, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "B/F";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Credit Account";
            // 
            // cboAccVendors
            // 
            this.cboAccVendors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboAccVendors.Enabled = false;
            this.cboAccVendors.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAccVendors.FormattingEnabled = true;
            this.cboAccVendors.Location = new System.Drawing.Point(103, 13);
            this.cboAccVendors.Name = "cboAccVendors";
            this.cboAccVendors.Size = new System.Drawing.Size(377, 21);
            this.cboAccVendors.TabIndex = 14;
            this.cboAccVendors.SelectedIndexChanged += new System.EventHandler(this.cboAccVendors_SelectedIndexChanged);
            // 
            // gdv_prod_name
            // 
            this.gdv_prod_name.DataPropertyName = "Product Name";
            this.gdv_prod_name.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.gdv_prod_name.HeaderText = "Product Name";
            this.gdv_prod_name.Name = "gdv_prod_name";
            this.gdv_prod_name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gdv_prod_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.gdv_prod_name.Width = 220;
            // 
            // prchse_prod_rate
            // 
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.prchse_prod_rate.DefaultCellStyle = dataGridViewCellStyle3;
            this.prchse_prod_rate.HeaderText = "Rate";
            this.prchse_prod_rate.Name = "prchse_prod_rate";
            // 
            // Prchse_prod_qty
            // 
            this.Prchse_prod_qty.HeaderText = "Quantity";
            this.Prchse_prod_qty.Name = "Prchse_prod_qty";
            this.Prchse_prod_qty.Width = 50;
            // 
            // Prchse_Prod_Amount
            // 
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle4;
            this.Prchse_Prod_Amount.HeaderText = "Amount";
            this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
            this.Prchse_Prod_Amount.ReadOnly = true;
            // 
            // Prchse_prod_store
            // 
            this.Prchse_prod_store.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Prchse_prod_store.HeaderText = "Store Name";
            this.Prchse_prod_store.Name = "Prchse_prod_store";
            this.Prchse_prod_store.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Prchse_prod_store.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // Prchse_prod_paking
            // 
            this.Prchse_prod_paking.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Prchse_prod_paking.HeaderText = "Paking";
            this.Prchse_prod_paking.Name = "Prchse_prod_paking";
            this.Prchse_prod_paking.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Prchse_prod_paking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgv_expdate
            // 
            dataGridViewCellStyle5.NullValue = null;
            this.dgv_expdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgv_expdate.HeaderText = "Expiry Date";
            this.dgv_expdate.Name = "dgv_expdate";
            this.dgv_expdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_expdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgv_expdate.Width = 140;
            // 
            // PurchDet_id
            // 
            this.PurchDet_id.HeaderText = "ID";
            this.PurchDet_id.Name = "PurchDet_id";
            this.PurchDet_id.Visible = false;
            this.PurchDet_id.Width = 5;
            // 
            // x
            // 
            this.x.HeaderText = "x";
            this.x.Name = "x";
            this.x.Width = 30;
            // 
            // frm_Purchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(872, 503);
            this.Controls.Add(this.grp_bx_purchase);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grpbx_purchase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frm_Purchase";
            this.Text = "Purchase";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frm_Purchase_FormClosing);
            this.Load += new System.EventHandler(this.frm_Purchase_Load);
            this.grpbx_purchase.ResumeLayout(false);
            this.grpbx_purchase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.grp_bx_purchase.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.tabCash.ResumeLayout(false);
            this.tabCash.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabCredit.ResumeLayout(false);
            this.tabCredit.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
