/*
 * Part of the tracker stand-in. Mono's SerialPort sets the DTR and RTS modem lines when it opens
 * a port, and a pseudo-terminal has no modem lines, so the ioctl fails and the port does not open.
 * Preloaded into the program (LD_PRELOAD), this lets the modem-line calls on a pseudo-terminal
 * succeed with no lines set; every other call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o ptysignals.so ptysignals.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
