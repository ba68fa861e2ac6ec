/*
 * Gives serial tests a real device to talk to: a non-blocking pseudo-terminal master whose slave
 * is reachable through a /dev/ttyUSB9x symlink, so it appears among the serial ports. Tests write
 * bytes for the application to receive, read back what it sends, and connect a SerialPanel to the
 * link. Dispose closes the master and removes the link.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Xunit;

namespace 飞行器上位机.Tests
{
    /// <summary>
    /// 测试用的串口对端：一个伪终端，从端链接为 /dev/ttyUSB9x 以出现在串口列表里
    /// </summary>
    sealed class Pty : IDisposable
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int symlink(string target, string path);
        [DllImport("libc")] static extern int unlink(string path);

        /// <summary>
        /// Link suffix counter starting at 90, so each instance in the process gets its own link
        /// name.
        /// </summary>
        static int next = 90;
        public readonly string Link;
        readonly int master;

        public Pty()
        {
            master = posix_openpt(0x2 | 0x100 | 0x800);    // O_RDWR | O_NOCTTY | O_NONBLOCK
            Assert.True(master >= 0 && grantpt(master) == 0 && unlockpt(master) == 0);
            Link = "/dev/ttyUSB" + next++;
            // symlink fails when the path already exists, so a link left behind by an earlier run
            // is removed first.
            unlink(Link);
            Assert.Equal(0, symlink(Marshal.PtrToStringAnsi(ptsname(master)), Link));
        }

        public void Write(params byte[] data)
        {
            // Any short or failed write fails the test.
            Assert.Equal(data.Length, (int)write(master, data, (IntPtr)data.Length));
        }

        /// <summary>
        /// 处理窗口消息的同时读取，直到读满 count 个字节或超时
        /// </summary>
        public byte[] Read(int count, int ms = 3000)
        {
            List<byte> got = new List<byte>();
            byte[] buf = new byte[4096];
            Ui.WaitFor(() =>
            {
                // With O_NONBLOCK an empty terminal makes read return -1, which adds nothing and
                // lets the wait keep pumping until count bytes arrive or ms elapses; on timeout
                // fewer bytes are returned.
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                for (int i = 0; i < n; i++) got.Add(buf[i]);
                return got.Count >= count;
            }, ms);
            return got.ToArray();
        }

        /// <summary>
        /// 把串口面板连到本对端
        /// </summary>
        public void Connect(SerialPanel panel)
        {
            Assert.True(panel.SelectCom(Link));
            // The link button handler is invoked directly, and the button text switching to 停止
            // shows the port opened.
            panel.btLink_Click(null, null);
            Assert.Equal("停止", panel.btText);
        }

        public void Dispose()
        {
            close(master);
            unlink(Link);
        }
    }
}
