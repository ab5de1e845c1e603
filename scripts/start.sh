#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, loads db/ when needed, builds the program and starts it
# (under xvfb-run where no display is set).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/setup.sh" daldenia
dotnet build "$root/src/IS.DaldeNia.UI.Operation.csproj" -c Release -v q -nologo
export MONO_IOMAP=all
exe="$root/src/bin/Release/net48/IS.DaldeNia.UI.Operation.exe"
if [ -n "${DISPLAY:-}" ]; then
    exec mono "$exe" "$@"
else
    exec xvfb-run -a -s '-screen 0 1280x800x24' mono "$exe" "$@"
fi
