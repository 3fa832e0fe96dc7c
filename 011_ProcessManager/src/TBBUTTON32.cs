/*
 * Mirrors the toolbar button layout; Pack = 1 keeps the four byte fields contiguous with no
 * padding, so every offset follows field sizes exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace ProcessManager
{
    /// <summary>
    /// Toolbar button structure of the Windows API.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TBBUTTON32
    {
        public IntPtr iBitmap;
        public IntPtr idCommand;
        public byte fsState;
        public byte fsStyle;
        public byte bReserved0;
        public byte bReserved1;
        public IntPtr dwData;
        public IntPtr iString;
    }
}
