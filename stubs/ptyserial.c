/*
 * Part of the device stand-in (see device.py), not of JalvoDex: an LD_PRELOAD library that lets
 * Mono's SerialPort open a pseudo-terminal. Mono sets DTR and RTS with TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC, which a pty refuses; when the real call fails with ENOTTY or EINVAL for
 * exactly those requests, this reports success. Every other call is passed on unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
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
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;    /* no modem lines */
        return 0;
    }
    return result;
}
