/*
 * Stand-in for the serial cable's modem lines (LD_PRELOAD library).
 * Mono's SerialPort sets RTS/DTR with the TIOCM* ioctls, which a pseudo-terminal refuses
 * ("Inappropriate ioctl for device"), so Open() fails on the device stand-in's pty.
 * This library lets TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on such a descriptor;
 * every other call goes to the real ioctl unchanged.
 * Build: gcc -shared -fPIC -o libptymodem.so ptymodem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int ret = real_ioctl(fd, request, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        /* 线路信号：报告 DSR/CTS/CD 有效 */
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return ret;
}
