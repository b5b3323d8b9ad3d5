using System;
using System.Runtime.InteropServices;

namespace ToastNotifications
{
    /// <summary>
    /// Win32 calls used by pop-up notifications to animate, focus and round their windows.
    /// </summary>
    internal static class NativeMethods
    {
        [DllImport("user32")]
        internal static extern IntPtr GetForegroundWindow();
        [DllImport("user32")]
        internal static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32")]
        internal static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);
        /// <summary>
        /// Returns a region handle; the caller owns it and it must be released or handed to a
        /// window.
        /// </summary>
        [DllImport("Gdi32.dll")]
        internal static extern IntPtr CreateRoundRectRgn
        (
            int nLeftRect,     // x-coordinate of upper-left corner
            int nTopRect,      // y-coordinate of upper-left corner
            int nRightRect,    // x-coordinate of lower-right corner
            int nBottomRect,   // y-coordinate of lower-right corner
            int nWidthEllipse, // width of ellipse
            int nHeightEllipse // height of ellipse
        );
    }
}
