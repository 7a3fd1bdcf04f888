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
            Application.Run(FrmMain.Default);
        }
    }
}
