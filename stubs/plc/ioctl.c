/* Sustituto de la tarjeta de relevadores (PLC), con iniciar.sh: una capa que mono precarga (LD_PRELOAD).
   SerialPort.Open de Mono fija DTR/RTS con los ioctl de las líneas del módem, que un pseudo-terminal
   rechaza con ENOTTY; aquí esas cuatro llamadas tienen éxito (TIOCMGET no lee ninguna línea activa).
   Cualquier otro ioctl pasa sin cambio al verdadero. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int res = real_ioctl(fd, request, arg);
    if (res == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return res;
}
