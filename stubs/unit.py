#!/usr/bin/env python3
"""Stand-in for the timer/relay unit (a device, which is not rebuilt here).

It opens a pty, links its slave end at the port name given (default /dev/ttyUSB0) and answers the
program's frames (data bytes, command, 250) as the unit does: 4 -> its format code (default 31),
3 -> the 500-byte image of its 100 events (second, minute, hour, day in BCD, output as it is) and
254, 0 -> stores one event, 1 -> switches one output, 2 -> sets its clock. It prints one line for
each frame it handles and removes its link when it ends.

usage: unit.py [PORT] [FORMAT_CODE]
"""
import os
import pty
import signal
import sys
import tty

def bcd(value):
    return value if value > 99 else (value // 10) * 16 + value % 10


def main():
    port = sys.argv[1] if len(sys.argv) > 1 else "/dev/ttyUSB0"
    code = int(sys.argv[2]) if len(sys.argv) > 2 else 31
    # Each event: [second, minute, hour, day, output]; empty means time fields 255, output 0.
    events = [[255, 255, 255, 255, 0] for _ in range(100)]

    master, slave = pty.openpty()
    tty.setraw(slave)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print(f"unit stand-in on {port}, format code {code}", flush=True)
    frame = bytearray()
    try:
        while True:
            frame += os.read(master, 1024)
            while 250 in frame:
                end = frame.index(250)
                command, data = (frame[end - 1], list(frame[:end - 1])) if end else (None, [])
                del frame[:end + 1]
                if command == 4 and not data:
                    os.write(master, bytes([code]))
                    print(f"4 request ID: answered {code}", flush=True)
                elif command == 3 and not data:
                    image = bytearray()
                    for second, minute, hour, day, output in events:
                        image += bytes([bcd(second), bcd(minute), bcd(hour), bcd(day), output])
                    os.write(master, bytes(image) + bytes([254]))
                    print("3 memory dump: sent 500 bytes and 254", flush=True)
                elif command == 0 and len(data) == 6 and data[5] < 100:
                    output, day, hour, minute, second, number = data
                    events[number] = [second, minute, hour, day, output]
                    print(f"0 set memory: event {number} output {output} day {day} hour {hour} "
                          f"minute {minute} second {second}", flush=True)
                elif command == 1 and len(data) == 1:
                    print(f"1 manual output: {data[0]}", flush=True)
                elif command == 2 and len(data) == 4:
                    print("2 set time: day {} hour {} minute {} second {}".format(*data), flush=True)
                else:
                    print(f"unknown frame: data {data} command {command}", flush=True)
    except KeyboardInterrupt:
        pass
    finally:
        os.unlink(port)


if __name__ == "__main__":
    main()
