using System;
using System.Runtime.InteropServices;

namespace DordaVik.Business
{
    /// <summary>
    /// Windows API calls
    /// </summary>
    static class WinApi
    {
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// 按窗口标题取窗口句柄; IntPtr.Zero when no such window exists.
        /// </summary>
        public static IntPtr GetWindowsHandle(string windowName)
        {
            return FindWindow(null, windowName);
        }
    }
}
