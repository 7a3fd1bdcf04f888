using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.Data;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Windows.Forms;
using global::Microsoft.VisualBasic;
using global::DevExpress.XtraBars;
using global::DevExpress.XtraEditors;
using global::System.Data.SqlClient;
using global::System.Configuration;
using global::System.IO;

namespace AccountSystem
{

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class Send_SMS : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Send_SMS));
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
			this.groupControl1 = new global::DevExpress.XtraEditors.GroupControl();
			this.label1 = new global::System.Windows.Forms.Label();
			this.groupBox2 = new global::System.Windows.Forms.GroupBox();
			global::System.Windows.Forms.Label label2 = new global::System.Windows.Forms.Label();
			this.comboBox1 = new global::System.Windows.Forms.ComboBox();
			this.Class_IDComboBox = new global::System.Windows.Forms.ComboBox();
			global::System.Windows.Forms.Label applevel_Class_IDLabel = new global::System.Windows.Forms.Label();
			this.textBox1 = new global::System.Windows.Forms.TextBox();
			this.dgv_Sale_detail = new global::System.Windows.Forms.DataGridView();
			this.groupControl2 = new global::DevExpress.XtraEditors.GroupControl();
			this.simpleButton1 = new global::DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new global::DevExpress.XtraEditors.SimpleButton();
			this.textBox2 = new global::System.Windows.Forms.TextBox();
			this.maskedTextBox1 = new global::System.Windows.Forms.MaskedTextBox();
			this.contextMenuStrip1 = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteSelectedToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Prchse_Prod_Amount = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gdv_prod_name = new global::System.Windows.Forms.DataGridViewComboBoxColumn();
			this.x = new global::System.Windows.Forms.DataGridViewImageColumn();
			((global::System.ComponentModel.ISupportInitialize)this.groupControl1).BeginInit();
			this.groupControl1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dgv_Sale_detail).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.groupControl2).BeginInit();
			this.groupControl2.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			//groupControl1
			//
			this.groupControl1.Controls.Add(this.label1);
			this.groupControl1.Controls.Add(this.groupBox2);
			this.groupControl1.Controls.Add(this.textBox1);
			this.groupControl1.Location = new global::System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new global::System.Drawing.Size(444, 175);
			this.groupControl1.TabIndex = 17;
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.BackColor = global::System.Drawing.Color.Transparent;
			this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label1.Location = new global::System.Drawing.Point(12, 82);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(69, 17);
			this.label1.TabIndex = 54;
			this.label1.Text = "Message:";
			//
			//groupBox2
			//
			this.groupBox2.Controls.Add(label2);
			this.groupBox2.Controls.Add(this.comboBox1);
			this.groupBox2.Controls.Add(this.Class_IDComboBox);
			this.groupBox2.Controls.Add(applevel_Class_IDLabel);
			this.groupBox2.Location = new global::System.Drawing.Point(12, 25);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new global::System.Drawing.Size(320, 46);
			this.groupBox2.TabIndex = 55;
			this.groupBox2.TabStop = false;
			//
			//label2
			//
			label2.AutoSize = true;
			label2.BackColor = global::System.Drawing.Color.Transparent;
			label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			label2.Location = new global::System.Drawing.Point(234, 17);
			label2.Name = "label2";
			label2.Size = new global::System.Drawing.Size(12, 17);
			label2.TabIndex = 56;
			label2.Text = "/";
			//
			//comboBox1
			//
			this.comboBox1.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.comboBox1.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new global::System.Drawing.Point(248, 15);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new global::System.Drawing.Size(65, 21);
			this.comboBox1.TabIndex = 55;
			this.comboBox1.SelectedValueChanged += new global::System.EventHandler(this.comboBox1_SelectedValueChanged);
			//
			//Class_IDComboBox
			//
			this.Class_IDComboBox.AutoCompleteMode = global::System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.Class_IDComboBox.AutoCompleteSource = global::System.Windows.Forms.AutoCompleteSource.ListItems;
			this.Class_IDComboBox.FormattingEnabled = true;
			this.Class_IDComboBox.Location = new global::System.Drawing.Point(118, 15);
			this.Class_IDComboBox.Name = "Class_IDComboBox";
			this.Class_IDComboBox.Size = new global::System.Drawing.Size(114, 21);
			this.Class_IDComboBox.TabIndex = 48;
			this.Class_IDComboBox.SelectedValueChanged += new global::System.EventHandler(this.Class_IDComboBox_SelectedValueChanged);
			//
			//applevel_Class_IDLabel
			//
			applevel_Class_IDLabel.AutoSize = true;
			applevel_Class_IDLabel.BackColor = global::System.Drawing.Color.Transparent;
			applevel_Class_IDLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 10f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			applevel_Class_IDLabel.Location = new global::System.Drawing.Point(16, 17);
			applevel_Class_IDLabel.Name = "applevel_Class_IDLabel";
			applevel_Class_IDLabel.Size = new global::System.Drawing.Size(97, 17);
			applevel_Class_IDLabel.TabIndex = 47;
			applevel_Class_IDLabel.Text = "Class/Section:";
			//
			//textBox1
			//
			this.textBox1.Location = new global::System.Drawing.Point(12, 102);
			this.textBox1.MaxLength = 159;
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new global::System.Drawing.Size(420, 63);
			this.textBox1.TabIndex = 57;
			//
			//dgv_Sale_detail
			//
			this.dgv_Sale_detail.AllowUserToResizeColumns = false;
			this.dgv_Sale_detail.AllowUserToResizeRows = false;
			this.dgv_Sale_detail.BackgroundColor = global::System.Drawing.Color.White;
			this.dgv_Sale_detail.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.dgv_Sale_detail.ColumnHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = global::System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = global::System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = global::System.Windows.Forms.DataGridViewTriState.True;
			this.dgv_Sale_detail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv_Sale_detail.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_Sale_detail.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
				this.gdv_prod_name,this.Prchse_Prod_Amount,this.x
			});
			this.dgv_Sale_detail.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle2.Alignment = global::System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = global::System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle2.ForeColor = global::System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = global::System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = global::System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = global::System.Windows.Forms.DataGridViewTriState.False;
			this.dgv_Sale_detail.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv_Sale_detail.Dock = global::System.Windows.Forms.DockStyle.Right;
			this.dgv_Sale_detail.EditMode = global::System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgv_Sale_detail.GridColor = global::System.Drawing.Color.White;
			this.dgv_Sale_detail.Location = new global::System.Drawing.Point(460, 0);
			this.dgv_Sale_detail.Name = "dgv_Sale_detail";
			this.dgv_Sale_detail.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
			this.dgv_Sale_detail.RowHeadersBorderStyle = global::System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgv_Sale_detail.RowHeadersVisible = false;
			this.dgv_Sale_detail.SelectionMode = global::System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv_Sale_detail.Size = new global::System.Drawing.Size(524, 443);
			this.dgv_Sale_detail.TabIndex = 59;
			this.dgv_Sale_detail.CellMouseMove += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_Sale_detail_CellMouseMove);
			this.dgv_Sale_detail.CellClick += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_Sale_detail_CellClick);
			this.dgv_Sale_detail.CellFormatting += new global::System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_Sale_detail_CellFormatting);
			//
			//groupControl2
			//
			this.groupControl2.Controls.Add(this.simpleButton1);
			this.groupControl2.Controls.Add(this.simpleButton2);
			this.groupControl2.Location = new global::System.Drawing.Point(12, 313);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new global::System.Drawing.Size(444, 57);
			this.groupControl2.TabIndex = 60;
			//
			//simpleButton1
			//
			this.simpleButton1.Appearance.ForeColor = global::System.Drawing.Color.DarkCyan;
			this.simpleButton1.Appearance.Options.UseForeColor = true;
			this.simpleButton1.Image = (global::System.Drawing.Image)resources.GetObject("simpleButton1.Image");
			this.simpleButton1.Location = new global::System.Drawing.Point(260, 25);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new global::System.Drawing.Size(101, 23);
			this.simpleButton1.TabIndex = 54;
			this.simpleButton1.Text = "Send";
			this.simpleButton1.Click += new global::System.EventHandler(this.simpleButton1_Click);
			//
			//simpleButton2
			//
			this.simpleButton2.Appearance.ForeColor = global::System.Drawing.Color.FromArgb(192, 0, 0);
			this.simpleButton2.Appearance.Options.UseForeColor = true;
			this.simpleButton2.Image = global::My.Resources.Resources.exit;
			this.simpleButton2.Location = new global::System.Drawing.Point(367, 25);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new global::System.Drawing.Size(73, 23);
			this.simpleButton2.TabIndex = 55;
			this.simpleButton2.Text = "Close";
			this.simpleButton2.Click += new global::System.EventHandler(this.simpleButton2_Click);
			//
			//textBox2
			//
			this.textBox2.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new global::System.Drawing.Point(24, 193);
			this.textBox2.MaxLength = 159;
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			this.textBox2.Size = new global::System.Drawing.Size(420, 114);
			this.textBox2.TabIndex = 58;
			//
			//maskedTextBox1
			//
			this.maskedTextBox1.Location = new global::System.Drawing.Point(700, 236);
			this.maskedTextBox1.Name = "maskedTextBox1";
			this.maskedTextBox1.Size = new global::System.Drawing.Size(100, 20);
			this.maskedTextBox1.TabIndex = 62;
			//
			//contextMenuStrip1
			//
			this.contextMenuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.deleteSelectedToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new global::System.Drawing.Size(155, 26);
			//
			//deleteSelectedToolStripMenuItem
			//
			this.deleteSelectedToolStripMenuItem.Image = global::My.Resources.Resources.close;
			this.deleteSelectedToolStripMenuItem.Name = "deleteSelectedToolStripMenuItem";
			this.deleteSelectedToolStripMenuItem.Size = new global::System.Drawing.Size(154, 22);
			this.deleteSelectedToolStripMenuItem.Text = "Delete Selected";
			this.deleteSelectedToolStripMenuItem.Click += new global::System.EventHandler(this.deleteSelectedToolStripMenuItem_Click);
			//
			//dataGridViewTextBoxColumn1
			//
			dataGridViewCellStyle3.Format = "N2";
			dataGridViewCellStyle3.NullValue = null;
			this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewTextBoxColumn1.HeaderText = "Cell No.";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 150;
			//
			//Prchse_Prod_Amount
			//
			dataGridViewCellStyle4.Format = "N2";
			dataGridViewCellStyle4.NullValue = null;
			this.Prchse_Prod_Amount.DefaultCellStyle = dataGridViewCellStyle4;
			this.Prchse_Prod_Amount.HeaderText = "Cell No.";
			this.Prchse_Prod_Amount.Name = "Prchse_Prod_Amount";
			this.Prchse_Prod_Amount.ReadOnly = true;
			this.Prchse_Prod_Amount.Width = 150;
			//
			//gdv_prod_name
			//
			this.gdv_prod_name.DisplayStyle = global::System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.gdv_prod_name.HeaderText = "Name";
			this.gdv_prod_name.Name = "gdv_prod_name";
			this.gdv_prod_name.ReadOnly = true;
			this.gdv_prod_name.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.gdv_prod_name.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.gdv_prod_name.Width = 300;
			//
			//x
			//
			this.x.HeaderText = "";
			this.x.Name = "x";
			this.x.Width = 30;
			//
			//Send_SMS
			//
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(984, 443);
			this.Controls.Add(this.maskedTextBox1);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.dgv_Sale_detail);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "Send_SMS";
			this.ShowIcon = false;
			this.Text = "Send Notification";
			this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new global::System.EventHandler(this.AccountChart_Load);
			((global::System.ComponentModel.ISupportInitialize)this.groupControl1).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dgv_Sale_detail).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.groupControl2).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private global::DevExpress.XtraEditors.GroupControl groupControl1;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.GroupBox groupBox2;
		private global::System.Windows.Forms.ComboBox comboBox1;
		private global::System.Windows.Forms.ComboBox Class_IDComboBox;
		private global::System.Windows.Forms.TextBox textBox1;
		public global::System.Windows.Forms.DataGridView dgv_Sale_detail;
		private global::DevExpress.XtraEditors.GroupControl groupControl2;
		private global::DevExpress.XtraEditors.SimpleButton simpleButton1;
		private global::DevExpress.XtraEditors.SimpleButton simpleButton2;
		private global::System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private global::System.Windows.Forms.DataGridViewComboBoxColumn gdv_prod_name;
		private global::System.Windows.Forms.DataGridViewTextBoxColumn Prchse_Prod_Amount;
		private global::System.Windows.Forms.DataGridViewImageColumn x;
		private global::System.Windows.Forms.TextBox textBox2;
		private global::System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private global::System.Windows.Forms.ToolStripMenuItem deleteSelectedToolStripMenuItem;
		private global::System.Windows.Forms.MaskedTextBox maskedTextBox1;
	}

}
