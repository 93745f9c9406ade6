# Stand-in for the radio module (not the real firmware): its TCP sockets, carried by real TCP
# sockets of this machine (loopback peers only). Command and reply forms follow SocketManager and
# AtSocket: create +USOCR:<h>; connect, then +UESOC:<h>; listen, then +UESOIC:<new h>,"<ip>",<listen h>
# per incoming connection; +USOPA:<h>,"<ip>",<port>; +USOWS:<h>,<written>; AT+USOWB=<h> with the
# data as a binary payload, answered OK; +UESODA:<h>,<waiting> when data arrives;
# +USORS:<h>,<length>,"<text>"; +UESOCL:<h> when the peer closes. An IPv6 socket listens on ::1.
import socket
import threading

from core import command, AtError

LOOPBACK = "127."


def state(m):
    return m.area("sockets", lambda: {"next": 0, "socks": {}})


def entry(m, cmd):
    s = state(m)["socks"].get(cmd.i(0))
    if s is None:
        raise AtError("no such socket")
    return s


def add(m, sock, peer=None):
    st = state(m)
    h = st["next"]
    st["next"] += 1
    st["socks"][h] = {"sock": sock, "peer": peer, "buf": b""}
    return h


def alive(m, st, h, s):
    """False once the host closed the socket or the module restarted (its sockets are then gone)."""
    return m.areas.get("sockets") is st and st["socks"].get(h) is s


def reader(m, st, h, s):
    """Collects what the peer sends; announces it when nothing was waiting, and the peer's close."""
    while True:
        try:
            data = s["sock"].recv(4096)
        except OSError:
            data = b""
        with m.lock:
            if not alive(m, st, h, s):
                return
            if not data:
                del st["socks"][h]
                s["sock"].close()
                m.urc("+UESOCL:%d" % h)
                return
            announce = not s["buf"]
            s["buf"] += data
            if announce:
                m.urc("+UESODA:%d,%d" % (h, len(s["buf"])))


def acceptor(m, st, h, s):
    while True:
        try:
            conn, peer = s["sock"].accept()
        except OSError:
            return
        with m.lock:
            if not alive(m, st, h, s):
                conn.close()
                return
            new = add(m, conn, peer)
            m.urc('+UESOIC:%d,"%s",%d' % (new, peer[0], h))
            start(reader, m, st, new)


def start(fn, m, st, h):
    threading.Thread(target=fn, args=(m, st, h, st["socks"][h]), daemon=True).start()


@command("AT+USOCR")
def create(m, cmd):
    if cmd.i(0) != 6 or cmd.i(1, 0) not in (0, 1):
        raise AtError("only TCP")
    return ["+USOCR:%d" % add(m, socket.socket(socket.AF_INET6 if cmd.i(1, 0) else socket.AF_INET))]


@command("AT+USOC")
def connect(m, cmd):
    s, h, st = entry(m, cmd), cmd.i(0), state(m)
    host, port = cmd.s(1), cmd.i(2)
    if not host.startswith(LOOPBACK) or port is None:
        raise AtError("loopback peers only")
    s["peer"] = (host, port)

    def run():
        try:
            s["sock"].connect(s["peer"])
            ok = True
        except OSError:
            ok = False
        with m.lock:
            if not alive(m, st, h, s):
                return
            if ok:
                m.urc("+UESOC:%d" % h)
                start(reader, m, st, h)
            else:
                del st["socks"][h]
                m.urc("+UESOCL:%d" % h)
    threading.Thread(target=run, daemon=True).start()


@command("AT+USOL")
def listen(m, cmd):
    s = entry(m, cmd)
    try:
        s["sock"].setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        s["sock"].bind(("::1" if s["sock"].family == socket.AF_INET6 else "127.0.0.1", cmd.i(1)))
        s["sock"].listen()
    except (OSError, TypeError):
        raise AtError("cannot listen")
    start(acceptor, m, state(m), cmd.i(0))


@command("AT+USOPA")
def peer_address(m, cmd):
    s = entry(m, cmd)
    if not s["peer"]:
        raise AtError("no peer")
    return ['+USOPA:%d,"%s",%d' % (cmd.i(0), s["peer"][0], s["peer"][1])]


@command("AT+USOWS")
def write_string(m, cmd):
    s = entry(m, cmd)
    data = cmd.s(1).encode()
    try:
        s["sock"].send(data)
    except OSError:
        raise AtError("not connected")
    return ["+USOWS:%d,%d" % (cmd.i(0), len(data))]


@command("AT+USOWB")
def write_binary(m, cmd):
    s = entry(m, cmd)
    try:
        s["sock"].send(cmd.payload or b"")
    except OSError:
        raise AtError("not connected")


@command("AT+USORS")
def read_string(m, cmd):
    s, h = entry(m, cmd), cmd.i(0)
    data, s["buf"] = s["buf"][:cmd.i(1, 0)], s["buf"][cmd.i(1, 0):]
    if s["buf"]:
        m.later(0.05, lambda: m.urc("+UESODA:%d,%d" % (h, len(s["buf"]))))
    return ['+USORS:%d,%d,"%s"' % (h, len(data), data.decode(errors="replace"))]


@command("AT+USOCL")
def close(m, cmd):
    s = entry(m, cmd)
    del state(m)["socks"][cmd.i(0)]
    try:
        s["sock"].shutdown(socket.SHUT_RDWR)
    except OSError:
        pass
    s["sock"].close()
