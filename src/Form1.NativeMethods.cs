/*
 * Declares the Windows calls the filter uses and the RECT layout they share. NativeMethods holds
 * the Magnification API and the user32 calls for creating and placing the magnifier window. The
 * partial Form1 part holds the foreground, window-style, hotkey, event-hook, icon, placement and
 * DWM calls. It also adds GetPlacement, which wraps GetWindowPlacement. The only managed logic is
 * the MAGCOLOREFFECT overload, which flattens the 5x5 matrix into 25 floats before the native
 * call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace windowinvert
{
    /// <summary>
    /// A window rectangle in screen coordinates, as user32 and dwmapi give it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        /// <summary>
        /// Sequential layout keeps Left, Top, Right, Bottom in the native order; the width is Right
        /// - Left, so Left 100 and Right 900 give 800.
        /// </summary>
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }

    /// <summary>
    /// The Windows calls of the filter: the Magnification API, and the user32 calls that the
    /// magnifier window needs.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Class name given to CreateWindowEx to create a magnifier control.
        /// </summary>
        public const string WC_MAGNIFIER = "Magnifier";
        /// <summary>
        /// Combined with WS_VISIBLE this gives the style 0x50000000, a child window shown as soon
        /// as it is created.
        /// </summary>
        public const int WS_CHILD = 0x40000000;
        public const int WS_VISIBLE = 0x10000000;

        [DllImport("Magnification.dll")]
        public static extern bool MagInitialize();

        [DllImport("Magnification.dll")]
        public static extern bool MagUninitialize();

        [DllImport("Magnification.dll")]
        public static extern bool MagSetWindowSource(IntPtr hwnd, RECT rect);

        /// <summary>
        /// A float array is passed as a pointer to its first element, so the 25 contiguous floats
        /// arrive as the native matrix.
        /// </summary>
        [DllImport("Magnification.dll", EntryPoint = "MagSetColorEffect")]
        static extern bool MagSetColorEffect(IntPtr hwnd, float[] pEffect);

        /// <summary>
        /// The effect goes to Windows as its 25 floats in row-major order, the layout of the
        /// native MAGCOLOREFFECT; the runtime does not marshal the 5x5 array itself everywhere.
        /// </summary>
        public static bool MagSetColorEffect(IntPtr hwnd, ref Form1.MAGCOLOREFFECT pEffect)
        {
            // A fresh buffer, so the caller's matrix is only read, never handed to native code.
            float[] transform = new float[25];
            // BlockCopy copies raw bytes, 25 * 4 = 100, and a float[,] is stored row by row, so
            // element [row, col] lands at row * 5 + col; [1, 2] becomes index 7. A matrix with
            // fewer than 25 elements makes BlockCopy throw.
            Buffer.BlockCopy(pEffect.transform, 0, transform, 0, 25 * sizeof(float));
            return MagSetColorEffect(hwnd, transform);
        }

        /// <summary>
        /// Unicode binds the wide-character entry point, so class and window names go as UTF-16.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr CreateWindowEx(int dwExStyle, string lpClassName, string lpWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, IntPtr hWndParent, IntPtr hMenu, IntPtr hInstance, IntPtr lpParam);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, int uFlags);

        [DllImport("user32.dll")]
        public static extern bool InvalidateRect(IntPtr hWnd, IntPtr lpRect, bool bErase);
    }

    public partial class Form1 : Form
    {
        const int WM_HOTKEY = 0x0312;
        /// <summary>
        /// Foreground-change event id; with WINEVENT_OUTOFCONTEXT the callback runs in this process
        /// instead of being injected into others.
        /// </summary>
        const uint EVENT_SYSTEM_FOREGROUND = 0x0003;
        const uint WINEVENT_OUTOFCONTEXT = 0;

        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Unicode fills the StringBuilder with UTF-16 text; nMaxCount limits the characters
        /// written.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        [DllImport("user32.dll")]
        static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll")]
        static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        static extern IntPtr SetWinEventHook(uint eventMin, uint eventMax, IntPtr hmodWinEventProc, WinEventDelegate lpfnWinEventProc, uint idProcess, uint idThread, uint dwFlags);

        [DllImport("user32.dll")]
        static extern bool UnhookWinEvent(IntPtr hWinEventHook);

        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("user32.dll")]
        static extern bool GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        /// <summary>
        /// Returns an HRESULT as int; cbAttribute is the byte size of RECT, 16.
        /// </summary>
        [DllImport("dwmapi.dll")]
        static extern int DwmGetWindowAttribute(IntPtr hwnd, DwmWindowAttribute dwAttribute, out RECT pvAttribute, int cbAttribute);

        private static WINDOWPLACEMENT GetPlacement(IntPtr hwnd)
        {
            WINDOWPLACEMENT placement = new WINDOWPLACEMENT();
            // GetWindowPlacement requires length to hold the struct size before the call.
            placement.length = Marshal.SizeOf(placement);
            // The result is not checked, so if the call fails the returned struct holds only
            // default values and length.
            GetWindowPlacement(hwnd, ref placement);
            return placement;
        }
    }
}
