using System;
using System.Runtime.InteropServices;

namespace ProcessManager
{
    /// <summary>
    /// This structure is part of the Windows API, and is the address of some memory that contains important pieces of information
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TRAYDATA
    {
        public IntPtr hwnd;
        public IntPtr uID;
        public IntPtr uCallbackMessage;
        IntPtr Reserved;
        IntPtr Reserved2;
        public IntPtr hIcon;
    }
}
