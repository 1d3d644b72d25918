/* Part of the converter stand-in (with cfm_device.py): not the device's firmware and not part of
   the program. It stands in for a real serial port's modem-control lines on a pseudo-terminal.
   Mono's SerialPort.Open sets RTS/DTR through TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a
   pseudo-terminal refuses with ENOTTY. Loaded with LD_PRELOAD, this wraps ioctl and answers
   those four requests with success when the real call fails with ENOTTY (TIOCMGET reports no
   line set). Every other call goes to the real ioctl unchanged.
   Build: gcc -shared -fPIC -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
