/* Stand-in for what a real serial port accepts and a pseudo-terminal does not. The line here is
 * a pseudo-terminal pair, and Mono's SerialPort.Open fails on one: setting DTR and RTS gives
 * "Inappropriate ioctl for device", and the driver's 7 data bits with even parity give
 * "Invalid argument", since the pty keeps 8 bits without parity and glibc's tcsetattr reports
 * that. Loaded with LD_PRELOAD, this answers success to the modem-line ioctls (TIOCMBIS,
 * TIOCMBIC, TIOCMGET, TIOCMSET) and to tcsetattr where the real call fails so; every other
 * call goes through as it is.
 * Build: gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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
	if (result == -1 && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMGET || request == TIOCMSET)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return result;
}

int tcsetattr(int fd, int optional_actions, const struct termios *termios_p)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	int result;

	if (!real_tcsetattr)
		real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	result = real_tcsetattr(fd, optional_actions, termios_p);
	/* EINVAL after the settings were applied: the pty dropped the parity and character size. */
	if (result == -1 && errno == EINVAL)
		return 0;
	return result;
}
