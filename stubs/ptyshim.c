/*
 * Stand-in for a real serial port's modem lines: an LD_PRELOAD library for the service tool's
 * process. Mono's SerialPort.Open sets RTS/DTR, and on a pseudo-terminal those modem-line ioctls
 * fail with ENOTTY, so the port would not open. Here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC
 * succeed instead when they fail that way (TIOCMGET reads 0); every other call is passed on.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *argp;
    int r;

    va_start(args, request);
    argp = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    r = real_ioctl(fd, request, argp);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)argp = 0;
        r = 0;
    }
    return r;
}
