# Stand-in for the radio module (not the real firmware): the AT command engine that the area files
# (general.py, ...) extend with @command handlers. It keeps one module state per process.
import threading

REGISTRY = {}


class AtError(Exception):
    pass


def command(*names):
    """Registers a handler for the exact command names (the part before '=', e.g. "AT+GMR", "AT+UWSCP?")."""
    def register(fn):
        for name in names:
            REGISTRY[name.upper()] = fn
        return fn
    return register


def split_args(text):
    args, cur, quoted = [], "", False
    for ch in text:
        if ch == '"':
            quoted = not quoted
        if ch == "," and not quoted:
            args.append(cur)
            cur = ""
        else:
            cur += ch
    args.append(cur)
    return args


class Cmd:
    def __init__(self, text, payload=None):
        name, sep, rest = text.partition("=")
        self.text = text
        self.name = name.upper()
        self.args = split_args(rest) if sep else []
        self.payload = payload

    def s(self, i, default=""):
        if i >= len(self.args):
            return default
        v = self.args[i]
        return v[1:-1] if len(v) >= 2 and v[0] == '"' and v[-1] == '"' else v

    def i(self, i, default=None):
        try:
            return int(self.s(i))
        except ValueError:
            return default


class AtParser:
    """AT mode: a line ends with '\\r' ('\\n' is ignored); 0x01 and a two-byte big-endian length outside
    quotes start a binary payload that ends the command."""

    def __init__(self):
        self.reset()

    def reset(self):
        self.line, self.quoted, self.need, self.header, self.payload = bytearray(), False, None, None, None

    def feed(self, m, data):
        for b in data:
            if self.payload is not None:
                self.payload.append(b)
                if len(self.payload) == self.need:
                    line, payload = self.line.decode(errors="replace"), bytes(self.payload)
                    self.reset()
                    m.execute(line, payload)
            elif self.header is not None:
                self.header.append(b)
                if len(self.header) == 2:
                    self.need = (self.header[0] << 8) | self.header[1]
                    self.header, self.payload = None, bytearray()
                    if self.need == 0:
                        self.payload = None
                        line = self.line.decode(errors="replace")
                        self.reset()
                        m.execute(line, b"")
            elif b == 0x01 and not self.quoted and self.line:
                self.header = bytearray()
            elif b == 0x0D:
                line = self.line.decode(errors="replace")
                self.reset()
                if line.strip():
                    m.execute(line.strip(), None)
            elif b != 0x0A:
                if b == 0x22:
                    self.quoted = not self.quoted
                self.line.append(b)


class Module:
    def __init__(self, options):
        self.options = options
        self.lock = threading.RLock()
        self.conn = None
        self.handler = None
        self.at = AtParser()
        self.areas = {}
        self.echo = True
        self.generation = 0

    # --- output
    def write(self, data):
        conn = self.conn
        if conn is not None:
            try:
                conn.sendall(data)
            except OSError:
                pass

    def urc(self, text):
        self.write(b"\r\n" + text.encode() + b"\r\n")

    # --- state
    def area(self, name, factory):
        if name not in self.areas:
            self.areas[name] = factory()
        return self.areas[name]

    def later(self, seconds, fn):
        generation = self.generation

        def run():
            with self.lock:
                if generation == self.generation:
                    fn()
        timer = threading.Timer(seconds, run)
        timer.daemon = True
        timer.start()

    def set_handler(self, handler):
        self.handler = handler
        self.at.reset()

    def restart(self, delay=0.3):
        """Power cycle: state cleared, AT mode with echo, then the greeting."""
        self.generation += 1
        self.areas.clear()
        self.set_handler(None)
        self.echo = True
        self.later(delay, lambda: self.urc("+STARTUP"))

    # --- input
    def feed(self, data):
        with self.lock:
            (self.handler or self.at).feed(self, data)

    def execute(self, line, payload):
        if self.echo:
            self.write(line.encode() + b"\r")
        cmd = Cmd(line, payload)
        handler = REGISTRY.get(cmd.name)
        try:
            if handler is None:
                raise AtError(cmd.name)
            lines = handler(self, cmd)
        except AtError:
            self.urc("ERROR")
            return
        for text in lines or []:
            self.urc(text)
        self.urc("OK")
