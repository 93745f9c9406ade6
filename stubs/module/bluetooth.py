# Stand-in for the radio module (not the real firmware): Bluetooth LE with one simulated peer in
# range (discovery, connections, the peer's GATT server) and this module's own GATT server.
# Command and reply forms follow BluetoothManager, GattClientManager and GattServerManager.
# Values are hex strings; characteristic properties are the hex byte of GATT property bits.
# AT+XPEERR, AT+XPEERW and AT+XPEER? are the stand-in's own test hooks (no real module has them):
# the peer reads or writes an attribute of this module's server, and lists what it has received.
from core import command, AtError

PEER = "0012F3A4B5C6p"
NOTIFY_OR_INDICATE = 0x30


class Db:
    """A GATT database: service, characteristic declaration, value, then descriptors, in handle order."""

    def __init__(self):
        self.attrs = []

    def add(self, kind, uuid, **more):
        attr = dict(h=len(self.attrs) + 1, kind=kind, uuid=uuid, props=0, value="00", hc=False)
        attr.update(more)
        self.attrs.append(attr)
        return attr["h"]

    def char(self, uuid, props, value, hc=False):
        self.add("char", uuid, props=props)
        lines = [self.add("value", uuid, props=props, value=value, hc=hc)]
        if props & NOTIFY_OR_INDICATE:
            lines.append(self.add("desc", "2902", value="0000"))
        return lines

    def get(self, h, *kinds):
        if h is None or not 0 < h <= len(self.attrs) or self.attrs[h - 1]["kind"] not in kinds:
            raise AtError("no such attribute")
        return self.attrs[h - 1]

    def services(self):
        starts = [a["h"] for a in self.attrs if a["kind"] == "service"]
        ends = [h - 1 for h in starts[1:]] + [len(self.attrs)]
        return [(s, e, self.attrs[s - 1]["uuid"]) for s, e in zip(starts, ends)]

    def between(self, first, last, kind):
        return [a for a in self.attrs[max(first, 1) - 1:last] if a["kind"] == kind]


def peer_db():
    db = Db()
    db.add("service", "1800")
    db.char("2A00", 0x02, "50656572")
    db.add("service", "180D")
    db.char("2A37", 0x10, "00")
    db.char("2A39", 0x0A, "00")
    db.add("desc", "2901", value="436F6E74726F6C")
    return db


def state(m):
    return m.area("bluetooth", lambda: {"peer": peer_db(), "local": Db(), "conns": {}, "next": 0,
                                        "received": [], "reads": {}, "writes": {}})


def conn(m, cmd):
    st = state(m)
    if cmd.i(0) not in st["conns"]:
        raise AtError("no such connection")
    return st


def open_conn(m, st):
    h = st["next"]
    st["next"] += 1
    st["conns"][h] = PEER
    m.later(0.05, lambda: m.urc("+UEBTC:%d,%s" % (h, PEER)))
    return h


# --- discovery and connections (BluetoothManager, GattClientManager)

