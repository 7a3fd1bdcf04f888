using System;
using System.Windows.Forms;

namespace AccountSystem
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // As .NET does where Mono would end the program: the exception dialog, then on.
            Application.ThreadException += (s, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort) Application.Exit();
            };
            Application.Run(FrmMain.Default);
        }
    }
}
