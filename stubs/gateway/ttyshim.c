/*
 * Shim for the pseudo-terminal modem-line ioctls, part of the gateway device stand-in (stubs/gateway).
 * Preloaded into the Mono process (LD_PRELOAD=.../libttyshim.so) so that System.IO.Ports.SerialPort
 * can open the stand-in's pty: a pty has no modem lines, ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC
 * fail with ENOTTY there and Mono throws "Inappropriate ioctl for device". Only where the real ioctl
 * fails with ENOTTY are these four answered here, from one remembered set of line bits.
 * Build: gcc -shared -fPIC -o libttyshim.so ttyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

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
    if (result == -1 && errno == ENOTTY && arg != 0 &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        int *bits = (int *)arg;

        switch (request) {
        case TIOCMGET: *bits = modem_lines; break;
        case TIOCMSET: modem_lines = *bits; break;
        case TIOCMBIS: modem_lines |= *bits; break;
        case TIOCMBIC: modem_lines &= ~*bits; break;
        }
        errno = 0;
        return 0;
    }
    return result;
}
