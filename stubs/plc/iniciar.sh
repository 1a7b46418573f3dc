#!/bin/bash
# Sustituto de la tarjeta de relevadores (PLC): no es la tarjeta, es un pseudo-terminal.
# socat enlaza un extremo como $PLC_PUERTO (por defecto /dev/ttyS21), que SerialPort.GetPortNames lista;
# el otro extremo agrega cada byte recibido a $PLC_LOG y devuelve los mismos bytes.
# Compila también ioctl.so si falta o es más viejo que ioctl.c (ver ioctl.c), que mono debe precargar para abrir el pseudo-terminal.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
puerto=${PLC_PUERTO:-/dev/ttyS21}
log=${PLC_LOG:-$dir/relevador.log}
[ "$dir/ioctl.so" -nt "$dir/ioctl.c" ] || gcc -shared -fPIC -o "$dir/ioctl.so" "$dir/ioctl.c" -ldl
if ! pgrep -f "link=$puerto" > /dev/null; then
    nohup socat pty,raw,echo=0,link="$puerto" SYSTEM:"tee -a '$log'" > /dev/null 2>&1 &
    for i in $(seq 50); do [ -e "$puerto" ] && break; sleep 0.1; done
fi
