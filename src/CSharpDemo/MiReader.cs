/*
 * Declares entry points in the native mi.dll so managed code can drive a reader: device serial
 * number, version, LED, buzzer and RF field control, then ISO15693 inventory, block read and block
 * write. Each call returns an int status and passes data only through caller-allocated byte
 * arrays.
 */
using System.Runtime.InteropServices;

namespace CSharpDemo
{
    /// <summary>
    /// Each byte array reaches native code as a bare pointer with no length, so every buffer must
    /// be sized before the call for whatever the native function writes.
    /// </summary>
    class MiReader
    {
        //1.device commother
        [DllImport("mi.dll", EntryPoint = "SetSerNum")]
        public static extern int SetSerNum(byte[] newValue, [In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "GetSerNum")]
        public static extern int GetSerNum([In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "GetVersionNum")]
        public static extern int GetVersionNum([In] byte[] strVersionNum);
        [DllImport("mi.dll", EntryPoint = "ControlLED")]
        public static extern int ControlLED([In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "ControlBuzzer")]
        public static extern int ControlBuzzer([In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "GetReaderVerEx")]
        public static extern int GetReaderVerEx([In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "OpenRF")]
        public static extern int OpenRF([In] byte[] buffer);
        [DllImport("mi.dll", EntryPoint = "CloseRF")]
        public static extern int CloseRF([In] byte[] buffer);
        //2.ISO15693 commother
        [DllImport("mi.dll", EntryPoint = "ISO15693_Inventory")]
        public static extern int ISO15693_Inventory([In] byte[] Cardnumber, [In] byte[] pBuffer);
        [DllImport("mi.dll", EntryPoint = "ISO15693_InventoryEx")]
        public static extern int ISO15693_InventoryEx([In] byte[] Cardnumber, [In] byte[] pBuffer);
        /// <summary>
        /// Plain byte arrays are pinned rather than copied, so native writes into buffer reach the
        /// caller even with the [In] attribute.
        /// </summary>
        [DllImport("mi.dll", EntryPoint = "ISO15693_Read")]
        public static extern int ISO15693_Read(byte flag, byte blk_add, byte num_blk, [In] byte[] uid, [In] byte[] buffer);
        /// <summary>
        /// Parameters mirror ISO15693_Read, with data in place of buffer; flag, blk_add and num_blk
        /// go by value as single bytes.
        /// </summary>
        [DllImport("mi.dll", EntryPoint = "ISO15693_Write")]
        public static extern int ISO15693_Write(byte flag, byte blk_add, byte num_blk, byte[] uid, byte[] data);
    }
}