@command("AT+UBTD")
def discover(m, cmd):
    st = state(m)
    uuids = "".join(u[2:] + u[:2] for _, _, u in st["peer"].services() if u != "1800")
    name = st["peer"].get(3, "value")["value"]
    adv = "020106%02X03%s%02X09%s" % (len(uuids) // 2 + 1, uuids, len(name) // 2 + 1, name)
    return ['+UBTD:%s,-45,"%s",0,%s' % (PEER, bytes.fromhex(name).decode(), adv)]


@command("AT+UBTC")
def connect(m, cmd):
    st = state(m)
    if cmd.s(0).replace(":", "")[:12].upper() != PEER[:12] or PEER in st["conns"].values():
        raise AtError("peer not in range or already connected")
    open_conn(m, st)


@command("AT+UBTDC")
def disconnect(m, cmd):
    h = cmd.i(0)
    del conn(m, cmd)["conns"][h]
    m.later(0.05, lambda: m.urc("+UEBTDC:%d" % h))


# --- GATT client: the peer's database

@command("AT+UBTGPSD")
def services(m, cmd):
    return ["+UBTGPSD:%d,%d,%d,%s" % (cmd.i(0), s, e, u) for s, e, u in conn(m, cmd)["peer"].services()]


@command("AT+UBTGSCD")
def characteristics(m, cmd):
    chars = conn(m, cmd)["peer"].between(cmd.i(1, 0), cmd.i(2, 0), "char")
    return ["+UBTGSCD:%d,%d,%02X,%d,%s" % (cmd.i(0), a["h"], a["props"], a["h"] + 1, a["uuid"]) for a in chars]


@command("AT+UBTGCDD")
def descriptors(m, cmd):
    descs = conn(m, cmd)["peer"].between(cmd.i(1, 0) + 1, cmd.i(2, 0), "desc")
    return ["+UBTGCDD:%d,%d,%d,%s" % (cmd.i(0), cmd.i(1), a["h"], a["uuid"]) for a in descs]


@command("AT+UBTGR")
def read(m, cmd):
    attr = conn(m, cmd)["peer"].get(cmd.i(1), "value", "desc")
    return ["+UBTGR:%d,%d,%s" % (cmd.i(0), attr["h"], attr["value"])]


@command("AT+UBTGW", "AT+UBTGWNR")
def write(m, cmd):
    attr = conn(m, cmd)["peer"].get(cmd.i(1), "value", "desc")
    if attr["kind"] == "value" and not attr["props"] & 0x0C:
        raise AtError("not writable")
    attr["value"] = cmd.s(2)


@command("AT+UBTGCCW")
def configure(m, cmd):
    st, h = conn(m, cmd), cmd.i(0)
    cccd = st["peer"].get(cmd.i(1), "desc")
    if cccd["uuid"] != "2902":
        raise AtError("not a client configuration")
    cccd["value"] = "%02X00" % int(cmd.s(2) or "0", 16)
    value = st["peer"].get(cccd["h"] - 1, "value")

    def notify():
        # The peer's measurement changes once after a subscription and is notified.
        if h in st["conns"] and cccd["value"] == "0100":
            value["value"] = "%02X" % (int(value["value"], 16) + 1 & 0xFF)
            m.urc("+UEBTGCN:%d,%d,%s" % (h, value["h"], value["value"]))
    m.later(0.1, notify)


# --- GATT server: this module's database

@command("AT+UBTGS")
def define_service(m, cmd):
    st = state(m)
    st["defining"] = st["local"].add("service", cmd.s(0))
    return ["+UBTGS:%d" % st["defining"]]


@command("AT+UBTGC", "AT+UBTGHCC")
def define_characteristic(m, cmd):
    st = state(m)
    if not st.get("defining"):
        raise AtError("no service being defined")
    hc = cmd.name == "AT+UBTGHCC"
    handles = st["local"].char(cmd.s(0), int(cmd.s(1) or "0", 16), "00" if hc else cmd.s(4) or "00", hc)
    return ["+UBTGC:" + ",".join(map(str, handles))]


@command("AT+UBTGD")
def define_descriptor(m, cmd):
    st = state(m)
    if not st.get("defining"):
        raise AtError("no service being defined")
    return ["+UBTGD:%d" % st["local"].add("desc", cmd.s(0), value=cmd.s(3) or "00")]


@command("AT+UBTGSA")
def activate(m, cmd):
    if not state(m).pop("defining", None):
        raise AtError("no service being defined")


@command("AT+UBTGAV")
def set_value(m, cmd):
    state(m)["local"].get(cmd.i(0), "value", "desc")["value"] = cmd.s(1)


@command("AT+UBTGNS", "AT+UBTGIS")
def send_notification(m, cmd):
    st = conn(m, cmd)
    value = st["local"].get(cmd.i(1), "value")
    cccd = st["local"].get(value["h"] + 1, "desc")
    if cccd["value"] != ("0100" if cmd.name == "AT+UBTGNS" else "0200"):
        raise AtError("peer not subscribed")
    st["received"].append(("notification" if cmd.name == "AT+UBTGNS" else "indication", value["h"], cmd.s(2)))


def respond(m, cmd, kind, pending, value):
    st = conn(m, cmd)
    h = st[pending].pop(cmd.i(0), None)
    if h is None:
        raise AtError("no request to answer")
    st["received"].append((kind, h, value))


@command("AT+UBTGRRR", "AT+UBTGRRRE")
def read_response(m, cmd):
    respond(m, cmd, "read" if cmd.name == "AT+UBTGRRR" else "read error", "reads", cmd.s(1))


@command("AT+UBTGWRR", "AT+UBTGWRE")
def write_response(m, cmd):
    respond(m, cmd, "write response" if cmd.name == "AT+UBTGWRR" else "write error", "writes", cmd.s(1))


# --- the stand-in's own test hooks: the peer acts on this module's server over its connection

def peer_conn(m, st):
    for h, address in st["conns"].items():
        if address == PEER:
            return h
    return open_conn(m, st)


@command("AT+XPEERR")
def peer_reads(m, cmd):
    st = state(m)
    attr, h = st["local"].get(cmd.i(0), "value", "desc"), peer_conn(m, st)
    if attr["hc"]:
        st["reads"][h] = attr["h"]
        m.later(0.1, lambda: m.urc("+UEBTGRR:%d,%d" % (h, attr["h"])))
    else:
        st["received"].append(("read", attr["h"], attr["value"]))


@command("AT+XPEERW")
def peer_writes(m, cmd):
    st = state(m)
    attr, h = st["local"].get(cmd.i(0), "value", "desc"), peer_conn(m, st)
    if attr["hc"]:
        st["writes"][h] = attr["h"]
    else:
        attr["value"] = cmd.s(1)
    m.later(0.1, lambda: m.urc("+UEBTGCW:%d,%d,%s,%d" % (h, attr["h"], cmd.s(1), attr["hc"])))


@command("AT+XPEER?")
def peer_received(m, cmd):
    return ['+XPEER:"%s",%d,%s' % r for r in state(m)["received"]]
