#!/bin/bash
# Inicia lo que el validador usa fuera de sí: MariaDB (pensiones en servidor), el sustituto
# de la tarjeta de relevadores (stubs/plc) y el del servidor web (stubs/web).
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
bash "$raiz/scripts/mariadb.sh"
bash "$raiz/stubs/plc/iniciar.sh"
bash "$raiz/stubs/web/iniciar.sh"
