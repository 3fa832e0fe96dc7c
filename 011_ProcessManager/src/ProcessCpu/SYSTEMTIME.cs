/*
 * Lays out eight calendar and clock parts in order for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace ProcessManager.ProcessCpu
{
    public struct SYSTEMTIME
    {
        /// <summary>
        /// Each field is declared as a signed short but marshalled as an unsigned 2-byte value, so
        /// values above 32767 would read back negative.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public short Year;
        [MarshalAs(UnmanagedType.U2)]
        public short Month;
        [MarshalAs(UnmanagedType.U2)]
        public short DayOfWeek;
        [MarshalAs(UnmanagedType.U2)]
        public short Day;
        [MarshalAs(UnmanagedType.U2)]
        public short Hour;
        [MarshalAs(UnmanagedType.U2)]
        public short Minute;
        [MarshalAs(UnmanagedType.U2)]
        public short Second;
        [MarshalAs(UnmanagedType.U2)]
        public short Milliseconds;
    }
}
