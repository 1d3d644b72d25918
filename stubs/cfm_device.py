#!/usr/bin/env python3
"""Converter stand-in: replaces the frequency converter (ПЧ) on its serial line for runs and tests.

A plain stand-in, not the device's firmware. It opens a pseudo-terminal, links its slave end at
PATH (the port name to give the program) and answers the Modbus RTU frames that src/Modbus.cs
writes, keeping the settings, the two user configurations, the error log and the holding
registers in memory. Mono opens the pty only with LD_PRELOAD=stubs/libptyioctl.so (ptyioctl.c).

  python3 stubs/cfm_device.py PATH [--address 0x51] [--serial N] [--model CODE]
                                   [--firmware MAJOR.MINOR.BUILD] [--short]

Prints "ready PATH" once it listens; SIGTERM ends it and removes the link. SIGSTOP/SIGCONT
silence it and let it go on (the program then sees timeouts).
"""
import argparse
import os
import select
import signal
import sys
import tty

GAP = 0.003  # silence that ends a frame, seconds

# Per firmware (major * 100 + minor), as src/soft_constants.cs gives them:
# the eight menu sizes, CFM_log_size, CFM_log_Err_numb.
SIZES = {405: ((18, 18, 33, 10, 8, 16, 14, 8), 63, 6),
         406: ((18, 18, 33, 15, 12, 20, 28, 15), 117, 12),
         500: ((18, 18, 33, 25, 20, 20, 28, 15), 117, 12),
         540: ((20, 18, 33, 25, 20, 20, 28, 15), 117, 12)}
SIZES.update({v: SIZES[406] for v in range(407, 411)})
SIZES[541] = SIZES[540]

WRITE_TO_READ = {6: 3, 11: 10, 13: 12}  # table write type -> read type of the same table


def crc16(data):
    """CRC-16 Modbus, low byte first (GetCRC in Modbus.cs)."""
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes((crc & 0xFF, crc >> 8))


def words(values):
    return b"".join(v.to_bytes(2, "big") for v in values)


class Converter:
    def __init__(self, args):
        self.address = args.address
        self.serial = args.serial
        self.model = args.model
        self.short = args.short
        self.version = bytes(int(x) for x in args.firmware.split("."))
        menus, log_size, _ = SIZES[self.version[0] * 100 + self.version[1]]
        self.size = sum(menus)
        # settings (3), user configuration 1 (10) and 2 (12)
        self.tables = {t: [0] * self.size for t in (3, 10, 12)}
        # Log: error records of nine words (code, hours, minutes.seconds, three voltage or
        # current columns, temperature, output and set frequency), then the final record with
        # the operating time in words 1 and 2 (word 0 only marks it as filled).
        self.log = [0] * log_size
        self.log[0:9] = [3, 120, 35, 540, 12, 13, 45, 500, 500]
        self.log[9:18] = [5, 250, 12, 560, 31, 30, 61, 320, 350]
        self.log[-9:] = [1, 1520, 45, 0, 0, 0, 0, 0, 0]
        # Holding registers: calibrator readings, calibration, control panel.
        self.regs = dict.fromkeys([*range(0x0001, 0x0007), *range(0x0100, 0x0113),
                                   *range(0x2000, 0x2004)], 0)

    def running(self):
        return self.regs[0x2000] == 1

    def handle(self, frame):
        """Reply to one frame without its CRC, or None when the frame is not for us."""
        if len(frame) < 5 or frame[0] != self.address or crc16(frame[:-2]) != frame[-2:]:
            return None
        fn = frame[1]
        exc = lambda code: bytes((self.address, fn | 0x80, code))
        if fn == 0x41:
            t = frame[2]
            if t == 1:  # reset of the exchange
                return frame[:3]
            if t == 0:  # probe
                reply = frame[:3] + self.serial.to_bytes(4, "big")
                return reply if self.short else reply + self.model.to_bytes(2, "big") + self.version
            if t in self.tables:
                return frame[:3] + words(self.tables[t])
            if t == 4:
                return frame[:3] + words(self.log)
            if t in (6, 9, 11, 13) and self.running():
                return exc(0x0A)
            if t == 9:  # serial number
                if len(frame) != 9:
                    return exc(0x03)
                self.serial = int.from_bytes(frame[3:7], "big")
                return frame[:7]
            if t in WRITE_TO_READ:
                data = frame[4:-2]
                if len(data) != 2 * self.size:
                    return exc(0x02)
                self.tables[WRITE_TO_READ[t]][:] = [int.from_bytes(data[i:i + 2], "big")
                                                    for i in range(0, len(data), 2)]
                if t == 6 and frame[3] & 0x01:  # clear the error records, keep the final one
                    self.log[:-9] = [0] * (len(self.log) - 9)
                return frame[:4]
            return exc(0x01)
        if fn == 0x42:  # register test: register in byte 3
            if frame[3] not in self.regs:
                return exc(0x02)
            return frame[:3] + words([self.regs[frame[3]]])
        if fn in (0x03, 0x06) and len(frame) == 8:
            reg, value = int.from_bytes(frame[2:4], "big"), int.from_bytes(frame[4:6], "big")
            if fn == 0x03:
                wanted = range(reg, reg + value)
                if any(r not in self.regs for r in wanted):
                    return exc(0x02)
                return frame[:2] + bytes((2 * value,)) + words(self.regs[r] for r in wanted)
            if reg not in self.regs:
                return exc(0x02)
            self.regs[reg] = value
            self.regs[0x2002] = 1 if self.running() else 0
            self.regs[0x2003] = self.regs[0x2001] if self.running() else 0
            return frame[:6]
        return exc(0x01)


def main():
    p = argparse.ArgumentParser(description="Converter stand-in on a pseudo-terminal.")
    p.add_argument("path", help="link to create for the pty's slave end, e.g. /tmp/ttyCFM")
    p.add_argument("--address", type=lambda s: int(s, 0), default=0x51)
    p.add_argument("--serial", type=lambda s: int(s, 0), default=12345)
    p.add_argument("--model", type=lambda s: int(s, 0), default=0x0F,
                   help="raw 16-bit model code as the device sends it")
    p.add_argument("--firmware", help="major.minor.build (default 5.40.0, with --short 4.5.0)")
    p.add_argument("--short", action="store_true",
                   help="old device: 9-byte probe reply without model and version")
    args = p.parse_args()
    if args.firmware is None:
        args.firmware = "4.5.0" if args.short else "5.40.0"
    conv = Converter(args)

    master, slave = os.openpty()
    tty.setraw(slave)
    name = os.ttyname(slave)
    if os.path.islink(args.path):
        os.remove(args.path)
    os.symlink(name, args.path)
    for s in (signal.SIGTERM, signal.SIGINT):
        signal.signal(s, lambda *_: sys.exit(0))
    try:
        print("ready", args.path, flush=True)
        while True:
            frame = os.read(master, 4096)
            while select.select([master], [], [], GAP)[0]:
                frame += os.read(master, 4096)
            # On a loaded machine the reset and the request after it may come in one lump: the
            # reset's reply would then reach the program after it threw its input away, so only
            # the request is answered.
            for n in (5, 7, 9):
                if len(frame) > n and frame[1:3] == b"\x41\x01" and crc16(frame[:n - 2]) == frame[n - 2:n]:
                    frame = frame[n:]
                    break
            reply = conv.handle(frame)
            if reply is not None:
                os.write(master, reply + crc16(reply))
    finally:
        if os.path.islink(args.path) and os.readlink(args.path) == name:
            os.remove(args.path)


if __name__ == "__main__":
    main()
