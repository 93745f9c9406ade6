# Stand-in for the radio module (not the real firmware): the Wi-Fi station commands (wlan handle 0).
# A scan lists the fixed access points below. Connect checks the station's SSID and security against
# them; the link and network events follow the OK, or a link-down event with a reason when it fails.
from core import command, AtError

# bssid, ssid, channel, rssi, authentication suites, unicast ciphers, group ciphers, passphrase
# Suites: 0x01 shared secret, 0x02 PSK, 0x04 EAP, 0x08 WPA, 0x10 WPA2, 0x20 WPA3; ciphers: 0x04 TKIP,
# 0x08 AES/CCMP.
ACCESS_POINTS = [
    ("0012F1A2B3C4", "Office", 6, -48, 0x12, 0x08, 0x08, "office-pass"),
    ("0012F1A2B3C5", "Guest", 11, -67, 0x00, 0x00, 0x00, None),
    ("0012F1A2B3C6", "Lab", 36, -71, 0x14, 0x08, 0x08, None),
    ("0012F1A2B3C7", "Home", 1, -55, 0x32, 0x0C, 0x04, "home-pass"),
]

# +UEWLD reasons: 0 disconnected on request, 2 network not found, 3 authentication failed.
NOT_FOUND, AUTH_FAILED = 2, 3
SECURITY_OPEN, SECURITY_WPA, SECURITY_EAP_TLS, SECURITY_PEAP = 0, 1, 2, 3


def state(m):
    return m.area("wifi", lambda: {"ssid": "", "security": SECURITY_OPEN, "passphrase": "", "threshold": 0,
                                   "dhcp": 1, "ap": None, "up": False})


def handle(cmd):
    if cmd.i(0) != 0:
        raise AtError("wlan handle")


@command("AT+UWSSC")
def scan(m, cmd):
    return ['+UWSSC:%s,"%s",%d,%d,%d,%d,%d' % ap[:7] for ap in ACCESS_POINTS]


@command("AT+UWSCP")
def set_ssid(m, cmd):
    handle(cmd)
    state(m)["ssid"] = cmd.s(1)


@command("AT+UWSCP?")
def read_ssid(m, cmd):
    return ['+UWSCP:0,"%s"' % state(m)["ssid"]]


@command("AT+UWSSO")
def security_open(m, cmd):
    handle(cmd)
    state(m)["security"] = SECURITY_OPEN


@command("AT+UWSSW")
def security_wpa(m, cmd):
    handle(cmd)
    st = state(m)
    st["security"], st["passphrase"], st["threshold"] = SECURITY_WPA, cmd.s(1), cmd.i(2, 0)


@command("AT+UWSSE", "AT+UWSSP")
def security_eap(m, cmd):
    handle(cmd)
    state(m)["security"] = SECURITY_EAP_TLS if cmd.name == "AT+UWSSE" else SECURITY_PEAP


@command("AT+UWSS?")
def read_security(m, cmd):
    return ["+UWSS:0,%d" % state(m)["security"]]


@command("AT+UWSIPD")
def dhcp(m, cmd):
    handle(cmd)
    state(m)["dhcp"] = 1


@command("AT+UWSIP?")
def read_address_mode(m, cmd):
    return ["+UWSIP:0,%d" % state(m)["dhcp"]]


def accepts(st, ap):
    suites = ap[4]
    if suites == 0:
        return st["security"] == SECURITY_OPEN
    if suites & 0x02 and st["security"] == SECURITY_WPA:
        return st["passphrase"] == ap[7] and (st["threshold"] == 0 or suites & 0x20)
    return bool(suites & 0x04) and st["security"] in (SECURITY_EAP_TLS, SECURITY_PEAP)


@command("AT+UWSC")
def connect(m, cmd):
    handle(cmd)
    st = state(m)
    if st["ap"] is not None:
        raise AtError("already connected")
    ap = next((a for a in ACCESS_POINTS if a[1] == st["ssid"]), None)
    if ap is None or not accepts(st, ap):
        reason = NOT_FOUND if ap is None else AUTH_FAILED
        m.later(0.2, lambda: m.urc("+UEWLD:0,%d" % reason))
        return None
    st["ap"] = ap

    # A disconnect before the events are due cancels them.
    def link_up():
        if st["ap"] is ap:
            m.urc("+UEWLU:0,%s,%d" % (ap[0], ap[2]))

    def network_up():
        if st["ap"] is ap:
            st["up"] = True
            m.urc("+UEWSNU")
    m.later(0.2, link_up)
    m.later(0.4, network_up)


@command("AT+UWSDC")
def disconnect(m, cmd):
    st = state(m)
    if st["ap"] is None:
        return None
    st["ap"], st["up"] = None, False

    def down():
        m.urc("+UEWLD:0,0")
        m.urc("+UEWSND")
    m.later(0.2, down)


@command("AT+UWSNST?")
def network_status(m, cmd):
    st = state(m)
    if st["up"] and st["dhcp"]:
        values = ["192.168.1.23", "255.255.255.0", "192.168.1.1", "192.168.1.1", "8.8.8.8", "fe80::212:f1ff:fea2:b3c4"]
    else:
        values = ["0.0.0.0"] * 5 + ["::"]
    return ['+UWSNST:%d,"%s"' % (i, v) for i, v in enumerate(values)]


@command("AT+UWSST")
def station_status(m, cmd):
    ap = state(m)["ap"]
    values = ['"%s"' % ap[1], ap[0], str(ap[2]), "2", str(ap[3])] if ap else ['""', "000000000000", "0", "0", "0"]
    i = cmd.i(0)
    if i is None or not 0 <= i < len(values):
        raise AtError("status id")
    return ["+UWSST:%d,%s" % (i, values[i])]
