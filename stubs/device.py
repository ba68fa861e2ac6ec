#!/usr/bin/env python3
"""
替身（stand-in）：飞行器的飞控和机械臂两种串口设备，这里没有真机。

打开一个伪终端（pty），把它链接到 /dev 下（默认飞控 /dev/ttyUSB7、机械臂 /dev/ttyUSB8），
程序的串口列表里就会出现这个名字。Mono 打开 pty 需要 LD_PRELOAD 载入 ptyfix.so（见 README）。

  python3 stubs/device.py flight [链接路径]
      飞控：约每 20 ms 为通道 0-8 各发一帧 F0 01 通道 数值（大端 float），数值是一条随时间变化的波，
      其幅度和周期取决于该通道最近一次由 F0 01 通道 地址 帧选定的地址（开始时地址等于通道号）。
  python3 stubs/device.py arm [链接路径]
      机械臂：只接收。

两种角色都把收到的每一帧按十六进制打印，一帧一行。
"""
import math
import os
import signal
import struct
import sys
import time
import tty


def main():
    role = sys.argv[1] if len(sys.argv) > 1 else 'flight'
    link = sys.argv[2] if len(sys.argv) > 2 else ('/dev/ttyUSB7' if role == 'flight' else '/dev/ttyUSB8')
    master, slave = os.openpty()
    tty.setraw(slave)
    os.set_blocking(master, False)
    if os.path.lexists(link):
        os.unlink(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print('%s 替身已就绪：%s -> %s' % ('飞控' if role == 'flight' else '机械臂', link, os.ttyname(slave)), flush=True)

    address = [float(i) for i in range(9)]
    pending = b''
    start = time.time()
    try:
        while True:
            try:
                pending += os.read(master, 4096)
            except BlockingIOError:
                pass
            while True:
                head = pending.find(b'\xf0')
                if head < 0:
                    pending = b''
                    break
                pending = pending[head:]
                if len(pending) < 7:
                    break
                frame, pending = pending[:7], pending[7:]
                print(frame.hex(' '), flush=True)
                if frame[1] == 0x01 and frame[2] < 9:
                    address[frame[2]] = struct.unpack('>f', frame[3:7])[0]
            if role == 'flight':
                t = time.time() - start
                out = b''
                for slot in range(9):
                    a = address[slot]
                    value = 100 * (a + 1) * math.sin(2 * math.pi * t / (1 + 0.5 * a))
                    out += bytes([0xF0, 0x01, slot]) + struct.pack('>f', value)
                try:
                    os.write(master, out)
                except BlockingIOError:
                    pass  # 没有程序在读时丢弃
            time.sleep(0.02)
    finally:
        if os.path.islink(link):
            os.unlink(link)


if __name__ == '__main__':
    main()
