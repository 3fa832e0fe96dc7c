/*
 * Lists the icons in the Windows taskbar notification area by reading another process's memory.
 * FindTray walks the shell's window tree down to the toolbar that holds the icons. getButtons32
 * and getButtons64 open the process that owns that toolbar and allocate a scratch page inside it.
 * They send toolbar messages that write into that page, then copy each result back with
 * ReadProcessMemory. The two methods differ only in which TBBUTTON layout they read, and IsOS64Bit
 * reports whether the OS is 64-bit.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace ProcessManager
{
    public class SystemTrayHelper
    {
        /// <summary>
        /// Returns the icon toolbar's handle, found by walking Shell_TrayWnd, then TrayNotifyWnd,
        /// then SysPager, then ToolbarWindow32. Each FindWindowEx call uses the previous result as
        /// its parent.
        /// </summary>
        static IntPtr FindTray()
        {
            IntPtr hwndTray = NativeMethods.FindWindow("Shell_TrayWnd", null);
            IntPtr hwndTrayNotify = NativeMethods.FindWindowEx(hwndTray, IntPtr.Zero, "TrayNotifyWnd", null);
            IntPtr hwndSysPager = NativeMethods.FindWindowEx(hwndTrayNotify, IntPtr.Zero, "SysPager", null);
            hwndTray = NativeMethods.FindWindowEx(hwndSysPager, IntPtr.Zero, "ToolbarWindow32", null);
            return hwndTray;
        }

        static int GetTrayIconCount()
        {
            // TB_BUTTONCOUNT is WM_USER (0x0400) plus 24; the toolbar answers with its button
            // count and needs no parameters.
            uint TB_BUTTONCOUNT = 0x0400 + 24;
            int iconCount = NativeMethods.SendMessage(FindTray(), TB_BUTTONCOUNT, new IntPtr(0), new IntPtr(0));
            return iconCount;
        }

        /// <summary>
        /// Reads every tray button using the 32-bit TBBUTTON layout, together with the TRAYDATA
        /// record each button points to and its caption. One remote buffer is reused for each
        /// message, so each result must be copied out before the next message overwrites it.
        /// </summary>
        unsafe public static TrayIconData32[] getButtons32()
        {
            byte[] strTemp = new byte[4096];
            // If the process cannot be opened, this one-element array is returned with its only
            // slot still null.
            TrayIconData32[] buttondataret = new TrayIconData32[1];

            UInt64 pid = 0;
            NativeMethods.GetWindowThreadProcessId(FindTray(), out pid);
            // 0x1F0FFF asks for all access rights, which covers VirtualAllocEx, ReadProcessMemory
            // and VirtualFreeEx on the shell process.
            IntPtr processHandle = NativeMethods.OpenProcess(0x1F0FFF, false, (uint)pid);

            if (processHandle != IntPtr.Zero)
            {
                // Commits (0x1000 = 4096) one 4096-byte read/write (0x04) block in the shell
                // process. The toolbar writes its answers here, because it can only write to its
                // own address space.
                IntPtr lpvRemote = NativeMethods.VirtualAllocEx(processHandle, IntPtr.Zero, (UIntPtr)(4096), 4096, 0x04);
                int iconcount = GetTrayIconCount();
                // With zero icons the loop does not run and an empty array is returned.
                buttondataret = new TrayIconData32[iconcount];
                for (int i = 0; i < iconcount; ++i)
                {
                    buttondataret[i] = new TrayIconData32();
                    // Pins the struct field inside the heap object so its address stays valid
                    // while ReadProcessMemory writes into it.
                    fixed (TBBUTTON32* tbbuttons = &buttondataret[i].button)
                    {
                        IntPtr lpButtonPtr = new IntPtr(tbbuttons);
                        uint TB_GETBUTTON = 1024 + 23;
                        // TB_GETBUTTON takes the zero-based index in wParam and the remote buffer
                        // in lParam. The toolbar fills that buffer with the button's TBBUTTON.
                        NativeMethods.SendMessage(FindTray(), TB_GETBUTTON, new IntPtr(i), lpvRemote);
                        int bytesRead = 0;
                        IntPtr ptrLen = new IntPtr(&bytesRead);
                        // Only when the button copy succeeds is button.dwData used, as an address
                        // inside the shell process. If the copy fails, traydata keeps its default
                        // and Text stays " ".
                        if (NativeMethods.ReadProcessMemory(processHandle, lpvRemote, lpButtonPtr, (UIntPtr)sizeof(TBBUTTON32), ptrLen))
                        {
                            fixed (TRAYDATA* ptraydata = &buttondataret[i].traydata)
                            {
                                IntPtr tdPtr = new IntPtr(ptraydata);
                                // The result of this read is not checked. If it fails, traydata
                                // keeps whatever the struct already held.
                                NativeMethods.ReadProcessMemory(processHandle, buttondataret[i].button.dwData, tdPtr, (UIntPtr)sizeof(TRAYDATA), ptrLen);
                            }
                            fixed (byte* strTempPtr = strTemp)
                            {
                                int txtLength;
                                uint TB_GETBUTTONTEXT = 1024 + 75;
                                // TB_GETBUTTONTEXT (WM_USER + 75) takes the button's idCommand,
                                // not its index. It returns the length in characters, or -1 when
                                // no button has that id.
                                if ((txtLength = NativeMethods.SendMessage(FindTray(), TB_GETBUTTONTEXT, buttondataret[i].button.idCommand, lpvRemote)) != -1)
                                {
                                    IntPtr pStrOutput = new IntPtr(strTempPtr);
                                    // Copies the whole 4096-byte page and then decodes only
                                    // txtLength characters. For example, a six-character UTF-16
                                    // caption uses 12 bytes of it.
                                    if (NativeMethods.ReadProcessMemory(processHandle, lpvRemote, pStrOutput, (UIntPtr)(4096), ptrLen))
                                        buttondataret[i].Text = Marshal.PtrToStringAuto(pStrOutput, txtLength);
                                    else
                                        buttondataret[i].Text = "";
                                }
                                else
                                {
                                    buttondataret[i].Text = "";
                                }

                            }
                        }
                    }
                }
                // 0x8000 is MEM_RELEASE, which requires a size of zero and frees the whole block
                // reserved above.
                NativeMethods.VirtualFreeEx(processHandle, lpvRemote, (UIntPtr)0, 0x8000);
            }
            return buttondataret;
        }

        /// <summary>
        /// Does the same steps as getButtons32, but reads the larger TBBUTTON64 layout, the one a
        /// 64-bit shell process uses. The button's dwData is then read as a 64-bit remote address.
        /// </summary>
        unsafe public static TrayIconData64[] getButtons64()
        {
            byte[] strTemp = new byte[4096];
            TrayIconData64[] buttondataret = new TrayIconData64[1];

            UInt64 pid = 0;
            NativeMethods.GetWindowThreadProcessId(FindTray(), out pid);
            IntPtr processHandle = NativeMethods.OpenProcess(0x1F0FFF, false, (uint)pid);

            if (processHandle != IntPtr.Zero)
            {
                IntPtr lpvRemote = NativeMethods.VirtualAllocEx(processHandle, IntPtr.Zero, (UIntPtr)(4096), 4096, 0x04);
                int iconcount = GetTrayIconCount();
                buttondataret = new TrayIconData64[iconcount];
                for (int i = 0; i < iconcount; ++i)
                {
                    buttondataret[i] = new TrayIconData64();
                    fixed (TBBUTTON64* tbbuttons = &buttondataret[i].button)
                    {
                        IntPtr lpButtonPtr = new IntPtr(tbbuttons);
                        uint TB_GETBUTTON = 1024 + 23;
                        NativeMethods.SendMessage(FindTray(), TB_GETBUTTON, new IntPtr(i), lpvRemote);
                        int bytesRead = 0;
                        IntPtr ptrLen = new IntPtr(&bytesRead);
                        if (NativeMethods.ReadProcessMemory(processHandle, lpvRemote, lpButtonPtr, (UIntPtr)sizeof(TBBUTTON64), ptrLen))
                        {
                            fixed (TRAYDATA* ptraydata = &buttondataret[i].traydata)
                            {
                                IntPtr tdPtr = new IntPtr(ptraydata);
                                NativeMethods.ReadProcessMemory(processHandle, buttondataret[i].button.dwData, tdPtr, (UIntPtr)sizeof(TRAYDATA), ptrLen);
                            }
                            fixed (byte* strTempPtr = strTemp)
                            {
                                int txtLength;
                                uint TB_GETBUTTONTEXT = 1024 + 75;
                                if ((txtLength = NativeMethods.SendMessage(FindTray(), TB_GETBUTTONTEXT, buttondataret[i].button.idCommand, lpvRemote)) != -1)
                                {
                                    IntPtr pStrOutput = new IntPtr(strTempPtr);
                                    if (NativeMethods.ReadProcessMemory(processHandle, lpvRemote, pStrOutput, (UIntPtr)(4096), ptrLen))
                                        buttondataret[i].Text = Marshal.PtrToStringAuto(pStrOutput, txtLength);
                                    else
                                        buttondataret[i].Text = "";
                                }
                                else
                                {
                                    buttondataret[i].Text = "";
                                }

                            }
                        }
                    }
                }
                NativeMethods.VirtualFreeEx(processHandle, lpvRemote, (UIntPtr)0, 0x8000);
            }
            return buttondataret;
        }


        /// <summary>
        /// Returns true when the current process is 64-bit, or when it is 32-bit running under
        /// WOW64. In both cases the OS is 64-bit; otherwise it returns false.
        /// </summary>
        public static bool IsOS64Bit()
        {
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Matches the native IsWow64Process signature so the export can be called through a
        /// function pointer found at run time.
        /// </summary>
        protected delegate bool IsWow64ProcessDelegate([In] IntPtr handle, [Out] out bool isWow64Process);

        /// <summary>
        /// Looks up IsWow64Process in kernel32 at run time instead of binding to it statically. It
        /// returns null when the library or the export cannot be found.
        /// </summary>
        protected static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = NativeMethods.LoadLibrary("kernel32");

            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = NativeMethods.GetProcAddress(handle, "IsWow64Process");

                if (fnPtr != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }
            return null;
        }

        /// <summary>
        /// A missing export or a failed call is treated as "not WOW64", so IsOS64Bit then falls
        /// back to IntPtr.Size alone.
        /// </summary>
        protected static bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();

            if (fnDelegate == null)
            {
                return false;
            }

            bool isWow64;
            // Checks the current process's own handle. The out value is only trusted when the call
            // itself reports success.
            bool retVal = fnDelegate.Invoke(Process.GetCurrentProcess().Handle, out isWow64);

            if (retVal == false)
            {
                return false;
            }

            return isWow64;
        }
    }

    /// <summary>
    /// Groups one button's raw TBBUTTON32, the TRAYDATA record it points to, and its caption.
    /// </summary>
    public class TrayIconData32
    {
        public TBBUTTON32 button;
        public TRAYDATA traydata;
        public string Text;

        public TrayIconData32()
        {
            button = new TBBUTTON32();
            traydata = new TRAYDATA();
            // Text starts as a single space and keeps that value when the button read fails. A
            // failed text lookup sets it to an empty string instead.
            Text=" ";
            
        }
    }

    /// <summary>
    /// Holds the same fields as TrayIconData32, but uses the 64-bit TBBUTTON layout filled by
    /// getButtons64.
    /// </summary>
    public class TrayIconData64
    {
        public TBBUTTON64 button;
        public TRAYDATA traydata;
        public string Text;

        public TrayIconData64()
        {
            button = new TBBUTTON64();
            traydata = new TRAYDATA();
            Text = " ";
        }
    }


   
}
