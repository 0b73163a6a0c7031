#!/usr/bin/env python3
"""Stand-in for the BLDC motor drive, a device this machine lacks.

It plays the drive on a pseudo-terminal, following what the configurator sends and expects:
SCL lines (ASCII ending in CR, answered with a line ending in CR) and, in ACL mode, ASCII words
with binary replies. Its state lives in memory: the parameter block, the status, alarm and I/O
words, the alarm history, the enable state. The parameter block starts with the drive's defaults;
its hall tables become valid when the drive learns its halls (ACLOR).

It links the pty where Mono's port list shows it (/dev/ttyUSB<n>, as root) and prints the port
name to choose in the window on its first line of output. Lines on its standard input change its
state (see CONTROL below); `quit` or Ctrl-C ends it.

  python3 stubs/drive.py [--version H105] [--type 140] [--module A] [--rs485 0] [--link PATH|none]
"""
import argparse
import os
import select
import signal
import sys
import time
import tty

CONTROL = """
  ssf HEX | ssa HEX | ssr BITS | rtod BITS   set a status word
  history C1 C2 ...                          set the stored alarm codes (16 at most)
  send B1 B2 ...                             send bytes unprompted (255 0 0 after a reset)
  refuse CMD N | accept CMD                  answer CMD with EC=N, or normally again
  param NAME VALUE                           set a field of the parameter block (see LAYOUT)
  fault short | fault checksum               spoil the next parameter block read
  mute | unmute                              stop or resume answering
  state                                      print the state on one line
  quit
Each line is answered on standard output, by "ok" or the state line.
"""

ACK, NAK = 0x06, 0x15

# The parameter block, field by field (name, bytes, default), high byte first; "*" marks the
# fields that firmware up to F.600 lacks (its block is 182 bytes, the later one 202, which puts
# them first).
LAYOUT = [("*OperationMode", 2, 2)] + [
    ("*InputOption%d" % i, 2, v) for i, v in zip(range(1, 9), (3, 1, 2, 4, 5, 6, 7, 8))] + [
    ("*StopMovingPlority", 2, 0), ("CurrentGain", 2, 2000), ("CurrentIntegGain", 2, 100), ("VelocityModeGain", 2, 3000),
    ("VelocityModeIntegGain", 2, 100), ("VelocityFeedfwd", 2, 0), ("CurrentClipingGain", 2, 0),
    ("CurrentFliterFrequency", 2, 8000), ("CurrentFilterGain", 2, 2000), ("JogVelocity", 4, 2400),
    ("JogAccel", 4, 600), ("JogDecel", 4, 600), ("MaxAccel", 4, 9000), ("AnalogVelocityScale", 4, 800),
    ("AnalogFilterFrequency", 2, 500), ("VelocityErrorRange", 4, 24000), ("AnalogVelocityOffset", 2, 5),
    ("AnalogVelocityDeadband", 2, 5)] + [("VelocitySetting%d" % i, 4, 0 if i == 1 else 24000) for i in range(1, 9)] + [
    ("MaxCurrent", 2, 200), ("PeakCurrent", 2, 400), ("ControlMode", 2, 11),
    ("Protocol", 2, 1), ("WaveSpeed", 2, 4), ("OutputPolarity", 2, 1), ("CurrentSetFlag", 2, 0), ("Group", 2, 48),
    ("OutputOption1", 2, 1), ("OutputOption2", 2, 2), ("TarchOutCount", 2, 0),
    ("PoleCount", 2, 4), ("MotorFlag", 2, 1), ("MotorName", 22, "BL86-125-4"), ("MotorRatedCurrent", 2, 600),
    ("MotorMaxCurrent", 2, 1200), ("MotorRatedSpeed", 4, 10000), ("MotorMaxSpeed", 4, 12000),
    ("MotorWeakenCurrent", 2, 100), ("MotorWeakenGain", 2, 200), ("MotorWeakenIntegGain", 2, 50), ("WindWiring", 2, 0)] + [
    ("HallSector%d" % i, 2, 1) for i in range(1, 7)] + [("HallAngleCW%d" % i, 2, 0) for i in range(1, 7)] + [
    ("HallAngleCCW%d" % i, 2, 0) for i in range(1, 7)]
LEARNED_HALLS = {"HallSector": (1, 3, 2, 6, 4, 5), "HallAngleCW": (0, 171, 341, 512, 683, 853),
                 "HallAngleCCW": (85, 256, 427, 597, 768, 939)}


