#!/usr/bin/env bash
# Stand-in for the key reader: a socat pseudo-terminal pair, one end linked as /dev/ttyUSB<n>
# (default 7) for the program, the other driven by simulator.py, which reads commands from this
# script's standard input. The program must run with the library this script builds in
# LD_PRELOAD (see README).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
n=${1:-7}
mkdir -p "$here/bin"
[ "$here/bin/libmodemlines.so" -nt "$here/modemlines.c" ] || gcc -shared -fPIC -o "$here/bin/libmodemlines.so" "$here/modemlines.c" -ldl
socat pty,raw,echo=0,link=/dev/ttyUSB$n pty,raw,echo=0,link="$here/bin/reader$n" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null' EXIT
for _ in $(seq 50); do [ -e "$here/bin/reader$n" ] && break; sleep 0.1; done
python3 "$here/simulator.py" "$here/bin/reader$n"
