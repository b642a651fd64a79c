/*
 * Stand-in for a null-modem cable: the key reader stand-in is a pseudo-terminal, which refuses
 * the modem-line requests (RTS, DTR) that Mono's SerialPort makes when it opens a port. Loaded
 * with LD_PRELOAD, this library lets those requests succeed, as they would on a real line, and
 * makes a read from a line whose other end is gone fail as it does when a reader is unplugged
 * (a pseudo-terminal reports the end of the stream instead). A closed terminal line ends a read
 * still waiting on it, as a real serial line does, rather than handing its number on to the next
 * port opened.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>

/* Unix98 pseudo-terminal slaves have the majors 136 to 143. */
static int is_pseudo_terminal(int fd)
{
	struct stat st;
	return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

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
	if (result == -1 && (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET)) {
		if (request == TIOCMGET && arg)
			*(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		errno = 0;
		return 0;
	}
	return result;
}

ssize_t read(int fd, void *buf, size_t count)
{
	static ssize_t (*real_read)(int, void *, size_t);
	ssize_t result;

	if (!real_read)
		real_read = (ssize_t (*)(int, void *, size_t))dlsym(RTLD_NEXT, "read");
	result = real_read(fd, buf, count);
	if (result == 0 && count > 0 && is_pseudo_terminal(fd)) {
		errno = EIO;
		return -1;
	}
	return result;
}

/*
 * A closed terminal line keeps its number, now holding /dev/null: a read still waiting on it ends
 * with no data, as it does on a real line that is closed, instead of taking the bytes of the next
 * port or file that would get the number.
 */
int close(int fd)
{
	static int (*real_close)(int);
	int null_fd;

	if (!real_close)
		real_close = (int (*)(int))dlsym(RTLD_NEXT, "close");
	if (isatty(fd)) {
		null_fd = open("/dev/null", O_RDWR);
		if (null_fd >= 0) {
			dup2(null_fd, fd);
			real_close(null_fd);
			return 0;
		}
	}
	return real_close(fd);
}
