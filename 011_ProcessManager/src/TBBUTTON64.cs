using System;
using System.Runtime.InteropServices;

namespace ProcessManager
{
    /// <summary>
    /// Toolbar button structure of the Windows API, as a 64-bit process lays it out (six reserved bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TBBUTTON64
    {
        public IntPtr iBitmap;
        public IntPtr idCommand;
        public byte fsState;
        public byte fsStyle;
        public byte bReserved0;
        public byte bReserved1;
        public byte bReserved2;
        public byte bReserved3;
        public byte bReserved4;
        public byte bReserved5;
        public IntPtr dwData;
        public IntPtr iString;
    }
}
