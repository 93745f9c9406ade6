# Stand-in for the radio module (not the real firmware): general commands.
from core import command


@command("AT")
def at(m, cmd):
    return None


@command("ATE0", "ATE1")
def echo(m, cmd):
    m.echo = cmd.name == "ATE1"


@command("ATI0")
def hardware(m, cmd):
    return [m.options.hardware]


@command("ATI9")
def identity(m, cmd):
    return ['"%s","%s"' % (m.options.firmware, m.options.model)]


@command("AT+GMR")
def firmware(m, cmd):
    return ['"%s"' % m.options.firmware]


@command("AT+CPWROFF")
def power_off(m, cmd):
    m.restart()
