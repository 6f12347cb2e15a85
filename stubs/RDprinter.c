/*
 * Stand-in for the label and receipt printer driver RDprinter.dll, which cannot be had here. It
 * exports every entry point that printDll declares; its handles are real file descriptors. The
 * USB port is the file named by the environment variable RDPRINTER_USB (opened for appending),
 * serial and parallel ports are the paths given, a network printer is a TCP connection. TSPL calls
 * send their command line, ended by CRLF.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <sys/socket.h>

static int openUsb(void)
{
    const char *port = getenv("RDPRINTER_USB");
    return port ? open(port, O_RDWR | O_APPEND | O_CREAT, 0644) : -1;
}

int uniOpenUsb(void)
{
    return openUsb();
}

int uniOpenUsbByVidPid(int vid, int pid)
{
    return openUsb();
}

int uniOpenComA(const char *lpCom, int BaudRate)
{
    int fd = open(lpCom, O_RDWR | O_NOCTTY);
    struct termios tty;
    if (fd >= 0 && isatty(fd) && tcgetattr(fd, &tty) == 0) {
        cfmakeraw(&tty);
        cfsetspeed(&tty, BaudRate);
        tcsetattr(fd, TCSANOW, &tty);
    }
    return fd;
}

int uniOpenLpt(const char *lpLptName)
{
    return open(lpLptName, O_RDWR | O_NOCTTY);
}

int uniInitNetSev(void)
{
    return 1;
}

int uniConnectNetPortByIp(const char *ip, int port, int timeout)
{
    struct sockaddr_in address = { .sin_family = AF_INET, .sin_port = htons(port) };
    if (inet_pton(AF_INET, ip, &address.sin_addr) != 1) return -1;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    if (fd < 0) return -1;
    int flags = fcntl(fd, F_GETFL);
    fcntl(fd, F_SETFL, flags | O_NONBLOCK);
    int connected = connect(fd, (struct sockaddr *)&address, sizeof address) == 0;
    if (!connected && errno == EINPROGRESS) {
        struct pollfd p = { .fd = fd, .events = POLLOUT };
        int error = 0;
        socklen_t length = sizeof error;
        connected = poll(&p, 1, timeout) == 1 && getsockopt(fd, SOL_SOCKET, SO_ERROR, &error, &length) == 0 && error == 0;
    }
    if (!connected) {
        close(fd);
        return -1;
    }
    fcntl(fd, F_SETFL, flags);
    return fd;
}

int uniWrite(int fs, const void *SendBuf, int SendBufSize)
{
    int sent = 0;
    while (sent < SendBufSize) {
        ssize_t n = write(fs, (const char *)SendBuf + sent, SendBufSize - sent);
        if (n < 0) return -1;
        sent += n;
    }
    return sent;
}

int uniRead(int fs, void *RecvBuf, int RecvBufSize)
{
    return read(fs, RecvBuf, RecvBufSize);
}

int uniClose(int fs)
{
    return close(fs);
}

/* Sends one formatted command; 0 on success, -1 on a bad handle or a failed write. */
static int command(int fs, const char *format, ...)
{
    char line[4096];
    va_list args;
    va_start(args, format);
    int n = vsnprintf(line, sizeof line, format, args);
    va_end(args);
    if (n >= (int)sizeof line) n = sizeof line - 1;
    return uniWrite(fs, line, n) == n ? 0 : -1;
}

/* Sends a header line naming the mode, then the bytes of the image file. */
static int printImage(int fs, const char *imgpath, const char *header)
{
    FILE *f = fopen(imgpath, "rb");
    if (!f) return -1;
    int result = command(fs, "%s", header);
    char buffer[4096];
    size_t n;
    while (result == 0 && (n = fread(buffer, 1, sizeof buffer, f)) > 0)
        if (uniWrite(fs, buffer, n) != (int)n) result = -1;
    fclose(f);
    return result;
}

int uniPrintImg1d76(int fs, const char *imgpath, int printwidth)
{
    char header[64];
    snprintf(header, sizeof header, "IMG 1D76 %d\r\n", printwidth);
    return printImage(fs, imgpath, header);
}

int uniPrintImg1b2a(int fs, const char *imgpath)
{
    return printImage(fs, imgpath, "IMG 1B2A\r\n");
}

int TSPL_SetPageSize(int fs, int width, int height, int gap, int gapOffset)
{
    return command(fs, "SIZE %d mm,%d mm\r\nGAP %d mm,%d mm\r\n", width, height, gap, gapOffset);
}

int TSPL_SetPrintParam(int fs, int speed, int density, int direction)
{
    return command(fs, "SPEED %d\r\nDENSITY %d\r\nDIRECTION %d\r\n", speed, density, direction);
}

int TSPL_Clear(int fs)
{
    return command(fs, "CLS\r\n");
}

int TSPL_SetReference(int fs, int x, int y)
{
    return command(fs, "REFERENCE %d,%d\r\n", x, y);
}

int TSPL_SetPrintShift(int fs, int shift)
{
    return command(fs, "SHIFT %d\r\n", shift);
}

int TSPL_SetCodePage(int fs, int codepage)
{
    return command(fs, "CODEPAGE %d\r\n", codepage);
}

int TSPL_PRINT(int fs, int set, int copy)
{
    return command(fs, "PRINT %d,%d\r\n", set, copy);
}

int TSPL_DrawLine(int fs, int x, int y, int width, int height)
{
    return command(fs, "BAR %d,%d,%d,%d\r\n", x, y, width, height);
}

int TSPL_DrawBarCode(int fs, int x, int y, const char *codetype, int height, int readable, int rotation, int narrow, int wide, const char *content)
{
    return command(fs, "BARCODE %d,%d,\"%s\",%d,%d,%d,%d,%d,\"%s\"\r\n", x, y, codetype, height, readable, rotation, narrow, wide, content);
}

int TSPL_DrawQRcode(int fs, int x, int y, const char *eccLevel, int cellWidth, const char *mode, int rotation, const char *model, const char *mask, const char *content)
{
    return command(fs, "QRCODE %d,%d,%s,%d,%s,%d,%s,%s,\"%s\"\r\n", x, y, eccLevel, cellWidth, mode, rotation, model, mask, content);
}

int TSPL_DrawRectangle(int fs, int X_start, int Y_start, int X_end, int Y_end, int linewidth)
{
    return command(fs, "BOX %d,%d,%d,%d,%d\r\n", X_start, Y_start, X_end, Y_end, linewidth);
}

int TSPL_DrawBitmapFromDisk(int fs, int x, int y, int mode, const char *imgpath)
{
    return command(fs, "PUTBMP %d,%d,\"%s\",%d\r\n", x, y, imgpath, mode);
}

int TSPL_DrawText(int fs, int x, int y, const char *font, int rotation, int x_multi, int y_multi, const char *content)
{
    return command(fs, "TEXT %d,%d,\"%s\",%d,%d,%d,\"%s\"\r\n", x, y, font, rotation, x_multi, y_multi, content);
}

int NextLabel(int fs)
{
    return command(fs, "FORMFEED\r\n");
}
