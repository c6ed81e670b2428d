/*
 * Stand-in for a serial line's modem signals (not part of the product): an LD_PRELOAD library for
 * running the programs against the reader stand-in (reader.py) on a pseudo-terminal.
 * A pty has no modem lines, so Mono's SerialPort fails to set DTR (TIOCMBIS/TIOCMBIC) and to read
 * CTS (TIOCMGET) on it. Every ioctl goes to the real one; where that fails for one of the modem
 * requests, the line bits are kept here instead, with CTS, DSR and CD held high as a connected
 * reader holds them.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == 0 || arg == 0)
        return result;

    switch (request) {
    case TIOCMGET:
        *(int *)arg = lines;
        break;
    case TIOCMSET:
        lines = *(int *)arg | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        break;
    case TIOCMBIS:
        lines |= *(int *)arg;
        break;
    case TIOCMBIC:
        lines = (lines & ~*(int *)arg) | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        break;
    default:
        return result;
    }
    errno = 0;
    return 0;
}
