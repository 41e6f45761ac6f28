/*
 * Declares the user32 get and set window-long calls that RDPViewer uses to OR style bits onto its
 * borderless full-screen window.
 */
using System;
using System.Runtime.InteropServices;

namespace Obrotro.RDPViewer
{
    internal static class UnsafeNativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
