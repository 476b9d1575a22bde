/*
 * Declares the shared static data and Win32 interop types that the rest of the tray-resident Form1
 * works with. It holds lists of color-effect matrices, filter display names and background images,
 * plus enums and structs laid out for native calls such as DWM attributes, GetWindow commands,
 * window placement and WinEvent callbacks. There are no methods here, so call order is set by the
 * code that fills and reads these members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using System.Collections.Generic;

namespace windowinvert
{
    /// <summary>
    /// Form1設計クラス。
    /// タスクトレイに常駐し、常駐時はウィンドウの色反転機能を動作させる。
    /// </summary>
    public partial class Form1 : Form
    {

        //
        // インデックス定数
        //

        /// <summary>
        /// 有効無効キーの設定インデックス
        /// </summary>
        public static int indexHotkeyEnable = 0;

        /// <summary>
        /// 修飾キーの設定インデックス
        /// </summary>
        public static int indexHotkeyModifier = 1;

        /// <summary>
        /// キーコードの設定インデックス
        /// </summary>
        public static int indexHotkeyKeyCode = 2;

        //
        // 設定
        //

        /// <summary>
        /// 設定
        /// </summary>
        private static Properties.Settings savedSettings = Properties.Settings.Default;

        /// <summary>
        /// Static, so every Form1 instance shares one list for the whole process; each entry
        /// carries one color-effect matrix.
        /// </summary>
        public static List<MAGCOLOREFFECT> winToolsFilterList = new List<MAGCOLOREFFECT>(); // フィルタ情報のリスト

        public static List<string> filterNameList = new List<string>(); // 表示フィルタ名のリスト
        /// <summary>
        /// Static list of the normal background images, shared like the filter list.
        /// </summary>
        public static List<Image> normalBackImages = new List<Image>(); // 2023/12/03 通常の背景画像リスト

        /// <summary>
        /// Static list of the inverted background images, filled and read separately from the
        /// normal list.
        /// </summary>
        public static List<Image> invertBackImages = new List<Image>(); // 2023/12/03 反転背景画像リスト

        /// <summary>
        /// 2023/09/29 ダークモードの設定
        /// </summary>
        enum DarkModeEnum
        {
            /// <summary>
            /// Members take implicit values, so AppsOnly is 0 and Both is 1.
            /// </summary>
            AppsOnly,
            Both
        }

        //as found here: https://learn.microsoft.com/en-us/windows/win32/api/dwmapi/ne-dwmapi-dwmwindowattribute
        // for use in the DwmSetWindowattribute function

        /// <summary>
        /// 2024/02/28 追加 名前見てどういう動作か想像する
        /// </summary>
        [Flags]
        public enum DwmWindowAttribute : uint
        {
            /// <summary>
            /// Only the first member has an explicit value and each later one adds one, so
            /// DWMWA_CLOAK is 13, DWMWA_CLOAKED is 14 and DWMWA_LAST is 16.
            /// </summary>
            DWMWA_NCRENDERING_ENABLED = 1,
            DWMWA_NCRENDERING_POLICY,
            DWMWA_TRANSITIONS_FORCEDISABLED,
            DWMWA_ALLOW_NCPAINT,
            DWMWA_CAPTION_BUTTON_BOUNDS,
            DWMWA_NONCLIENT_RTL_LAYOUT,
            DWMWA_FORCE_ICONIC_REPRESENTATION,
            DWMWA_FLIP3D_POLICY,
            DWMWA_EXTENDED_FRAME_BOUNDS,
            DWMWA_HAS_ICONIC_BITMAP,
            DWMWA_DISALLOW_PEEK,
            DWMWA_EXCLUDED_FROM_PEEK,
            DWMWA_CLOAK,
            DWMWA_CLOAKED,
            DWMWA_FREEZE_REPRESENTATION,
            DWMWA_LAST
        }

        /// <summary>
        /// 2024/02/28 追加
        /// </summary>
        private enum GetWindow_Cmd : uint
        {
            /// <summary>
            /// These explicit values are what GetWindow receives as its command argument.
            /// </summary>
            GW_HWNDFIRST = 0,
            GW_HWNDLAST = 1,
            GW_HWNDNEXT = 2,
            GW_HWNDPREV = 3,
            GW_OWNER = 4,
            GW_CHILD = 5,
            GW_ENABLEDPOPUP = 6
        }

        /// <summary>
        /// 2024/02/26 追加
        /// キーの名称
        /// </summary>
        public enum KeyNamesEnum
        {
            /// <summary>
            /// Implicit values run Alt 0, Ctrl 1, Shift 2.
            /// </summary>
            Alt,
            Ctrl,
            Shift
        }

        /// <summary>
        /// フィルタ情報
        /// </summary>
        public struct MAGCOLOREFFECT
        {
            /// <summary>
            /// SizeConst 25 equals 5 times 5, so transform is expected to be a float[5,5] for the
            /// marshalled length to match.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public float[,] transform;
        }

        /// <summary>
        /// 2024/03/06 追加
        /// ShowWindowの完全な定義
        /// </summary>
        internal enum ShowWindowCommands
        {
            /// <summary>
            /// Values 0 to 3 are stored in WINDOWPLACEMENT.showCmd.
            /// </summary>
            Hide = 0,
            Normal = 1,
            Minimized = 2,
            Maximized = 3
        }

        /// <summary>
        /// 2024/03/06 追加
        /// ウィンドウ情報
        /// </summary>
        [Serializable]
        internal struct WINDOWPLACEMENT
        {
            /// <summary>
            /// Win32 expects length to hold the structure size in bytes before the structure is
            /// passed in.
            /// </summary>
            public int length;
            public int flags;
            public ShowWindowCommands showCmd;
            public Point ptMinPosition;
            public Point ptMaxPosition;
            public Rectangle rcNormalPosition;
        }

        /// <summary>
        /// 背景色の列挙
        /// </summary>
        private enum backColorEnum
        {
            /// <summary>
            /// Implicit values run 0 to 4, letting a background color be chosen by index.
            /// </summary>
            Color0,
            Color1,
            Color2,
            Color3,
            Color4
        }

        /// <summary>
        /// 2023/09/29 追加
        /// 背景画像を持っている場合の閉じた時挙動の列挙
        /// </summary>
        enum closeBackFormEnum
        {
            /// <summary>
            /// Values are None 0, Click 1, DoubleClick 2.
            /// </summary>
            None,   // なにもない
            Click, // クリック（マウスダウン）で閉じる
            DoubleClick // ダブルクリックで閉じる
        }

        /// <summary>
        /// An instance handed to native code must stay referenced while the hook is active, or the
        /// garbage collector may collect it.
        /// </summary>
        private delegate void WinEventDelegate(IntPtr hWinEventHook, uint eventType, IntPtr hwnd, int idObject, int idChild, uint dwEventThread, uint dwmsEventTime);
    }

}
