using System;
using System.Windows.Forms;

namespace windowinvert
{
    static class Program
    {
        /// <summary>
        /// The main entry point: one Form1, which lives in the tray.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
