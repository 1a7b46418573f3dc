#!/bin/bash
# Stand-in for the relay board (PLC), part 1 of 2: not the device, a pseudo-terminal.
# socat links one end as $PLC_PUERTO (default /dev/ttyS21), which SerialPort.GetPortNames lists;
# the other end appends every byte received to $PLC_LOG and sends the same bytes back.
# Also builds ioctl.so when missing or older than ioctl.c (see ioctl.c), which mono must preload to open the pseudo-terminal.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
puerto=${PLC_PUERTO:-/dev/ttyS21}
log=${PLC_LOG:-$dir/relevador.log}
[ "$dir/ioctl.so" -nt "$dir/ioctl.c" ] || gcc -shared -fPIC -o "$dir/ioctl.so" "$dir/ioctl.c" -ldl
if ! pgrep -f "link=$puerto" > /dev/null; then
    nohup socat pty,raw,echo=0,link="$puerto" SYSTEM:"tee -a '$log'" > /dev/null 2>&1 &
    for i in $(seq 50); do [ -e "$puerto" ] && break; sleep 0.1; done
fi
