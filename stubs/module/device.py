# Stand-in for the radio module (not the real firmware): the identity commands (model, serial number,
# local addresses), and three commands that only the stand-in knows, for testing an AT engine:
# AT+XSILENT leaves its command unanswered, AT+XURC="<line>" sends <line> as an event after its OK,
# AT+XPAYLOAD reports the binary payload it was sent.
import zlib

from core import command, AtError


def identity(m):
    # The module's MAC addresses are consecutive: Bluetooth, Wi-Fi station, access point.
    return m.area("device", lambda: {"serial": "%015d" % zlib.crc32(m.options.hardware.encode()),
                                     "addresses": ["D4CA6E%06X" % (0x9A0000 + i) for i in range(3)]})


@command("AT+GMM", "AT+CGMM")
def model(m, cmd):
    return ['"%s"' % m.options.model]


@command("AT+GSN", "AT+CGSN")
def serial_number(m, cmd):
    return ['"%s"' % identity(m)["serial"]]


@command("AT+USYLA")
def local_address(m, cmd):
    addresses = identity(m)["addresses"]
    kind = cmd.i(0)
    if kind is None or not 0 <= kind < len(addresses):
        raise AtError(cmd.name)
    return ["+USYLA:%s" % addresses[kind]]


@command("AT+XSILENT")
def silent(m, cmd):
    # The reply goes to no connection; the connection is back once this command is done.
    conn, m.conn = m.conn, None
    m.later(0, lambda: setattr(m, "conn", conn))


@command("AT+XURC")
def event(m, cmd):
    line = cmd.s(0)
    m.later(0.1, lambda: m.urc(line))


@command("AT+XPAYLOAD")
def payload(m, cmd):
    data = cmd.payload or b""
    return ["+XPAYLOAD:%s,%d,%s" % (cmd.s(0), len(data), data.hex().upper())]
