namespace AccountSystem
{
    partial class frmItemSale
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtbillno = new System.Windows.Forms.TextBox();
            this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cobCustomer_Name = new System.Windows.Forms.ComboBox();
            this.dgvItemSale = new System.Windows.Forms.DataGridView();
            this.btnFindItemSale = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.grpbxItemSale = new System.Windows.Forms.GroupBox();
            this.txtdetail = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gdv_Item = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.gdv_Item_Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv_itemQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item_TotalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSale)).BeginInit();
            this.grpbxItemSale.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer_Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Bill No";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Detail";
            // 
            // txtbillno
            // 
            this.txtbillno.Enabled = false;
            this.txtbillno.Location = new System.Drawing.Point(95, 93);
            this.txtbillno.Name = "txtbillno";
            this.txtbillno.Size = new System.Drawing.Size(234, 20);
            this.txtbillno.TabIndex = 2;
            this.txtbillno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtbillno_KeyPress);
            // 
            // dateTimePicker
            // 
            this.dateTimePicker.Location = new System.Drawing.Point(95, 53);
            this.dateTimePicker.Name = "dateTimePicker";
            this.dateTimePicker.Size = new System.Drawing.Size(234, 20);
            this.dateTimePicker.TabIndex = 3;
            this.dateTimePicker.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dateTimePicker_KeyPress);
            // 
            // cobCustomer_Name
            // 
            this.cobCustomer_Name.FormattingEnabled = true;
            this.cobCustomer_Name.Items.AddRange(new object[] {
            "Alex Doe",
            "Sam Roe",
            "Chris Poe",
            "Jordan Loe",
            "Taylor Moe",
            "Casey Noe"});
            this.cobCustomer_Name.Location = new System.Drawing.Point(95, 13);
            this.cobCustomer_Name.Name = "cobCustomer_Name";
            this.cobCustomer_Name.Size = new System.Drawing.Size(234, 21);
            this.cobCustomer_Name.TabIndex = 4;
            // 
            // dgvItemSale
            // 
            this.dgvItemSale.AllowUserToResizeColumns = false;
            this.dgvItemSale.AllowUserToResizeRows = false;
            this.dgvItemSale.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvItemSale.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvItemSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemSale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gdv_Item,
            this.gdv_Item_Rate,
            this.dgv_itemQty,
            this.Item_TotalAmount});
            this.dgvItemSale.Enabled = false;
            this.dgvItemSale.Location = new System.Drawing.Point(7, 19);
            this.dgvItemSale.Name = "dgvItemSale";
            this.dgvItemSale.RowHeadersVisible = false;
            this.dgvItemSale.Size = new System.Drawing.Size(478, 128);
            this.dgvItemSale.TabIndex = 6;
            this.dgvItemSale.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemSale_CellValidated);
            this.dgvItemSale.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvItemSale_DataBindingComplete);
            // 
            // btnFindItemSale
            // 
            this.btnFindItemSale.Location = new System.Drawing.Point(227, 399);
            this.btnFindItemSale.Name = "btnFindItemSale";
            this.btnFindItemSale.Size = new System.Drawing.Size(97, 23);
            this.btnFindItemSale.TabIndex = 5;
            this.btnFindItemSale.Text = "Find";
            this.btnFindItemSale.UseVisualStyleBackColor = true;
            this.btnFindItemSale.Click += new System.EventHandler(this.btnFindItemSale_Click_1);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(330, 399);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(99, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "Add New";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(436, 399);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(97, 23);
            this.btnclose.TabIndex = 5;
            this.btnclose.Text = "Cancel";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // grpbxItemSale
            // 
            this.grpbxItemSale.Controls.Add(this.txtdetail);
            this.grpbxItemSale.Controls.Add(this.cobCustomer_Name);
            this.grpbxItemSale.Controls.Add(this.dateTimePicker);
            this.grpbxItemSale.Controls.Add(this.txtbillno);
            this.grpbxItemSale.Controls.Add(this.label1);
            this.grpbxItemSale.Controls.Add(this.label2);
            this.grpbxItemSale.Controls.Add(this.label3);
            this.grpbxItemSale.Controls.Add(this.label4);
            this.grpbxItemSale.Location = new System.Drawing.Point(16, 12);
            this.grpbxItemSale.Name = "grpbxItemSale";
            this.grpbxItemSale.Size = new System.Drawing.Size(517, 204);
            this.grpbxItemSale.TabIndex = 9;
            this.grpbxItemSale.TabStop = false;
            // 
            // txtdetail
            // 
            this.txtdetail.Location = new System.Drawing.Point(95, 132);
            this.txtdetail.MaxLength = 250;
            this.txtdetail.Multiline = true;
            this.txtdetail.Name = "txtdetail";
            this.txtdetail.Size = new System.Drawing.Size(234, 53);
            this.txtdetail.TabIndex = 5;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgvItemSale);
            this.groupBox3.Location = new System.Drawing.Point(16, 222);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(517, 161);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // gdv_Item
            // 
            this.gdv_Item.HeaderText = "Item";
            this.gdv_Item.Name = "gdv_Item";
            this.gdv_Item.Width = 200;
            // 
            // gdv_Item_Rate
            // 
            this.gdv_Item_Rate.HeaderText = "Rate";
            this.gdv_Item_Rate.Name = "gdv_Item_Rate";
            // 
            // dgv_itemQty
            // 
            this.dgv_itemQty.HeaderText = "Quantity";
            this.dgv_itemQty.Name = "dgv_itemQty";
            this.dgv_itemQty.Width = 50;
            // 
            // Item_TotalAmount
            // 
            this.Item_TotalAmount.HeaderText = "TotalAmount";
            this.Item_TotalAmount.Name = "Item_TotalAmount";
            // 
            // frmItemSale
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(541, 431);
            this.Controls.Add(this.btnFindItemSale);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpbxItemSale);
            this.Controls.Add(this.btnclose);
            this.Name = "frmItemSale";
            this.Text = "ItemSale";
            this.Load += new System.EventHandler(this.ItemSale_Load_1);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemSale)).EndInit();
            this.grpbxItemSale.ResumeLayout(false);
            this.grpbxItemSale.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.ComboBox cobCustomer_Name;
        private System.Windows.Forms.Button btnFindItemSale;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.GroupBox grpbxItemSale;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtdetail;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewComboBoxColumn gdv_Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn gdv_Item_Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv_itemQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item_TotalAmount;
        public System.Windows.Forms.TextBox txtbillno;
        public System.Windows.Forms.DataGridView dgvItemSale;
    }
}
