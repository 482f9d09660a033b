/*
 * Clears the abort-on-error flag that a driver may leave set in a Windows serial port's DCB, which
 * otherwise makes every later read and write on that port fail. Where there is no Win32 comm API,
 * as under Mono on Linux, there is nothing to fix and Execute returns.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace GPSLog.SerialPort
{
    public class SerialPortFixer
    {
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern IntPtr CreateFile(string name, uint access, int share, IntPtr security, int creation, int flags, IntPtr template);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetCommState(IntPtr handle, byte[] dcb);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool SetCommState(IntPtr handle, byte[] dcb);
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr handle);

        /// <summary>
        /// Throws IOException when the port cannot be opened or its state read or written.
        /// </summary>
        public static void Execute(string portName)
        {
            IntPtr h;
            try
            {
                h = CreateFile(@"\\.\" + portName, 0xC0000000, 0, IntPtr.Zero, 3, 0, IntPtr.Zero);
            }
            catch (DllNotFoundException) { return; }
            catch (EntryPointNotFoundException) { return; }
            if (h == new IntPtr(-1)) throw new IOException("Cannot open " + portName);
            try
            {
                // DCB is 28 bytes; its flags word is at byte 8 and fAbortOnError is bit 14.
                byte[] dcb = new byte[28];
                dcb[0] = 28;
                if (!GetCommState(h, dcb)) throw new IOException("Cannot read the state of " + portName);
                dcb[9] &= unchecked((byte)~0x40);
                if (!SetCommState(h, dcb)) throw new IOException("Cannot set the state of " + portName);
            }
            finally
            {
                CloseHandle(h);
            }
        }
    }
}
