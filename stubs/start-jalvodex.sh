#!/usr/bin/env bash
# Starts JalvoDex against the device stand-in: builds the pty shim, starts stubs/device.py with the
# example rules at /dev/ttyUSB9 (its log: stubs/device.log), runs JalvoDex under Mono, and stops
# the stand-in when the program exits. Build JalvoDex first (dotnet build FirmwareTools.slnx).
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -o "$stubs/ptyserial.so" "$stubs/ptyserial.c" -ldl
python3 "$stubs/device.py" /dev/ttyUSB9 "$stubs/device.rules" "$stubs/device.log" &
device=$!
trap 'kill $device 2>/dev/null || true' EXIT
sleep 1
LD_PRELOAD="$stubs/ptyserial.so" MONO_IOMAP=all mono "$stubs/../JalvoDex/bin/Debug/net48/JalvoDex.exe"
