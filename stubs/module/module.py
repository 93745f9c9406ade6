#!/usr/bin/env python3
# Stand-in for the radio module (not the real firmware): a simulated module on a loopback TCP port.
# With --tty LINK it also starts a socat bridge from that port to a pseudo-terminal at LINK, which a
# serial-port program opens as its port. Prints "listening on 127.0.0.1:PORT" (and "tty LINK").
import argparse
import atexit
import importlib
import os
import socket
import subprocess
import sys
import threading
import time

sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
from core import Module

AREAS = ["general", "device", "wifi", "sockets", "bluetooth", "security", "mqtt", "flash"]


def serve(module, conn):
    module.conn = conn
    try:
        while True:
            data = conn.recv(4096)
            if not data:
                break
            module.feed(data)
    except OSError:
        pass
    if module.conn is conn:
        module.conn = None


def bridge(port, link):
    socat = subprocess.Popen(["socat", "PTY,link=%s,rawer" % link, "TCP:127.0.0.1:%d" % port])
    atexit.register(socat.kill)
    for _ in range(100):
        if os.path.exists(link):
            break
        time.sleep(0.05)
    # Holding the slave open keeps the bridge up while the program closes and reopens the port.
    return os.open(link, os.O_RDWR | os.O_NOCTTY)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=0)
    parser.add_argument("--tty")
    parser.add_argument("--images", default=".")
    parser.add_argument("--model", default="NORA-W36")
    parser.add_argument("--firmware", default="3.1.0-042")
    parser.add_argument("--hardware", default="NORA-W361-03B-00")
    options = parser.parse_args()
    for area in AREAS:
        importlib.import_module(area)
    module = Module(options)
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", options.port))
    server.listen()
    port = server.getsockname()[1]
    print("listening on 127.0.0.1:%d" % port, flush=True)
    if options.tty:
        holder = bridge(port, options.tty)
        for area in AREAS:  # an area may watch the pty, e.g. for DTR (flash.py)
            getattr(sys.modules[area], "tty_attached", lambda m, pts: None)(module, os.ttyname(holder))
        print("tty %s" % options.tty, flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(module, conn), daemon=True).start()


if __name__ == "__main__":
    try:
        main()
    except KeyboardInterrupt:
        pass
