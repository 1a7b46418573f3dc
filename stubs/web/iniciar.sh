#!/bin/bash
# Compila e inicia el sustituto del servidor web (ServidorWeb.cs) en 127.0.0.1, puerto 80,
# con sus datos en stubs/web/datos.json, si no está ya escuchando.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
if ! (echo > /dev/tcp/127.0.0.1/80) 2> /dev/null; then
    dotnet build "$dir/ServidorWeb.csproj" -v q -nologo > "$dir/build.log"
    nohup mono "$dir/bin/Debug/net48/ServidorWeb.exe" 127.0.0.1 "$dir/datos.json" > "$dir/servidor.log" 2>&1 &
    for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/80) 2> /dev/null && break; sleep 0.2; done
fi
