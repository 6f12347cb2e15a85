/*
 * Declares static P/Invoke bindings to the native RDprinter.dll for opening a printer over USB,
 * serial, parallel or network, moving raw bytes, printing images, and building labels with TSPL
 * commands. The methods hold no state, and each I/O, image and TSPL call takes the connection as
 * its int fs argument. Text and path arguments are IntPtr, so the caller marshals each string into
 * unmanaged memory and keeps it valid for the call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


/// <summary>
/// 打印机控制DLL C#导入方式
/// Remark 1：GB2312转换要使用 System.Text中的 Encoding.GetEncoding("GB2312").GetBytes() 方法
/// Remark 2：DLL需要导入到Release文件夹
/// Remark 3: 创建的C#项目改为X64平台，32位下无法调用到打印机DLL
/// </summary>
public class printDll
{
    /// <summary>
    /// Instance field, while every import here is static; nothing in this class reads or writes it,
    /// so a caller that keeps a connection value here must still pass it as fs itself.
    /// </summary>
    public int pHANDLE;

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniOpenUsb();

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniOpenUsbByVidPid(int vid, int pid);



    /// <summary>
    /// Optional parameters are filled in by the C# compiler at the call site, so uniOpenComA(p)
    /// passes 9600; the DLL does not see the default.
    /// </summary>
    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniOpenComA(IntPtr lpCom, int BaudRate = 9600);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniOpenLpt(IntPtr lpLptName);





    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static bool uniInitNetSev();

    /// <summary>
    /// uniConnectNetPortByIp(ip) sends port 9100 and timeout 5000, filled in at the call site, and
    /// explicit values override either one.
    /// </summary>
    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniConnectNetPortByIp(IntPtr ip, int port = 9100, int timeout = 5000);

    //设备IO操作
    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniWrite(int fs, IntPtr SendBuf, int SendBufSize);

    /// <summary>
    /// RecvBuf must point to at least RecvBufSize bytes of unmanaged memory, because the native
    /// side is told only that size and not a managed array.
    /// </summary>
    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniRead(int fs, IntPtr RecvBuf, int RecvBufSize);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniClose(int fs);




    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniPrintImg1d76(int fs, IntPtr imgpath, int printwidth);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int uniPrintImg1b2a(int fs, IntPtr imgpath);




    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_SetPageSize(int fs, int width, int height, int gap, int gapOffset);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_SetPrintParam(int fs, int speed, int density, int direction);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_Clear(int fs);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_SetReference(int fs, int x, int y);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_SetPrintShift(int fs, int shift);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_SetCodePage(int fs, int codepage);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_PRINT(int fs, int set, int copy);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawLine(int fs, int x, int y, int width, int height);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawBarCode(int fs, int x, int y, IntPtr codetype, int height, int readable, int rotation, int narrow, int wide, IntPtr content);

    /// <summary>
    /// eccLevel, mode, model and mask are pointers just like content, so each needs its own
    /// unmanaged string.
    /// </summary>
    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawQRcode(int fs, int x, int y, IntPtr eccLevel, int cellWidth, IntPtr mode, int rotation, IntPtr model, IntPtr mask, IntPtr content);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawRectangle(int fs, int X_start, int Y_start, int X_end, int Y_end, int linewidth);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawBitmapFromDisk(int fs, int x, int y, int mode, IntPtr imgpath);

    [DllImport("RDprinter.dll", CharSet = CharSet.Auto)]
    public extern static int TSPL_DrawText(int fs, int x, int y, IntPtr font, int rotation, int x_multi, int y_multi, IntPtr content);

    /// <summary>
    /// EntryPoint binds this managed name to the export NextLabel; without it the runtime would
    /// look for an export named TSPL_NextLabel.
    /// </summary>
    [DllImport("RDprinter.dll", EntryPoint = "NextLabel", CharSet = CharSet.Auto)]
    public extern static int TSPL_NextLabel(int fs);
}
