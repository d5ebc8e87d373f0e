/*
 * Stand-in help for the serial line: lets Mono open a pty as a serial port.
 *
 * A pty has no modem lines, so the TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC ioctls that Mono uses
 * for DTR and RTS fail on it with ENOTTY, and SerialPort.Open throws. Loaded into mono with
 * LD_PRELOAD, this library makes those four succeed on such a line (TIOCMGET reports no line set);
 * every other call goes to libc unchanged.
 *
 * build: gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
