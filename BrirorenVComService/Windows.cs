/*
 * Hides or shows a console window, found through user32 by its console class and exact title, and
 * throws when no such window exists.
 */
using System;
using System.Runtime.InteropServices;

namespace BrirorenVComService
{
    class Windows
    {
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        public static void WindowHide(string consoleTitle)
        {
            // FindWindow returns zero unless a console-class window's title equals consoleTitle
            // exactly.
            IntPtr hWnd = FindWindow("ConsoleWindowClass", consoleTitle);
            // hide

            if (hWnd != IntPtr.Zero)
                ShowWindow(hWnd, 0x00);
            else
                throw new Exception("can't hide console window");
        }

        public static void WindowShow(string consoleTitle)
        {
            IntPtr hWnd = FindWindow("ConsoleWindowClass", consoleTitle);

            // Command 1 is SW_SHOWNORMAL, which displays and restores the window; the hide path
            // passes 0, SW_HIDE.
            if (hWnd != IntPtr.Zero)
                ShowWindow(hWnd, 0x01);
            else
                throw new Exception("can't hide console window");
        }
    }
}
