/*
 * Opens a USB printer through printDll, lays out one TSPL label page, prints it, sends one raw
 * command line, then closes the printer. Every string argument comes from Str, which records its
 * buffer so the finally block can free it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace PrintLabel
{
    /// <summary>
    /// Prints one label on the USB printer through printDll, sends one raw line and closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Holds every buffer Str allocates, so they are freed together once Main finishes.
        /// </summary>
        static readonly List<IntPtr> strings = new List<IntPtr>();

        /// <summary>
        /// As printDll asks: the string encoded as GB2312, zero-terminated, in unmanaged memory
        /// that Main frees afterwards.
        /// </summary>
        static IntPtr Str(string text)
        {
            // The terminator is appended before encoding, so it is counted in the allocated
            // length.
            byte[] bytes = Encoding.GetEncoding("GB2312").GetBytes(text + "\0");
            IntPtr memory = Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, memory, bytes.Length);
            strings.Add(memory);
            return memory;
        }

        static int Main()
        {
            int printer = printDll.uniOpenUsb();
            // A negative value means the open failed; Main returns 1 before the try block, so
            // there is nothing to close or free.
            if (printer < 0)
            {
                Console.Error.WriteLine("No USB printer");
                return 1;
            }
            try
            {
                printDll.TSPL_SetPageSize(printer, 60, 40, 2, 0);
                printDll.TSPL_SetPrintParam(printer, 4, 8, 1);
                printDll.TSPL_Clear(printer);
                printDll.TSPL_DrawText(printer, 20, 20, Str("TSS24.BF2"), 0, 1, 1, Str("Order 1024"));
                printDll.TSPL_DrawBarCode(printer, 20, 60, Str("128"), 60, 1, 0, 2, 2, Str("1024"));
                printDll.TSPL_DrawQRcode(printer, 300, 20, Str("M"), 4, Str("A"), 0, Str("M2"), Str("S7"), Str("ORDER-1024"));
                printDll.TSPL_DrawLine(printer, 20, 160, 400, 2);
                printDll.TSPL_DrawRectangle(printer, 10, 10, 460, 300, 2);
                printDll.TSPL_PRINT(printer, 1, 1);
                const string beep = "SOUND 2,100\r\n";
                // The 13 ASCII characters encode to 13 single GB2312 bytes, so the terminator is
                // not sent.
                printDll.uniWrite(printer, Str(beep), beep.Length);
            }
            finally
            {
                printDll.uniClose(printer);
                // Buffers are freed only after uniClose, so no call can still be using them.
                strings.ForEach(Marshal.FreeHGlobal);
            }
            return 0;
        }
    }
}
