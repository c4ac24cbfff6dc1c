/* Zastępcza biblioteka (stand-in): drukarki fiskalnej jako urządzenia nie da się tu mieć, więc
 * stubs/printer.py udaje ją na pseudoterminalu, a ta biblioteka LD_PRELOAD uruchamia na nim SerialPort z Mono.
 * 1. SerialPort.Open ustawia DTR/RTS przez TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, czego
 *    pseudoterminal odmawia ("Inappropriate ioctl for device"): tylko dla tych czterech żądań
 *    odmowa z ENOTTY lub EINVAL staje się sukcesem (TIOCMGET zgłasza CTS, DSR i CD w górze).
 * 2. DiscardOutBuffer (tcflush TCOFLUSH) na pseudoterminalu wyrzuciłby to, co Write właśnie
 *    oddał jądru, zanim zaślepka to odczyta (Write w Windows wraca po wysłaniu bajtów,
 *    więc nie ma już czego odrzucać): na slave pseudoterminala część wyjściowa flush
 *    jest pomijana; część wejściowa (DiscardInBuffer) wykonywana zgodnie z żądaniem.
 * Wszystko inne przechodzi bez zmian.
 * Budowanie: gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 * Użycie:    LD_PRELOAD=$PWD/stubs/ptyfix.so mono Animation_Manager.exe */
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
            return 0;  /* slave pty UNIX98: zachowanie tego, co zapisano */
        if (queue == TCIOFLUSH)
            queue = TCIFLUSH;
    }
    return real_tcflush(fd, queue);
}
