# Stand-in for the radio module (not the real firmware): the certificate store. AT+USECUB=<type>,"<name>"
# [,"<password>"] with the certificate bytes as binary payload stores it (an existing name and type is
# replaced), AT+USECL? lists "+USECL:<type>,"<name>"" (0 root, 1 client, 2 private key), AT+USECR=<type>,
# "<name>" removes one. The store is kept across restarts, like the module's flash.
from core import command, AtError

STORE = {}


def stored(kind, name):
    return (kind, name) in STORE


@command("AT+USECUB")
def upload(m, cmd):
    kind, name = cmd.i(0), cmd.s(1)
    if kind not in (0, 1, 2) or not name or not cmd.payload:
        raise AtError(cmd.name)
    STORE[(kind, name)] = cmd.payload


@command("AT+USECL?")
def listing(m, cmd):
    return ['+USECL:%d,"%s"' % key for key in sorted(STORE)]


@command("AT+USECR")
def remove(m, cmd):
    if STORE.pop((cmd.i(0), cmd.s(1)), None) is None:
        raise AtError(cmd.name)
