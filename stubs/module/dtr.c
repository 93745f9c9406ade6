/* Stand-in helper (not the product): an LD_PRELOAD library for FlashTool runs against the stand-in
 * module's pseudo-terminal. A pty has no modem lines, so TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC fail there
 * with ENOTTY; this library makes them succeed and sends each new DTR level ('0' or '1') to the
 * stand-in (stubs/module/flash.py) on the abstract Unix datagram socket "module-dtr:<pts path>".
 * A pty also has no transmitter: tcdrain returns before the bridge has read the bytes, and a later
 * output flush (TCOFLUSH) would discard them. A UART has sent them by then, so here that flush keeps them.
 * Build: gcc -shared -fPIC -o stubs/module/dtr.so stubs/module/dtr.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <sys/socket.h>
#include <sys/un.h>
#include <unistd.h>

static int lines[1024];

static ssize_t fd_path(int fd, char *path, size_t size)
{
    char link[32];
    snprintf(link, sizeof link, "/proc/self/fd/%d", fd);
    ssize_t n = readlink(link, path, size - 1);
    path[n > 0 ? n : 0] = 0;
    return n;
}

static int is_pts(int fd)
{
    char path[64];
    return fd_path(fd, path, sizeof path) > 0 && strncmp(path, "/dev/pts/", 9) == 0;
}

static void send_dtr(int fd)
{
    struct sockaddr_un addr = { .sun_family = AF_UNIX };
    char path[64];
    if (fd_path(fd, path, sizeof path) <= 0)
        return;
    int len = snprintf(addr.sun_path + 1, sizeof addr.sun_path - 1, "module-dtr:%s", path);
    int s = socket(AF_UNIX, SOCK_DGRAM, 0);
    if (s < 0)
        return;
    sendto(s, (lines[fd] & TIOCM_DTR) ? "1" : "0", 1, 0, (struct sockaddr *)&addr,
           offsetof(struct sockaddr_un, sun_path) + 1 + len);
    close(s);
}

int tcflush(int fd, int queue)
{
    static int (*real)(int, int);
    if (!real)
        real = (int (*)(int, int))dlsym(RTLD_NEXT, "tcflush");
    if (queue != TCIFLUSH && is_pts(fd))
        return queue == TCIOFLUSH ? real(fd, TCIFLUSH) : 0;
    return real(fd, queue);
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    int *bits = va_arg(ap, int *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int rc = real(fd, request, bits);
    if (rc == 0 || errno != ENOTTY || fd < 0 || fd >= 1024 || !isatty(fd))
        return rc;
    switch (request) {
    case TIOCMGET:
        *bits = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    case TIOCMSET:
        lines[fd] = *bits;
        break;
    case TIOCMBIS:
        lines[fd] |= *bits;
        break;
    case TIOCMBIC:
        lines[fd] &= ~*bits;
        break;
    default:
        return rc;
    }
    send_dtr(fd);
    return 0;
}
