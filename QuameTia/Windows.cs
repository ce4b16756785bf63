/*
 * Hides or shows a console window, found through the Win32 FindWindow call by the standard console
 * window class and an exact title.
 */
using System;
using System.Runtime.InteropServices;

namespace QuameTia
{
    class Windows
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool ShowWindow(IntPtr hWnd, uint nCmdShow);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        public static void WindowHide(string consoleTitle)
        {
            // The title must match the caption exactly; a zero handle means no window matched,
            // which throws.
            IntPtr ThisConsole = FindWindow("ConsoleWindowClass", consoleTitle);
            if (ThisConsole != IntPtr.Zero)
                ShowWindow(ThisConsole, 0U);    // HIding
            else
                throw new Exception("can't hide console window");

        }

        public static void WindowShow(string consoleTitle)
        {
            IntPtr ThisConsole = FindWindow("ConsoleWindowClass", consoleTitle);
            // Command 1 also restores the window if it is minimized or maximized.
            if (ThisConsole != IntPtr.Zero)
                ShowWindow(ThisConsole, 1U);    // Showing
            else
                throw new Exception("can't hide console window");

        }
    }
}
