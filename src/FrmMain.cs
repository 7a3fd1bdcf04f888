using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace AccountSystem
{
    /// <summary>The main window: a menu that opens every screen as a child, and the export group of the open report.</summary>
    public class FrmMain : Form
    {
        private static FrmMain defaultInstance;

        public static FrmMain Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = new FrmMain();
                    defaultInstance.FormClosed += (s, e) => defaultInstance = null;
                }
                return defaultInstance;
            }
        }

        public MenuStrip menu = new MenuStrip();
        /// <summary>Shown by a report form while it is open; exports or prints MyModule.rpt.</summary>
        public GroupBox grpExport2 = new GroupBox();

        public FrmMain()
        {
            Text = "Account System";
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 740);
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = menu;
            Controls.OfType<MdiClient>().First().ControlAdded += (s, e) => EvenOut(e.Control);

            ToolStripMenuItem fee = TopMenu("&Fee");
            Add(fee, "Generate Fee Challan", () => GenrateFee.Default);
            Add(fee, "Fee Receipt", () => FeeRec.Default);
            Add(fee, "Edit Fee Slip", () => Ask("Receipt No") ? FeeRecEdt.Default : null);
            Add(fee, "Send Notification", () => Send_SMS.Default);
            ToolStripMenuItem reports = TopMenu("&Reports");
            Add(reports, "Fee Receipts Analysis", () => FeeClassW_Chart.Default);
            Add(reports, "Fee Receipt Class Wise", () => FeeRptClass2.Default);
            Add(reports, "Defaulter List", () => FeeRptDefaulter.Default);
            Add(reports, "Strength Report", () => StrengthReport.Default);
            ToolStripMenuItem stock = TopMenu("&Inventory");
            Add(stock, "Sale", () => Frm_Sale.Default);
            Add(stock, "Sale (second screen)", () => Frm_SaleA.Default);
            Add(stock, "Item Sale", () => frmItemSale.Default);
            Add(stock, "Purchase", () => frm_Purchase.Default);
            Add(stock, "Purchase Return", () => PurchaseReturn.Default);
            Add(stock, "Products Issuance", () => FrmIssue.Default);
            ToolStripMenuItem pay = TopMenu("&Payroll");
            Add(pay, "Pay Slip", () => PayRec.Default);
            Add(pay, "Edit Pay Slip", () => Ask("Pay Slip No") ? PayRecEdt.Default : null);
            Controls.Add(menu);

            Button export = new Button { Text = "Export", Left = 8, Top = 16, Width = 70 };
            export.Click += Export_Click;
            Button print = new Button { Text = "Print", Left = 84, Top = 16, Width = 70 };
            print.Click += (s, e) => MyModule.rpt.PrintDialog();
            grpExport2.Controls.Add(export);
            grpExport2.Controls.Add(print);
            grpExport2.Text = "Report";
            grpExport2.Height = 48;
            grpExport2.Dock = DockStyle.Bottom;
            grpExport2.Visible = false;
            Controls.Add(grpExport2);
        }

        private ToolStripMenuItem TopMenu(string text)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            menu.Items.Add(item);
            return item;
        }

        private void Add(ToolStripMenuItem parent, string text, Func<Form> open)
        {
            parent.DropDownItems.Add(text, null, (s, e) =>
            {
                Form f = open();
                if (f == null) return;
                f.MdiParent = this;
                f.Show();
            });
        }

        /// <summary>
        /// Evens out, on each screen that joins the main window, where Mono's controls act unlike
        /// .NET's: a grid selects the clicked row before CellClick (the screens' delete handlers
        /// remove SelectedRows), a picker's "MMM" is a month that Up, Down and the spin buttons
        /// change, a list given a value it does not hold keeps no choice, and a grid that edits on
        /// enter opens no edit while its window is made (Mono would end that edit on the new line
        /// and keep the line as an empty one).
        /// </summary>
        private static void EvenOut(Control c)
        {
            foreach (Control child in c.Controls) EvenOut(child);
            if (c is DataGridView)
            {
                ((DataGridView)c).CellMouseDown -= SelectClickedRow;
                ((DataGridView)c).CellMouseDown += SelectClickedRow;
                ((DataGridView)c).HandleCreated -= NoEditWhileMade;
                ((DataGridView)c).HandleCreated += NoEditWhileMade;
            }
            else if (c is ComboBox && ((ComboBox)c).FormattingEnabled)
            {
                ((ComboBox)c).SelectedValueChanged -= ChoseNothing;
                ((ComboBox)c).SelectedValueChanged += ChoseNothing;
                ((ComboBox)c).SelectedIndexChanged -= KeepNothingChosen;
                ((ComboBox)c).SelectedIndexChanged += KeepNothingChosen;
            }
            else if (c is DateTimePicker)
            {
                const BindingFlags inside = BindingFlags.NonPublic | BindingFlags.Instance;
                FieldInfo parts = typeof(DateTimePicker).GetField("part_data", inside);
                foreach (object part in parts == null ? new object[0] : (Array)parts.GetValue(c))
                {
                    FieldInfo kind = part.GetType().GetField("date_time_part", inside);
                    if ((string)part.GetType().GetField("value", inside).GetValue(part) == "MMM")
                        kind.SetValue(part, Enum.Parse(kind.FieldType, "Month"));
                }
            }
        }

        private static void SelectClickedRow(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            if (e.RowIndex < 0 || e.Button != MouseButtons.Left || ModifierKeys != Keys.None || grid.SelectionMode != DataGridViewSelectionMode.FullRowSelect) return;
            grid.ClearSelection();
            grid.Rows[e.RowIndex].Selected = true;
        }

        private static void NoEditWhileMade(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            DataGridViewCellCancelEventHandler noEdit = (s, a) => a.Cancel = true;
            grid.CellBeginEdit += noEdit;
            grid.BeginInvoke(new Action(() => grid.CellBeginEdit -= noEdit));
        }

        // Mono moves a list that is set to no choice to its first item, between the
        // SelectedValueChanged and the SelectedIndexChanged of that change.
        private static ComboBox choseNothing;

        private static void ChoseNothing(object sender, EventArgs e)
        {
            if (((ComboBox)sender).SelectedIndex < 0) choseNothing = (ComboBox)sender;
        }

        private static void KeepNothingChosen(object sender, EventArgs e)
        {
            if (choseNothing != sender) return;
            choseNothing = null;
            ((ComboBox)sender).SelectedIndex = -1;
        }

        /// <summary>Asks for the slip number that the edit screens open, into MyModule.ParmA.</summary>
        private bool Ask(string prompt)
        {
            string no = Interaction.InputBox(prompt, Text, "", -1, -1);
            if (no == "") return false;
            MyModule.ParmA = no;
            return true;
        }

        private void Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = "Text (*.txt)|*.txt", FileName = "report.txt" })
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    File.WriteAllBytes(dlg.FileName, MyModule.rpt.LocalReport.Render("Text"));
        }
    }
}
