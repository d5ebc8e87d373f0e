#!/usr/bin/env bash
# Starts the program against the unit stand-in: builds the modem-line library if needed, starts
# stubs/unit.py on PORT (default /dev/ttyUSB0) with FORMAT_CODE (default 31), runs the program with
# the library preloaded, and stops the stand-in when the window closes.
# usage: ./start.sh [PORT] [FORMAT_CODE]
set -e
cd "$(dirname "$0")"
[ stubs/modemlines.so -nt stubs/modemlines.c ] || gcc -shared -fPIC -o stubs/modemlines.so stubs/modemlines.c -ldl
dotnet build src -v q -nologo
python3 stubs/unit.py "${1:-/dev/ttyUSB0}" "${2:-31}" &
unit=$!
trap 'kill $unit' EXIT
sleep 1
MONO_IOMAP=all LD_PRELOAD="$PWD/stubs/modemlines.so" mono src/bin/Debug/net48/App.SerialMemory.exe
