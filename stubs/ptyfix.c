/*
 * 替身（stand-in）辅助库：让 Mono 的 SerialPort 能打开伪终端（pty）。
 * 飞行器与机械臂的替身设备（stubs/device.py）通过 pty 提供串口；Mono 打开串口时要读写
 * 调制解调器信号线（ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC），pty 以 ENOTTY 拒绝，
 * 打开便失败。用 LD_PRELOAD 载入本库后，这四个调用在真实调用因 ENOTTY 失败时返回成功
 * （TIOCMGET 报告没有信号线置位），其余 ioctl 原样转交。
 * 构建时由 gcc 编译为 ptyfix.so，放在程序旁边。
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
