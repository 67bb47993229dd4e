/*
 * Stand-in for what a real serial port on .NET Framework gives and a pseudo-terminal under Mono
 * lacks. Loaded with LD_PRELOAD into mono:
 * - the ioctls TIOCMGET and TIOCMSET succeed on a pseudo-terminal, where the kernel refuses them
 *   (ENOTTY) and Mono's SerialPort.Open would throw "Inappropriate ioctl for device"; TIOCMGET
 *   reports no line set;
 * - a wait without end for bytes on a terminal that has none (Mono's SerialPort.ReadExisting
 *   when nothing has arrived) returns at once, so ReadExisting gives "" as on .NET Framework
 *   instead of blocking until the device sends something.
 * Every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list arguments;
    va_start(arguments, request);
    void *argument = va_arg(arguments, void *);
    va_end(arguments);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET) && isatty(fd))
    {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    static int (*real_poll)(struct pollfd *, nfds_t, int);
    int waiting;

    if (!real_poll)
        real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");

    if (nfds == 1 && timeout < 0 && fds[0].fd > 2 && isatty(fds[0].fd) && ioctl(fds[0].fd, FIONREAD, &waiting) == 0 && waiting == 0)
    {
        fds[0].revents = POLLIN;
        return 1;
    }
    return real_poll(fds, nfds, timeout);
}
