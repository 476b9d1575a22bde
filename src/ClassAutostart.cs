using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace windowinvert
{
    /// <summary>
    /// Starting with the user's session: the HKCU Run value that names this program.
    /// </summary>
    internal static class ClassAutostart
    {
        const string runPath = @"Software\Microsoft\Windows\CurrentVersion\Run";

        static string valueName { get { return Application.ProductName; } }
        /// <summary>
        /// The path is quoted so that a path containing spaces is read as one command.
        /// getAutostartInit compares against this exact quoted form.
        /// </summary>
        static string command { get { return "\"" + Application.ExecutablePath + "\""; } }

        public static bool getAutostartInit()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(runPath))
            {
                // Autostart counts as on only when the stored value equals this executable's
                // quoted path, ignoring case. A value that names another copy reads as off.
                return key != null && command.Equals(key.GetValue(valueName) as string, StringComparison.OrdinalIgnoreCase);
            }
        }

        public static void setAutostartRegistry(bool autostart)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(runPath))
            {
                if (autostart)
                {
                    key.SetValue(valueName, command);
                }
                else if (key.GetValue(valueName) != null)
                {
                    // The value is checked first because DeleteValue throws when it is missing.
                    key.DeleteValue(valueName);
                }
            }
        }
    }
}