class Drive:
    def __init__(self, version, drive_type, module, address):
        self.version, self.drive_type, self.module = version, drive_type, module
        self.address = address
        # The app compares "X.YYY" strings: firmware up to F.600 has the 182-byte block.
        later = (version[0] + "." + version[1:]).upper() > "F.600"
        self.fields = {}
        offset = 0
        for name, size, _ in LAYOUT:
            if later or not name.startswith("*"):
                self.fields[name.lstrip("*")] = (offset, size)
                offset += size
        self.block = bytearray(offset)
        for name, _, value in LAYOUT:
            if name.lstrip("*") in self.fields:
                self.set_field(name.lstrip("*"), value)
        self.fault = None
        self.log = []
        self.ssf, self.ssa, self.ssr, self.rtod = 0, 0, "11111111", "00000001"
        self.enabled = True
        self.history = [0] * 16
        self.registers = {}
        self.refused = {}
        self.acl = False
        self.muted = False
        self.pending_write = None     # bytes of a parameter packet still to come
        self.write_deadline = 0
        self.buffer = bytearray()

    def set_field(self, name, value):
        offset, size = self.fields[name]
        if isinstance(value, str):
            data = value.encode("ascii")[:size].ljust(size)
        else:
            data = (int(value) % (1 << (8 * size))).to_bytes(size, "big")
        self.block[offset:offset + size] = data

    def learn_halls(self):
        for prefix, values in LEARNED_HALLS.items():
            for i, value in enumerate(values):
                self.set_field("%s%d" % (prefix, i + 1), value)

    def identification(self):
        return "%s%03d%s" % (self.version, self.drive_type, self.module)

    def status_word(self):
        return self.ssf | (1 if self.enabled else 0)

    def unaddressed(self, line):
        """The command for this drive without its address, or None when it is meant for another."""
        command, _, tail = line.partition("~")
        if self.address:
            if line.startswith(self.address):
                return line[len(self.address):].partition("~")[0]
            return command if tail == self.address else None
        return command

    def scl(self, line):
        command = self.unaddressed(line)
        if command is None:
            return None
        name = command.strip().upper()
        if name in self.refused:
            return "EC=%d" % self.refused[name]
        if name in ("", "RV"):
            return self.identification()
        if name in ("SSF", "SSA"):
            return "#W%04X" % (self.status_word() if name == "SSF" else self.ssa)
        if name in ("SSR", "RTOD"):
            return "#W" + (self.ssr if name == "SSR" else self.rtod)
        if name in ("ACL*", "WE COM=ACL"):
            self.acl = True
            return "%"
        if name in ("ME", "MD", "ALMRES", "ACLAR", "ACLOR", "ST", "SAVE", "AI*") or "=" in name:
            self.log.append(name)
        if name in ("ME", "MD"):
            self.enabled = name == "ME"
            return "%"
        if name in ("ALMRES", "ACLAR"):
            self.ssa = 0
            return "%"
        if name == "ACLOR":
            self.learn_halls()
            return "%"
        if name in ("ST", "SAVE", "AI*"):
            return "%"
        if "=" in name:
            key, _, value = name.partition("=")
            self.registers[key] = value
            return "%"
        if name in self.registers:
            return "%s=%s" % (name, self.registers[name])
        return "?"

    def acl_word(self, line):
        command = self.unaddressed(line)
        word = (command or "").strip().lower()
        if word == "rs al":
            return bytes(self.history)
        if word == "rc al":
            self.history = [0] * 16
        elif word == "rs pa":
            checksum = 65535 - sum(self.block)
            reply = bytes(self.block) + bytes([checksum // 256, checksum % 256])
            fault, self.fault = self.fault, None
            if fault == "short":
                return reply[:len(reply) // 2]
            if fault == "checksum":
                return reply[:-1] + bytes([reply[-1] ^ 1])
            return reply
        elif word == "ws pa":
            self.pending_write = bytearray()
            self.write_deadline = time.monotonic() + 2
        elif word == "cl":
            self.acl = False
        return b""

    def finish_write(self):
        packet, self.pending_write = self.pending_write, None
        data, given = packet[:-2], packet[-2] * 256 + packet[-1]
        if len(data) == len(self.block) and given == 65535 - sum(data) % 65535:
            self.block[:] = data
            return bytes([ACK])
        return bytes([NAK])

    def expire(self):
        """A packet that stops short is refused after two seconds."""
        if self.pending_write is not None and time.monotonic() > self.write_deadline:
            self.pending_write = None
            return b"" if self.muted else bytes([NAK])
        return b""

    def receive(self, data):
        """Takes bytes from the link and returns the bytes to answer."""
        out = bytearray()
        self.buffer += data
        while True:
            if self.pending_write is not None:
                need = len(self.block) + 2 - len(self.pending_write)
                self.pending_write += self.buffer[:need]
                del self.buffer[:need]
                if len(self.pending_write) < len(self.block) + 2:
                    break
                out += self.finish_write()
                continue
            end = self.buffer.find(b"\r")
            if end < 0:
                break
            line = self.buffer[:end].decode("latin-1")
            del self.buffer[:end + 1]
            if self.acl:
                out += self.acl_word(line)
            else:
                reply = self.scl(line)
                if reply is not None:
                    out += reply.encode("latin-1") + b"\r"
        return b"" if self.muted else bytes(out)

    def control(self, line, master):
        words = line.split()
        if not words:
            return True
        reply = "ok"
        verb, args = words[0].lower(), words[1:]
        if verb == "ssf" or verb == "ssa":
            setattr(self, verb, int(args[0], 16))
        elif verb == "ssr" or verb == "rtod":
            setattr(self, verb, args[0])
        elif verb == "history":
            self.history = ([int(a) for a in args] + [0] * 16)[:16]
        elif verb == "send":
            os.write(master, bytes(int(a) for a in args))
        elif verb == "refuse":
            self.refused[args[0].upper()] = int(args[1])
        elif verb == "accept":
            self.refused.pop(args[0].upper(), None)
        elif verb == "param":
            self.set_field(args[0], args[1] if args[0] == "MotorName" else int(args[1]))
        elif verb == "fault":
            self.fault = args[0]
        elif verb in ("mute", "unmute"):
            self.muted = verb == "mute"
        elif verb == "state":
            reply = ("enabled=%d ssf=%04X ssa=%04X ssr=%s rtod=%s acl=%d history=%s log=%s block=%s" % (
                self.enabled, self.status_word(), self.ssa, self.ssr, self.rtod, self.acl,
                ",".join(map(str, self.history)), ",".join(self.log), self.block.hex()))
        elif verb == "quit":
            return False
        else:
            reply = "unknown control line (see --help)"
        print(reply, flush=True)
        return True


def make_link(pty_name, link):
    if link == "none":
        return None
    candidates = [link] if link else ["/dev/ttyUSB%d" % n for n in range(100)]
    for path in candidates:
        try:
            os.symlink(pty_name, path)
            return path
        except OSError:
            continue
    return None


def main():
    parser = argparse.ArgumentParser(description=__doc__, formatter_class=argparse.RawDescriptionHelpFormatter,
                                     epilog="standard input:" + CONTROL)
    parser.add_argument("--version", default="H105", help="4 firmware version characters")
    parser.add_argument("--type", type=int, default=140, help="drive type number (139, 140)")
    parser.add_argument("--module", default="A", help="module letter")
    parser.add_argument("--rs485", default="", help="RS485 address character; empty for a COM link")
    parser.add_argument("--link", default="", help="where to link the pty (default: first free /dev/ttyUSB<n>)")
    options = parser.parse_args()

    drive = Drive(options.version, options.type, options.module, options.rs485)
    master, slave = os.openpty()
    tty.setraw(slave)            # the slave end stays open so the pty outlives the app's port
    link = make_link(os.ttyname(slave), options.link)
    print(link or os.ttyname(slave), flush=True)

    def stop(*_):
        if link:
            os.unlink(link)
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)

    inputs = [master, sys.stdin]
    control = ""
    while True:
        ready, _, _ = select.select(inputs, [], [], 0.5)
        answer = drive.receive(os.read(master, 4096)) if master in ready else drive.expire()
        if answer:
            os.write(master, answer)
        if sys.stdin in ready:
            data = os.read(sys.stdin.fileno(), 4096)
            if not data:
                inputs.remove(sys.stdin)      # no more control lines: keep playing the drive
            control += data.decode()
            while "\n" in control:
                line, control = control.split("\n", 1)
                if not drive.control(line, master):
                    stop()


if __name__ == "__main__":
    main()
