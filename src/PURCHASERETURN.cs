/*
 * Records purchase returns against a chosen purchase bill. On load the bill combo is filled from
 * tbl_Purchase. Picking a bill shows its vendor and purchase date, limits the product list to that
 * bill's lines, and fills the grid with bought versus already-returned quantities. The Add button
 * checks the typed quantity against what is still returnable, inserts a tbl_Purchase_Return header
 * and then one detail row under the new header id, and refreshes the grid. A static Default
 * property hands out one shared form, which is cleared when that form closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Value;

namespace AccountSystem
{
    public class PurchaseReturn : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbo_Billno;
        private System.Windows.Forms.Label lbl_billno;
        private System.Windows.Forms.Label lbl_Purchasedate;
        private System.Windows.Forms.Label lbl_date;
        private System.Windows.Forms.Label lbl_vendor;
        private System.Windows.Forms.Label lbl_vendorname;
        private System.Windows.Forms.Label lbl_returndate;
        private System.Windows.Forms.DateTimePicker dateTimePicker_retndate;
        private System.Windows.Forms.DataGridView dgv_PurchaseReturn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbo_Productname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txt_qty;
        private System.Windows.Forms.Label lbl_qty;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboPacking;

        /// <summary>
        /// Every query on this form goes through this one MyDB instance.
        /// </summary>
        private MyDB fn = new MyDB();
        /// <summary>
        /// Holds the joined header and detail rows for the current bill; only the first row is
        /// read, for the vendor name and purchase date.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// Holds the one-row bought/returned summary for the selected bill and product. Both
        /// product selection and ValidateQuantity overwrite it.
        /// </summary>
        private System.Data.DataSet ds1 = new System.Data.DataSet();
        public PurchaseReturn()
        {
            InitializeComponent();
            // The first form built, whether through Default or directly with new, becomes the
            // shared instance.
            if (defaultInstance == null)
            {
                defaultInstance = this;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbo_Billno = new System.Windows.Forms.ComboBox();
            this.lbl_billno = new System.Windows.Forms.Label();
            this.lbl_Purchasedate = new System.Windows.Forms.Label();
            this.lbl_date = new System.Windows.Forms.Label();
            this.lbl_vendor = new System.Windows.Forms.Label();
            this.lbl_vendorname = new System.Windows.Forms.Label();
            this.lbl_returndate = new System.Windows.Forms.Label();
            this.dateTimePicker_retndate = new System.Windows.Forms.DateTimePicker();
            this.dgv_PurchaseReturn = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbo_Productname = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_qty = new System.Windows.Forms.TextBox();
            this.lbl_qty = new System.Windows.Forms.Label();
            this.btn_Add = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_close = new System.Windows.Forms.Button();
            this.cboPacking = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PurchaseReturn)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbo_Billno
            // 
            this.cbo_Billno.FormattingEnabled = true;
            this.cbo_Billno.Location = new System.Drawing.Point(176, 27);
            this.cbo_Billno.Name = "cbo_Billno";
            this.cbo_Billno.Size = new System.Drawing.Size(121, 21);
            this.cbo_Billno.TabIndex = 0;
            this.cbo_Billno.SelectedIndexChanged += new System.EventHandler(this.cbo_Billno_SelectedIndexChanged);
            // 
            // lbl_billno
            // 
            this.lbl_billno.AutoSize = true;
            this.lbl_billno.Location = new System.Drawing.Point(6, 35);
            this.lbl_billno.Name = "lbl_billno";
            this.lbl_billno.Size = new System.Drawing.Size(91, 13);
            this.lbl_billno.TabIndex = 1;
            this.lbl_billno.Text = "Purchase Order #";
            // 
            // lbl_Purchasedate
            // 
            this.lbl_Purchasedate.AutoSize = true;
            this.lbl_Purchasedate.Location = new System.Drawing.Point(6, 56);
            this.lbl_Purchasedate.Name = "lbl_Purchasedate";
            this.lbl_Purchasedate.Size = new System.Drawing.Size(78, 13);
            this.lbl_Purchasedate.TabIndex = 2;
            this.lbl_Purchasedate.Text = "Purchase Date";
            // 
            // lbl_date
            // 
            this.lbl_date.AutoSize = true;
            this.lbl_date.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbl_date.Enabled = false;
            this.lbl_date.Location = new System.Drawing.Point(173, 56);
            this.lbl_date.Name = "lbl_date";
            this.lbl_date.Size = new System.Drawing.Size(22, 13);
            this.lbl_date.TabIndex = 3;
            this.lbl_date.Text = ".....";
            // 
            // lbl_vendor
            // 
            this.lbl_vendor.AutoSize = true;
            this.lbl_vendor.Location = new System.Drawing.Point(6, 78);
            this.lbl_vendor.Name = "lbl_vendor";
            this.lbl_vendor.Size = new System.Drawing.Size(41, 13);
            this.lbl_vendor.TabIndex = 4;
            this.lbl_vendor.Text = "Vendor";
            // 
            // lbl_vendorname
            // 
            this.lbl_vendorname.AutoSize = true;
            this.lbl_vendorname.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbl_vendorname.Enabled = false;
            this.lbl_vendorname.Location = new System.Drawing.Point(173, 78);
            this.lbl_vendorname.Name = "lbl_vendorname";
            this.lbl_vendorname.Size = new System.Drawing.Size(22, 13);
            this.lbl_vendorname.TabIndex = 5;
            this.lbl_vendorname.Text = ".....";
            // 
            // lbl_returndate
            // 
            this.lbl_returndate.AutoSize = true;
            this.lbl_returndate.Location = new System.Drawing.Point(6, 100);
            this.lbl_returndate.Name = "lbl_returndate";
            this.lbl_returndate.Size = new System.Drawing.Size(65, 13);
            this.lbl_returndate.TabIndex = 6;
            this.lbl_returndate.Text = "Return Date";
            // 
            // dateTimePicker_retndate
            // 
            this.dateTimePicker_retndate.Location = new System.Drawing.Point(176, 100);
            this.dateTimePicker_retndate.Name = "dateTimePicker_retndate";
            this.dateTimePicker_retndate.Size = new System.Drawing.Size(200, 20);
            this.dateTimePicker_retndate.TabIndex = 7;
            // 
            // dgv_PurchaseReturn
            // 
            this.dgv_PurchaseReturn.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgv_PurchaseReturn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_PurchaseReturn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_PurchaseReturn.Location = new System.Drawing.Point(6, 19);
            this.dgv_PurchaseReturn.Name = "dgv_PurchaseReturn";
            this.dgv_PurchaseReturn.Size = new System.Drawing.Size(625, 150);
            this.dgv_PurchaseReturn.TabIndex = 8;
            this.dgv_PurchaseReturn.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgv_PurchaseReturn_DataBindingComplete);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.groupBox1.Controls.Add(this.lbl_date);
            this.groupBox1.Controls.Add(this.cbo_Billno);
            this.groupBox1.Controls.Add(this.dateTimePicker_retndate);
            this.groupBox1.Controls.Add(this.lbl_billno);
            this.groupBox1.Controls.Add(this.lbl_returndate);
            this.groupBox1.Controls.Add(this.lbl_Purchasedate);
            this.groupBox1.Controls.Add(this.lbl_vendorname);
            this.groupBox1.Controls.Add(this.lbl_vendor);
            this.groupBox1.Location = new System.Drawing.Point(40, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 145);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgv_PurchaseReturn);
            this.groupBox2.Location = new System.Drawing.Point(40, 246);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(650, 185);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            // 
            // cbo_Productname
            // 
            this.cbo_Productname.FormattingEnabled = true;
            this.cbo_Productname.Location = new System.Drawing.Point(8, 35);
            this.cbo_Productname.Name = "cbo_Productname";
            this.cbo_Productname.Size = new System.Drawing.Size(220, 21);
            this.cbo_Productname.TabIndex = 8;
            this.cbo_Productname.SelectedIndexChanged += new System.EventHandler(this.cbo_Productname_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "Product Name";
            // 
            // txt_qty
            // 
            this.txt_qty.Location = new System.Drawing.Point(228, 35);
            this.txt_qty.Name = "txt_qty";
            this.txt_qty.Size = new System.Drawing.Size(46, 20);
            this.txt_qty.TabIndex = 12;
            this.txt_qty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_qty_KeyPress);
            // 
            // lbl_qty
            // 
            this.lbl_qty.AutoSize = true;
            this.lbl_qty.Location = new System.Drawing.Point(225, 16);
            this.lbl_qty.Name = "lbl_qty";
            this.lbl_qty.Size = new System.Drawing.Size(23, 13);
            this.lbl_qty.TabIndex = 13;
            this.lbl_qty.Text = "Qty";
            // 
            // btn_Add
            // 
            this.btn_Add.Location = new System.Drawing.Point(365, 33);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(55, 23);
            this.btn_Add.TabIndex = 14;
            this.btn_Add.Text = "ADD";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cboPacking);
            this.groupBox3.Controls.Add(this.txt_qty);
            this.groupBox3.Controls.Add(this.btn_Add);
            this.groupBox3.Controls.Add(this.cbo_Productname);
            this.groupBox3.Controls.Add(this.lbl_qty);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(40, 163);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(650, 77);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(615, 441);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(75, 23);
            this.btn_close.TabIndex = 16;
            this.btn_close.Text = "Close";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // cboPacking
            // 
            this.cboPacking.FormattingEnabled = true;
            this.cboPacking.Location = new System.Drawing.Point(274, 35);
            this.cboPacking.Name = "cboPacking";
            this.cboPacking.Size = new System.Drawing.Size(91, 21);
            this.cboPacking.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(274, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Packing";
            // 
            // PurchaseReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(702, 476);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "PurchaseReturn";
            this.Text = "PurchaseReturn";
            this.Load += new System.EventHandler(this.PurchaseReturn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_PurchaseReturn)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The shared instance behind Default. It is null until first use and reset to null when
        /// that form closes.
        /// </summary>
        private static PurchaseReturn defaultInstance;

        public static PurchaseReturn Default
        {
            get
            {
                // The FormClosed hook is attached only to a form created here, so a closed shared
                // form is dropped and the next call builds a fresh one.
                if ((defaultInstance == null))
                {
                    defaultInstance = new PurchaseReturn();
                    defaultInstance.FormClosed += defaultInstance_FormClosed;
                }

                return defaultInstance;
            }
        }

        static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
        {
            defaultInstance = null;
        }

        private void PurchaseReturn_Load(object sender, EventArgs e)
        {
            // Later queries put cbo_Billno.SelectedValue in place of Purch_id, so this combo's
            // value must be the Purch_id column.
            fn.fillCombo(this.cbo_Billno, "SELECT Purch_id, Purch_bill_no FROM tbl_Purchase");
            
        }

        private void cbo_Billno_SelectedIndexChanged(object sender, EventArgs e)
        {
             // Clears a quantity typed for the previous bill so it cannot be added against the new
             // one.
             this.txt_qty.Text = "";
             ds = fn.FillDSet("SELECT tbl_Account.ContactName, tbl_Purchase.Contact_id, tbl_Purchase.Purch_date, tbl_Purchase.Purch_bill_no, tbl_Purchase_Detail.Prod_id,tbl_Purchase_Detail.Prod_qty, tbl_Purchase_Detail.Prod_rate, tbl_Purchase_Detail.Pakg_id, tbl_Purchase_Detail.Str_id FROM tbl_Purchase INNER JOIN tbl_Purchase_Detail ON tbl_Purchase.Purch_id = tbl_Purchase_Detail.Purch_id INNER JOIN tbl_Account ON tbl_Purchase.Contact_id = tbl_Account.Contact_id WHERE(tbl_Purchase.Purch_id = '" + cbo_Billno.SelectedValue + "')");
             // Column 0 is ContactName and column 2 is Purch_date in the query above. An empty
             // result leaves both labels blank instead of throwing.
             lbl_vendorname.Text = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][0].ToString() : "";
             lbl_date.Text = ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0][2].ToString() : "";
             fn.fillCombo(this.cbo_Productname, "SELECT tbl_Product.Prod_id,tbl_Product.Prod_name  FROM tbl_Product INNER JOIN tbl_Purchase_Detail ON tbl_Product.Prod_id = tbl_Purchase_Detail.Prod_id INNER JOIN tbl_Purchase ON tbl_Purchase_Detail.Purch_id = tbl_Purchase.Purch_id WHERE(tbl_Purchase.Purch_id =  '" + cbo_Billno.SelectedValue + "')");
             // Gives one grid row per purchase line. The LEFT OUTER JOIN keeps lines with no
             // returns yet, and their Return Quantity is NULL. SUM adds every return detail of
             // that product across all return headers for this bill. For example, 10 bought with
             // returns of 3 and 2 shows 10 and 5.
             fn.fillGrid(this.dgv_PurchaseReturn, "SELECT     tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty AS [Product Quantity],SUM(tbl_Purchase_Return_Detail.Prod_qty) AS 'Return Quantity' FROM         tbl_Paking INNER JOIN                      tbl_Purchase_Detail ON tbl_Paking.Pakg_id = tbl_Purchase_Detail.Pakg_id INNER JOIN                      tbl_Purchase ON tbl_Purchase_Detail.Purch_id = tbl_Purchase.Purch_id INNER JOIN                      tbl_Product ON tbl_Purchase_Detail.Prod_id = tbl_Product.Prod_id INNER JOIN                      tbl_Store ON tbl_Purchase_Detail.Str_id = tbl_Store.Str_id LEFT OUTER JOIN                      tbl_Purchase_Return INNER JOIN                      tbl_Purchase_Return_Detail ON tbl_Purchase_Return.Purch_retn_id = tbl_Purchase_Return_Detail.Purch_retn_id ON                       tbl_Purchase_Detail.Prod_id = tbl_Purchase_Return_Detail.Prod_id AND tbl_Purchase.Purch_id = tbl_Purchase_Return.Purch_id WHERE     (tbl_Purchase.Purch_id ='" + cbo_Billno.SelectedValue + "' ) GROUP BY tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty ");
             fn.fillCombo(this.cboPacking, "SELECT Pakg_id, Pakg_name FROM tbl_Paking");

        }
        /// <summary>
        /// Returns true only when the typed quantity fits within what is still returnable for the
        /// selected bill and product. It requeries rather than trusting ds1, so the check reflects
        /// returns already saved.
        /// </summary>
        public bool ValidateQuantity()
        {
            bool status = true; int boughtQty=0; int returnedQty = 0;
            int qty = 0;

            this.ds1 = this.fn.FillDSet("SELECT  tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty AS [Product Quantity],SUM(tbl_Purchase_Return_Detail.Prod_qty) AS 'Return Quantity' FROM         tbl_Paking INNER JOIN                      tbl_Purchase_Detail ON tbl_Paking.Pakg_id = tbl_Purchase_Detail.Pakg_id INNER JOIN                      tbl_Purchase ON tbl_Purchase_Detail.Purch_id = tbl_Purchase.Purch_id INNER JOIN                      tbl_Product ON tbl_Purchase_Detail.Prod_id = tbl_Product.Prod_id INNER JOIN                      tbl_Store ON tbl_Purchase_Detail.Str_id = tbl_Store.Str_id LEFT OUTER JOIN                      tbl_Purchase_Return INNER JOIN                      tbl_Purchase_Return_Detail ON tbl_Purchase_Return.Purch_retn_id = tbl_Purchase_Return_Detail.Purch_retn_id ON                       tbl_Purchase_Detail.Prod_id = tbl_Purchase_Return_Detail.Prod_id AND tbl_Purchase.Purch_id = tbl_Purchase_Return.Purch_id WHERE     (tbl_Purchase.Purch_id ='" + this.cbo_Billno.SelectedValue + "' AND tbl_Purchase_Detail.Prod_id= '" + this.cbo_Productname.SelectedValue + "'  ) GROUP BY tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty ");

            if (this.ds1.Tables[0].Rows.Count == 0) // no bill or product chosen, or the bill has no such line
            {
                // Without a matching purchase line there is nothing to return against, so Add
                // shows the "less than the remaining" message.
                return false;
            }

            if (!(this.ds1.Tables[0].Rows[0][4] == null))
            {
                // Column 4 is the quantity originally bought on this purchase line.
                boughtQty = Convert.ToInt32(this.ds1.Tables[0].Rows[0][4]);
            }

            // A DBNull sum means nothing has been returned yet, so returnedQty stays 0.
            if (!(Convert.IsDBNull(this.ds1.Tables[0].Rows[0][5])))
            {
                returnedQty = Convert.ToInt32(this.ds1.Tables[0].Rows[0][5]);
            }

            // btn_Add calls this only with non-empty text, and the KeyPress handler lets only
            // digits and control keys be typed.
            qty = Convert.ToInt32(this.txt_qty.Text);

            // A quantity equal to the remainder is allowed. With 10 bought and 4 returned, 6
            // passes and 7 is rejected.
            if (qty > boughtQty - returnedQty)
            {
                status = false;
            }
            return status;
        }



        private void btn_Add_Click(object sender, EventArgs e)
        {
            // An empty box is rejected before ValidateQuantity, which would otherwise convert ""
            // to a number.
            if (this.txt_qty.Text != "")
            {
                if (this.ValidateQuantity() == true)
                {
                    // The header insert has to come first because the detail row needs its
                    // identity, read back with Select @@Identity. The id is kept as text in
                    // lbl_billno.Tag. The date is sent as yyyy-MM-dd with no time part. Each click
                    // makes a separate header with one detail row.
                    this.lbl_billno.Tag = this.fn.ExenID("INSERT INTO tbl_Purchase_Return (Purch_id, Purch_retn_date, Repli)VALUES (" + this.cbo_Billno.SelectedValue + ", Convert(Datetime,'" + this.dateTimePicker_retndate.Value.ToString("yyyy-MM-dd") + "'), 0) Select @@Identity").ToString();

                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand();
                    // The detail row links the new header to the selected product and packing, and
                    // stores the typed quantity.
                    cmd.CommandText = "INSERT INTO tbl_Purchase_Return_Detail (Purch_retn_id, Prod_id, Prod_qty,Pakg_id, Repli)VALUES (@retun_id,@prod_id,@qty,@Pakg_id, 0)";
                    cmd.Parameters.AddWithValue("@retun_id", this.lbl_billno.Tag.ToString());
                    cmd.Parameters.AddWithValue("@prod_id",this.cbo_Productname.SelectedValue);
                    cmd.Parameters.AddWithValue("@qty", this.txt_qty.Text);
                    cmd.Parameters.AddWithValue("@Pakg_id", this.cboPacking.SelectedValue);
                    this.fn.CmdExe(cmd);

                    // Rebinds the grid with the same query used on bill selection, so Return
                    // Quantity now includes this row.
                    this.fn.fillGrid(this.dgv_PurchaseReturn, "SELECT     tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty AS [Product Quantity],SUM(tbl_Purchase_Return_Detail.Prod_qty) AS 'Return Quantity' FROM         tbl_Paking INNER JOIN                      tbl_Purchase_Detail ON tbl_Paking.Pakg_id = tbl_Purchase_Detail.Pakg_id INNER JOIN                      tbl_Purchase ON tbl_Purchase_Detail.Purch_id = tbl_Purchase.Purch_id INNER JOIN                      tbl_Product ON tbl_Purchase_Detail.Prod_id = tbl_Product.Prod_id INNER JOIN                      tbl_Store ON tbl_Purchase_Detail.Str_id = tbl_Store.Str_id LEFT OUTER JOIN                      tbl_Purchase_Return INNER JOIN                      tbl_Purchase_Return_Detail ON tbl_Purchase_Return.Purch_retn_id = tbl_Purchase_Return_Detail.Purch_retn_id ON                       tbl_Purchase_Detail.Prod_id = tbl_Purchase_Return_Detail.Prod_id AND tbl_Purchase.Purch_id = tbl_Purchase_Return.Purch_id WHERE     (tbl_Purchase.Purch_id ='" + this.cbo_Billno.SelectedValue + "' ) GROUP BY tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty ");

                    // Clears the box so the same quantity is not submitted twice by accident.
                    this.txt_qty.Text = "";
                }

                else
                {
                    MessageBox.Show("Quantity must me less than the remaining products");
                }
            }
            else
            {
                MessageBox.Show("Must Enter the Quantity");
            }
        }

        private void cbo_Productname_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Preloads the bought/returned summary for the newly selected product;
            // ValidateQuantity runs the same query again before it reads any values.
            this.ds1 = this.fn.FillDSet("SELECT  tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty AS [Product Quantity],SUM(tbl_Purchase_Return_Detail.Prod_qty) AS 'Return Quantity' FROM         tbl_Paking INNER JOIN                      tbl_Purchase_Detail ON tbl_Paking.Pakg_id = tbl_Purchase_Detail.Pakg_id INNER JOIN                      tbl_Purchase ON tbl_Purchase_Detail.Purch_id = tbl_Purchase.Purch_id INNER JOIN                      tbl_Product ON tbl_Purchase_Detail.Prod_id = tbl_Product.Prod_id INNER JOIN                      tbl_Store ON tbl_Purchase_Detail.Str_id = tbl_Store.Str_id LEFT OUTER JOIN                      tbl_Purchase_Return INNER JOIN                      tbl_Purchase_Return_Detail ON tbl_Purchase_Return.Purch_retn_id = tbl_Purchase_Return_Detail.Purch_retn_id ON                       tbl_Purchase_Detail.Prod_id = tbl_Purchase_Return_Detail.Prod_id AND tbl_Purchase.Purch_id = tbl_Purchase_Return.Purch_id WHERE     (tbl_Purchase.Purch_id ='" + this.cbo_Billno.SelectedValue + "' AND tbl_Purchase_Detail.Prod_id= '" + this.cbo_Productname.SelectedValue + "'  ) GROUP BY tbl_Product.Prod_name, tbl_Purchase_Detail.Prod_rate, tbl_Paking.Pakg_name, tbl_Store.Str_name, tbl_Purchase_Detail.Prod_qty ");
            
        }

        private void txt_qty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled swallows the key. Digits pass, and so do control characters such as
            // Backspace, so the text can still be edited.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }

        private void dgv_PurchaseReturn_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Runs after every rebind, so the grid keeps its row headers hidden after each
            // refresh.
            dgv_PurchaseReturn.RowHeadersVisible = false;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which clears the shared instance when this form came from
            // Default.
            Close();
        }
    }
}
