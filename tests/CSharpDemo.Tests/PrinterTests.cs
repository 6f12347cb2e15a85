/*
 * Covers the label printing paths of printDll: the PrintLabel example run with RDPRINTER_USB
 * pointing at a temp file, a raw write over TCP to a local listener, and the -1 results of calls
 * given bad ports or handles. Strings are passed to the library as unmanaged ANSI buffers
 * allocated with Marshal and freed in finally blocks.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

namespace CSharpDemo.Tests
{
    public class PrinterTests
    {
        [Fact]
        public void ExampleLabelArrivesAtTheUsbPortAsTsplLines()
        {
            string port = Path.GetTempFileName();
            // The variable points the USB port at a plain file, which is read back after Main
            // returns; it is cleared in the finally.
            Environment.SetEnvironmentVariable("RDPRINTER_USB", port);
            try
            {
                // Main is a non-public static method invoked with no arguments, and its return
                // value is the exit code; 0 means the label was sent without error.
                var main = Type.GetType("PrintLabel.Program, PrintLabel", true).GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
                Assert.Equal(0, main.Invoke(null, null));
            }
            finally
            {
                Environment.SetEnvironmentVariable("RDPRINTER_USB", null);
            }
            // Every TSPL command ends in CRLF: the setup commands come first, then CLS, the label
            // items, PRINT and SOUND.
            Assert.Equal(
                "SIZE 60 mm,40 mm\r\nGAP 2 mm,0 mm\r\nSPEED 4\r\nDENSITY 8\r\nDIRECTION 1\r\nCLS\r\n" +
                "TEXT 20,20,\"TSS24.BF2\",0,1,1,\"Order 1024\"\r\n" +
                "BARCODE 20,60,\"128\",60,1,0,2,2,\"1024\"\r\n" +
                "QRCODE 300,20,M,4,A,0,M2,S7,\"ORDER-1024\"\r\n" +
                "BAR 20,160,400,2\r\nBOX 10,10,460,300,2\r\nPRINT 1,1\r\nSOUND 2,100\r\n",
                File.ReadAllText(port));
        }

        [Fact]
        public void WriteOverANetworkConnectionReachesThePrinter()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            IntPtr ip = Marshal.StringToHGlobalAnsi("127.0.0.1");
            IntPtr data = Marshal.StringToHGlobalAnsi("CLS\r\n");
            try
            {
                Assert.True(printDll.uniInitNetSev());
                int printer = printDll.uniConnectNetPortByIp(ip, ((IPEndPoint)listener.LocalEndpoint).Port, 2000);
                Assert.True(printer >= 0);
                // The listener queues the pending connection, so it can be accepted after
                // uniConnectNetPortByIp has already returned.
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Assert.Equal(5, printDll.uniWrite(printer, data, 5));
                    Assert.Equal(0, printDll.uniClose(printer));
                    // ReadToEnd returns only once uniClose has closed the socket, so the close
                    // must come before the read or the read would block.
                    Assert.Equal("CLS\r\n", new StreamReader(client.GetStream(), Encoding.ASCII).ReadToEnd());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(ip);
                Marshal.FreeHGlobal(data);
                listener.Stop();
            }
        }

        [Fact]
        public void FailuresGiveMinusOne()
        {
            IntPtr missing = Marshal.StringToHGlobalAnsi("/nonexistent/printer");
            try
            {
                Assert.Equal(-1, printDll.uniOpenLpt(missing));
                Assert.Equal(-1, printDll.uniOpenComA(missing));
                Assert.Equal(-1, printDll.uniPrintImg1b2a(0, missing));
                Assert.Equal(-1, printDll.TSPL_Clear(-1));
                Assert.Equal(-1, printDll.uniWrite(-1, missing, 1));
            }
            finally
            {
                Marshal.FreeHGlobal(missing);
            }
        }
    }
}
