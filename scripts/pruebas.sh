#!/bin/bash
# Compila el validador y sus pruebas, inicia los servicios y pasa las pruebas bajo Xvfb.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
export PLC_PUERTO=/dev/ttyS21 PLC_LOG=$raiz/stubs/plc/relevador.log
bash "$raiz/scripts/servicios.sh"
dotnet build "$raiz/tests/ValidadorDeSalidaPrirenix.Tests" -nologo
paquetes=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd "$raiz/tests/ValidadorDeSalidaPrirenix.Tests/bin/Debug/net48"
xvfb-run -a env LD_PRELOAD="$raiz/stubs/plc/ioctl.so" mono --debug \
    "$paquetes/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" ValidadorDeSalidaPrirenix.Tests.dll -noshadow
