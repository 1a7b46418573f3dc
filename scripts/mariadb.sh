#!/bin/bash
# Inicia el servidor MariaDB de las pensiones (pestaña Servidor) en 127.0.0.1:3306,
# con sus datos en .mariadb/, y carga el esquema pensiones.sql.
# La cuenta es la que trae la configuración por defecto: root sin contraseña.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
datos=$raiz/.mariadb
socket=$datos/mariadb.sock
if ! mariadb-admin --socket="$socket" ping > /dev/null 2>&1; then
    if [ ! -d "$datos/data/mysql" ]; then
        mkdir -p "$datos"
        mariadb-install-db --no-defaults --user=root --datadir="$datos/data" --auth-root-authentication-method=normal --skip-test-db > "$datos/install.log"
    fi
    nohup mariadbd --no-defaults --user=root --datadir="$datos/data" --socket="$socket" --pid-file="$datos/mariadb.pid" \
        --bind-address=127.0.0.1 --port=3306 --sql-mode=NO_ENGINE_SUBSTITUTION > "$datos/mariadb.log" 2>&1 &
    for i in $(seq 150); do mariadb-admin --socket="$socket" ping > /dev/null 2>&1 && break; sleep 0.2; done
fi
mariadb --socket="$socket" -u root < "$raiz/src/ValidadorDeSalidaPrirenix/MySQLPensiones/pensiones.sql"
