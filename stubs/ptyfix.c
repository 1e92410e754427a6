/*
 * Stand-in fix for this machine, not part of the configurator: a shared object preloaded
 * (LD_PRELOAD) into the Mono process so that SerialPort.Open works on a pseudo-terminal, such as
 * the one of stubs/central.py. Mono reads and sets the modem lines with TIOCMGET, TIOCMSET,
 * TIOCMBIS and TIOCMBIC, which a pty refuses with ENOTTY; on a pty these calls answer here
 * "no modem lines, done". Every other call goes to the real ioctl unchanged.
 *
 *     gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && isatty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
