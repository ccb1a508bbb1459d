/*
 * P/Invoke entry points for INI files: GetPrivateProfileString copies at most size characters into
 * the caller's StringBuilder and returns the count copied, while WritePrivateProfileString returns
 * false on failure.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace INILIB
{
    /// <summary>
    /// kernel32's profile (INI file) functions, as IniConfig calls them.
    /// </summary>
    internal class Kernel
    {
        #region kernel32
        [DllImport("kernel32")]
        public static extern bool WritePrivateProfileString(string section, string key, string value, string filePath);

        [DllImport("kernel32")]
        public static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string filePath);
        #endregion
    }
}
