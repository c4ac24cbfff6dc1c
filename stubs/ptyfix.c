/* Stand-in helper: the fiscal printer is a device that cannot be had here, so stubs/printer.py
 * plays it on a pseudo-terminal, and this LD_PRELOAD library makes Mono's SerialPort work on it.
 * 1. SerialPort.Open sets DTR/RTS with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a
 *    pseudo-terminal refuses ("Inappropriate ioctl for device"): for those four requests only,
 *    a refusal with ENOTTY or EINVAL becomes success (TIOCMGET reports CTS, DSR and CD up).
 * 2. DiscardOutBuffer (tcflush TCOFLUSH) on a pseudo-terminal would throw away what Write has
 *    just handed to the kernel before the stand-in has read it (Windows' Write returns once the
 *    bytes are sent, so there is nothing left to discard): on a pseudo-terminal slave the output
 *    half of a flush is skipped; the input half (DiscardInBuffer) is done as asked.
 * Everything else passes straight on.
 * Build: gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyfix.so mono Animation_Manager.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int saved = errno;
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        errno = saved;
        return 0;
    }
    return r;
}

int tcflush(int fd, int queue)
{
    static int (*real_tcflush)(int, int);
    struct stat st;
    if (!real_tcflush)
        real_tcflush = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143) {
        if (queue == TCOFLUSH)
            return 0;  /* UNIX98 pty slave: keep what was written */
        if (queue == TCIOFLUSH)
            queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}
