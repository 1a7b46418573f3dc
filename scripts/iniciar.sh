#!/bin/bash
# Compila el validador, inicia los servicios y abre la ventana desde su carpeta de salida:
# en el escritorio de $DISPLAY si lo hay, si no bajo Xvfb.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
bash "$raiz/scripts/servicios.sh"
dotnet build "$raiz/src/ValidadorDeSalidaPrirenix" -nologo -v q
cd "$raiz/src/ValidadorDeSalidaPrirenix/bin/Debug/net48"
xvfb=
[ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
exec $xvfb env LD_PRELOAD="$raiz/stubs/plc/ioctl.so" mono ValidadorDeSalidaPrirenix.exe
