using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AccountSystem;
using Value;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AccountSystem.Tests
{
    /// <summary>
    /// Runs the program as Program.Main does, on its own UI thread, and lets a test act on its
    /// windows: Do runs code there, Click presses a button and hands back the text of the
    /// message box (or input box) it raised after answering it.
    /// </summary>
    public static class UI
    {
        private static Thread thread;

        public static FrmMain Main
        {
            get
            {
                if (thread == null)
                {
                    ManualResetEvent shown = new ManualResetEvent(false);
                    thread = new Thread(() =>
                    {
                        FrmMain.Default.Shown += (s, e) => shown.Set();
                        Application.Run(FrmMain.Default);
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    Assert.True(shown.WaitOne(30000), "the main window did not open");
                    // The program ends as a user ends it, before the runner unloads the tests.
                    AppDomain.CurrentDomain.DomainUnload += (s, e) =>
                    {
                        FrmMain.Default.BeginInvoke(new Action(Application.Exit));
                        thread.Join(10000);
                    };
                }
                return FrmMain.Default;
            }
        }

        public static void Do(Action a) { Main.Invoke(a); }

        public static T Do<T>(Func<T> f) { return (T)Main.Invoke(f); }

        /// <summary>Opens a screen from the main menu as a user would: Menu("Fee", "Fee Receipt").</summary>
        public static void Menu(string menu, string item, string inputBoxAnswer = null)
        {
            Action click = () => Item(menu, item).PerformClick();
            if (inputBoxAnswer == null) Do(click);
            else Dialog(click, inputBoxAnswer);
        }

        public static ToolStripMenuItem Item(string menu, string item)
        {
            ToolStripMenuItem top = Main.menu.Items.OfType<ToolStripMenuItem>().Single(m => (m.Text ?? "").Replace("&", "") == menu);
            return top.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == item);
        }

        /// <summary>
        /// Starts the action on the UI thread and waits for the modal box it shows; answers it
        /// with the button named by answer (or, in an input box or a file dialog, types answer and presses OK or Save)
        /// and gives back its message. Null when the action ended without a box.
        /// </summary>
        public static string Dialog(Action action, string answer = "OK")
        {
            IAsyncResult run = Main.BeginInvoke(action);
            for (int i = 0; i < 300; i++)
            {
                string text = Do(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (box == null) return null;
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string said = message != null ? (string)message.GetValue(box) : box.Controls.OfType<Label>().First().Text;
                    // An input box's text box, or a file dialog's file name box.
                    Control input = (Control)box.Controls.OfType<TextBox>().FirstOrDefault() ?? box.Controls.OfType<ComboBox>().LastOrDefault(c => c.GetType() == typeof(ComboBox));
                    if (input != null) input.Text = answer;
                    IButtonControl press = input != null && box.AcceptButton != null ? box.AcceptButton
                        : box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == (input != null ? "OK" : answer));
                    press.PerformClick();
                    return said;
                });
                if (text != null) { Main.EndInvoke(run); return text; }
                if (run.IsCompleted) { Main.EndInvoke(run); return null; }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no dialog came up");
        }

        /// <summary>Moves the mouse onto a grid cell and clicks it, through the grid's own mouse handling.</summary>
        public static void Click(DataGridView grid, int column, int row)
        {
            System.Drawing.Rectangle x = grid.GetCellDisplayRectangle(column, row, false);
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, x.X + x.Width / 2, x.Y + x.Height / 2, 0);
            foreach (string on in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
                typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { at });
        }

        /// <summary>Types a text into a list's box as the keyboard does: a key pressed there leaves no item chosen.</summary>
        public static void Type(ComboBox c, string text)
        {
            object box = typeof(ComboBox).GetField("textbox_ctrl", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            typeof(ComboBox).GetMethod("OnTextKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { box, new KeyPressEventArgs(text[0]) });
            c.Text = text;
        }

        /// <summary>The database, through the program's own data class.</summary>
        public static readonly MyDB Db = new MyDB();
    }
}
