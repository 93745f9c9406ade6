# Stand-in for the radio module (not the real firmware): its MQTT client (connection id 0), with the
# stand-in itself as the broker. A message published to a topic the client subscribes to comes back:
# "+UEMQDA:0,<length>", then AT+UMQRB=0 reads "+UMQRB:0,"<topic>",<hex bytes>" (AT+UMQRS=0 reads it as
# "+UMQRS:0,"<topic>","<text>""). Connecting needs a host and port, and with TLS the named certificates
# in the store (security.py); it answers OK, then "+UEMQC:0" or "+UEMQDC:0,1" (a disconnect gives
# "+UEMQDC:0,0"; these reasons are the stand-in's own). A set form with fewer
# optional values sets the rest to empty; a form with only the id reads.
from core import command, AtError
import security


def state(m):
    return m.area("mqtt", lambda: {"host": "", "port": 0, "client": "", "user": "", "password": "",
                                   "keep_alive": 60, "will": ("", "", 0, 0), "tls": (0, "", "", ""),
                                   "connected": False, "topics": set(), "inbox": []})


def reading(cmd):
    if cmd.i(0) != 0:
        raise AtError(cmd.name)
    return len(cmd.args) == 1


@command("AT+UMQCP")
def parameters(m, cmd):
    st = state(m)
    if reading(cmd):
        return ['+UMQCP:0,"%s",%d,"%s","%s"' % (st["host"], st["port"], st["client"], st["user"])]
    if st["connected"]:
        raise AtError(cmd.name)
    st.update(host=cmd.s(1), port=cmd.i(2, 0), client=cmd.s(3), user=cmd.s(4), password=cmd.s(5))


@command("AT+UMQKA")
def keep_alive(m, cmd):
    st = state(m)
    if reading(cmd):
        return ["+UMQKA:0,%d" % st["keep_alive"]]
    if not 0 <= cmd.i(1, -1) <= 65535:
        raise AtError(cmd.name)
    st["keep_alive"] = cmd.i(1)


@command("AT+UMQLWT")
def last_will(m, cmd):
    st = state(m)
    if reading(cmd):
        return ['+UMQLWT:0,"%s","%s",%d,%d' % st["will"]]
    st["will"] = (cmd.s(1), cmd.s(2), cmd.i(3, 0), cmd.i(4, 0))


@command("AT+UMQTLS")
def tls(m, cmd):
    st = state(m)
    if reading(cmd):
        return ['+UMQTLS:0,%d,"%s","%s","%s"' % st["tls"]]
    if st["connected"]:
        raise AtError(cmd.name)
    st["tls"] = (cmd.i(1, 0), cmd.s(2), cmd.s(3), cmd.s(4))


@command("AT+UMQC")
def connect(m, cmd):
    st = state(m)
    reading(cmd)
    if st["connected"]:
        raise AtError(cmd.name)
    on, ca, cert, key = st["tls"]
    up = bool(st["host"]) and st["port"] > 0 and (not on or (
        (not ca or security.stored(0, ca)) and (not cert or security.stored(1, cert)) and
        (not key or security.stored(2, key))))
    st["connected"] = up
    m.later(0.1, lambda: m.urc("+UEMQC:0" if up else "+UEMQDC:0,1"))


@command("AT+UMQDC")
def disconnect(m, cmd):
    st = state(m)
    reading(cmd)
    if st["connected"]:
        st.update(connected=False, topics=set(), inbox=[])
        m.later(0.1, lambda: m.urc("+UEMQDC:0,0"))


@command("AT+UMQS")
def subscribe(m, cmd):
    st = state(m)
    reading(cmd)
    if not st["connected"] or not cmd.s(2):
        raise AtError(cmd.name)
    if cmd.i(1) == 0:
        st["topics"].add(cmd.s(2))
    else:
        st["topics"].discard(cmd.s(2))


def publish(m, topic, data):
    st = state(m)
    if not st["connected"] or not topic:
        raise AtError("publish")
    if topic in st["topics"]:
        st["inbox"].append((topic, data))
        m.later(0.1, lambda: m.urc("+UEMQDA:0,%d" % len(data)))


@command("AT+UMQPB")
def publish_binary(m, cmd):
    reading(cmd)
    publish(m, cmd.s(3), cmd.payload or b"")


@command("AT+UMQPS")
def publish_string(m, cmd):
    reading(cmd)
    publish(m, cmd.s(3), cmd.s(4).encode())


def take(m, cmd):
    reading(cmd)
    inbox = state(m)["inbox"]
    if not inbox:
        raise AtError(cmd.name)
    return inbox.pop(0)


@command("AT+UMQRB")
def read_binary(m, cmd):
    topic, data = take(m, cmd)
    return ['+UMQRB:0,"%s",%s' % (topic, data.hex().upper())]


@command("AT+UMQRS")
def read_string(m, cmd):
    topic, data = take(m, cmd)
    return ['+UMQRS:0,"%s","%s"' % (topic, data.decode(errors="replace"))]
