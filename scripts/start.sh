#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, loads db/ when needed, builds the program and starts it
# (under xvfb-run where no display is set).
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/setup.sh" daldenia
dotnet build "$root/src/IS.DaldeNia.UI.Operation.csproj" -c Release -v q -nologo
# The Notepad stand-in (stubs/Notepad), found on PATH by the program's Process.Start("notepad.exe", file).
dotnet build "$root/stubs/Notepad/Notepad.csproj" -c Release -v q -nologo
export PATH="$root/stubs/Notepad/path:$PATH"
# The SMEV service stand-in (on the database daldenia), stopped when the program ends.
dotnet build "$root/stubs/SmevService/SmevService.csproj" -c Release -v q -nologo
mono "$root/stubs/SmevService/bin/Release/net48/SmevService.exe" &
trap "kill $! 2>/dev/null" EXIT
export MONO_IOMAP=all
exe="$root/src/bin/Release/net48/IS.DaldeNia.UI.Operation.exe"
if [ -n "${DISPLAY:-}" ]; then
    mono "$exe" "$@"
else
    xvfb-run -a -s '-screen 0 1280x800x24' mono "$exe" "$@"
fi
