#!/usr/bin/env python3
"""Test helper: a unit whose replies come in pieces. On PORT it answers a format request (4) with
FORMAT_CODE and the terminator 250 in one write, and a memory request (3) with the first 100 bytes
of an empty image, then the rest 5 s later. It prints one line for each request it answers.

usage: split_reply_unit.py PORT FORMAT_CODE
"""
import os
import pty
import signal
import sys
import time
import tty

port, code = sys.argv[1], int(sys.argv[2])
master, slave = pty.openpty()
tty.setraw(slave)
os.symlink(os.ttyname(slave), port)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
print(f"unit stand-in on {port}, format code {code}", flush=True)
try:
    while True:
        frame = os.read(master, 1024)
        if frame == bytes([4, 250]):
            os.write(master, bytes([code, 250]))
            print(f"4 request ID: answered {code} and 250", flush=True)
        elif frame == bytes([3, 250]):
            image = bytes([255, 255, 255, 255, 0] * 100 + [254])
            os.write(master, image[:100])
            print("3 memory dump: sent 100 bytes", flush=True)
            time.sleep(5)
            os.write(master, image[100:])
finally:
    os.unlink(port)
