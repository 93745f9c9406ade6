# Stand-in for the radio module (not the real firmware): firmware update. AT+UFWUPD and AT+USYFWU, the
# boot-loader text mode (replies end in OK or ERROR and the prompt "\r\n> "), an XMODEM receiver (128-byte
# CRC and 1k blocks) that writes each image into --images as imageN.bin, a log of the update commands
# (--images/commands.log), and DTR: after a train of five pulses (from the preload library dtr.c) the
# module restarts. The test-only AT+XCANCEL makes the next XMODEM receiver cancel at its first block.
import binascii
import os
import socket
import threading
import zlib

from core import command, AtError

SOH, STX, EOT, ACK, NAK, CAN = 0x01, 0x02, 0x04, 0x06, 0x15, 0x18
IMAGES = []                      # each image received, kept across restarts
DTR = {"level": False, "pulses": 0, "changes": 0}
CANCEL = {"next": False}         # AT+XCANCEL


def log(m, line):
    os.makedirs(m.options.images, exist_ok=True)
    with open(os.path.join(m.options.images, "commands.log"), "a") as f:
        f.write(line + "\n")


class Receiver:
    """XMODEM receiver: 'C' until the first block, ACK or NAK per block (number and CRC-16), ACK on EOT,
    then the image is saved and done(m) runs; the bytes it returns go out with the ACK. After AT+XCANCEL it
    answers the first block with CAN and hands back to the mode that started it."""

    def __init__(self, m, done):
        self.done, self.previous = done, m.handler
        self.buf, self.data, self.block, self.started = bytearray(), bytearray(), 0, False
        m.set_handler(self)
        m.later(0.2, lambda: self.tick(m))

    def tick(self, m):
        if m.handler is self and not self.started:
            m.write(b"C")
            m.later(0.5, lambda: self.tick(m))

    def feed(self, m, data):
        for b in data:
            if not self.buf:
                if b == EOT:
                    IMAGES.append(bytes(self.data))
                    with open(os.path.join(m.options.images, "image%d.bin" % len(IMAGES)), "wb") as f:
                        f.write(self.data)
                    m.write(bytes([ACK]) + self.done(m))  # one write: a reply comes with the ACK
                    return
                if b not in (SOH, STX):
                    continue
                self.started = True
            self.buf.append(b)
            if len(self.buf) == (133 if self.buf[0] == SOH else 1029):
                if CANCEL["next"]:
                    CANCEL["next"] = False
                    m.set_handler(self.previous)
                    m.write(bytes([CAN]))
                    return
                n, payload, crc = self.buf[1], bytes(self.buf[3:-2]), (self.buf[-2] << 8) | self.buf[-1]
                ok = n + self.buf[2] == 0xFF and binascii.crc_hqx(payload, 0) == crc
                self.buf = bytearray()
                if ok and n == (self.block + 1) & 0xFF:
                    self.data += payload
                    self.block = n
                m.write(bytes([ACK if ok and n in (self.block, (self.block + 1) & 0xFF) else NAK]))


class BootLoader:
    """Boot-loader text mode (also the NORA-W36 boot CLI): one command per '\\r'-ended line, no echo."""

    def __init__(self, m):
        self.line, self.signed, self.sent = bytearray(), set(), set()
        m.set_handler(self)

    def feed(self, m, data):
        for i, b in enumerate(data):
            if b == 0x0D:
                line = self.line.decode(errors="replace").strip()
                self.line = bytearray()
                if line:
                    self.execute(m, line)
                if m.handler is not self:
                    m.feed(data[i + 1:])
                    return
            elif b != 0x0A:
                self.line.append(b)

    @staticmethod
    def text(lines, ok=True):
        return "".join("\r\n" + line for line in lines + ["OK" if ok else "ERROR"]).encode() + b"\r\n> "

    def reply(self, m, lines, ok=True):
        m.write(self.text(lines, ok))

    def execute(self, m, line):
        log(m, line)
        name, args = line.split()[0], line.split()[1:]
        if name == "?":
            self.reply(m, ["Commands: ? i r x b s f c e l"])
        elif name == "i":
            self.reply(m, ["%s boot loader" % m.options.model])
        elif name in ("r", "e"):                       # baud rate (and flow) are accepted; erase
            self.reply(m, [])
        elif name == "l":
            self.reply(m, [m.options.firmware])
        elif name == "s" and len(args) == 2:
            self.signed.add(args[0])
            self.reply(m, [])
        elif name == "x" and (len(args) < 5 or args[4] in self.signed):
            image_id = args[4] if len(args) == 5 else None
            m.write(b"Ready for XMODEM transfer\r\n")
            Receiver(m, lambda m: self.received(m, image_id))
        elif name == "f" and args and args[0] in self.sent:
            self.reply(m, [])
        elif name == "c" and len(args) == 3 and args[0] == "SOFTDEVICE" and IMAGES:
            data, size = IMAGES[-1], int(args[1], 0)
            self.reply(m, [], len(data) - 128 < size <= len(data) and zlib.crc32(data[:size]) == int(args[2], 0))
        elif name == "b":
            m.restart()
        else:
            self.reply(m, [], False)

    def received(self, m, image_id):
        self.sent.add(image_id)
        m.set_handler(self)
        return self.text([])


@command("AT+UFWUPD")
def firmware_update(m, cmd):
    """AT+UFWUPD=0[,baud[,id,size,signature,name,flags]]: XMODEM-CRC receiver; AT+UFWUPD=1,baud: boot loader."""
    log(m, cmd.text)
    if cmd.i(0) == 1:
        BootLoader(m)
    elif cmd.i(0) == 0:
        Receiver(m, lambda m: m.restart() or b"")
    else:
        raise AtError(cmd.text)


@command("AT+USYFWU")
def system_firmware_update(m, cmd):
    """AT+USYFWU=0,baud[,flow] (NORA-W36): XMODEM receiver, then the module restarts."""
    log(m, cmd.text)
    if cmd.i(0) != 0:
        raise AtError(cmd.text)
    Receiver(m, lambda m: m.restart() or b"")


@command("AT+XCANCEL")
def cancel(m, cmd):
    """Test only: the next XMODEM transfer is cancelled at its first block."""
    CANCEL["next"] = True


def dtr(m, level):
    if level == DTR["level"]:
        return
    DTR["level"] = level
    DTR["pulses"] += level
    DTR["changes"] += 1
    changes = DTR["changes"]

    def quiet():
        if DTR["changes"] == changes:
            if DTR["pulses"] >= 5:
                m.restart()
            DTR["pulses"] = 0
    m.later(0.5, quiet)


def tty_attached(m, pts):
    """Receives the DTR levels that dtr.c sends for the pseudo-terminal pts."""
    sock = socket.socket(socket.AF_UNIX, socket.SOCK_DGRAM)
    sock.bind("\0module-dtr:" + pts)

    def run():
        while True:
            level = sock.recv(16) == b"1"
            with m.lock:
                dtr(m, level)
    threading.Thread(target=run, daemon=True).start()
