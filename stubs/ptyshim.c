/*
 * Stand-in for the modem lines of a real serial port, which a pseudo-terminal lacks. Loaded with
 * LD_PRELOAD into mono, it lets the ioctls TIOCMGET and TIOCMSET succeed on a pseudo-terminal,
 * where the kernel refuses them (ENOTTY) and Mono's SerialPort.Open would throw "Inappropriate
 * ioctl for device". TIOCMGET reports no line set. Every other call goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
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
