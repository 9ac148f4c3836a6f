using System;
using System.Runtime.InteropServices;

namespace Velbenix
{
    /// <summary>
    /// The user32 calls frmMain makes for its hotkeys and for window capture.
    /// </summary>
    public static class User32
    {
        public delegate bool EnumWindowsProc(int hWnd, int lParam);

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("user32.dll")]
        public static extern int RegisterHotKey(int hWnd, int id, int modifiers, int vk);

        [DllImport("user32.dll")]
        public static extern int UnregisterHotKey(int hWnd, int id);

        [DllImport("user32.dll")]
        public static extern bool EnumWindows(EnumWindowsProc callback, int lParam);

        [DllImport("user32.dll")]
        public static extern bool EnumChildWindows(int hWndParent, EnumWindowsProc callback, int lParam);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(int hWnd);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT rect);

        /// <summary>
        /// The WM_HOTKEY lParam layout: the modifiers in the low word, the key in the high word.
        /// Win+C gives 0x00430008.
        /// </summary>
        public static int MakeLong(int low, int high)
        {
            return (high << 16) | (low & 0xFFFF);
        }
    }
}
