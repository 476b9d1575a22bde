using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace windowinvert.Tests
{
    /// <summary>
    /// Another program's window, as the rules see it: a titled top-level window of this process,
    /// made the foreground window through the Windows stand-in.
    /// </summary>
    sealed class Foreign : IDisposable
    {
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        public static string processName
        {
            get { return Process.GetCurrentProcess().ProcessName.ToLower(); }
        }

        public Form form = new Form();

        public Foreign(string title, Rectangle bounds)
        {
            form.Text = title;
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            form.Show();
            App.pump();
        }

        public void focus()
        {
            SetForegroundWindow(form.Handle);
            App.pump();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }
    }
}
