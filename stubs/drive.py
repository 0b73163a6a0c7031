#!/usr/bin/env python3
"""Stand-in for the BLDC motor drive, a device this machine lacks.

It plays the drive on a pseudo-terminal, following what the configurator sends and expects:
SCL lines (ASCII ending in CR, answered with a line ending in CR) and, in ACL mode, ASCII words
with binary replies. Its state lives in memory: the parameter block, the status, alarm and I/O
words, the alarm history, the enable state.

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
  mute | unmute                              stop or resume answering
  state                                      print the state on one line
  quit
Each line is answered on standard output, by "ok" or the state line.
"""

ACK, NAK = 0x06, 0x15


class Drive:
    def __init__(self, version, drive_type, module, address):
        self.version, self.drive_type, self.module = version, drive_type, module
        self.address = address
        # The app compares "X.YYY" strings: firmware up to F.600 has the 182-byte block.
        self.block = bytearray(202 if (version[0] + "." + version[1:]).upper() > "F.600" else 182)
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
        if name in ("ME", "MD"):
            self.enabled = name == "ME"
            return "%"
        if name in ("ALMRES", "ACLAR"):
            self.ssa = 0
            return "%"
        if name in ("ST", "SAVE", "AI*", "ACLOR"):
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
            return bytes(self.block) + bytes([checksum // 256, checksum % 256])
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
        elif verb in ("mute", "unmute"):
            self.muted = verb == "mute"
        elif verb == "state":
            reply = ("enabled=%d ssf=%04X ssa=%04X ssr=%s rtod=%s acl=%d history=%s block=%s" % (
                self.enabled, self.status_word(), self.ssa, self.ssr, self.rtod, self.acl,
                ",".join(map(str, self.history)), self.block.hex()))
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
    while True:
        ready, _, _ = select.select(inputs, [], [], 0.5)
        answer = drive.receive(os.read(master, 4096)) if master in ready else drive.expire()
        if answer:
            os.write(master, answer)
        if sys.stdin in ready:
            line = sys.stdin.readline()
            if not line:
                inputs.remove(sys.stdin)      # no more control lines: keep playing the drive
            elif not drive.control(line, master):
                stop()


if __name__ == "__main__":
    main()
