#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, makes the test database anew, builds and runs all tests under Mono,
# and ends with the line "N passed, N failed".
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/setup.sh" daldenia_test fresh
dotnet build "$root/tests/IS.DaldeNia.UI.Operation.Tests/IS.DaldeNia.UI.Operation.Tests.csproj" -c Release -v q -nologo
# The SMEV service stand-in, on the test database, for the time of the tests.
dotnet build "$root/stubs/SmevService/SmevService.csproj" -c Release -v q -nologo
mono "$root/stubs/SmevService/bin/Release/net48/SmevService.exe" "Host=127.0.0.1;Port=5432;Database=daldenia_test;Username=daldenia;Password=daldenia" >/dev/null 2>&1 &
smev=$!
trap 'kill $smev 2>/dev/null' EXIT
for i in $(seq 30); do (echo >/dev/tcp/127.0.0.1/8733) 2>/dev/null && break; sleep 1; done
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
out=$(mktemp -d)
export MONO_IOMAP=all
set +e
xvfb-run -a -s '-screen 0 1280x800x24' mono "$packages/xunit.runner.console/2.9.3/tools/net481/xunit.console.exe" \
    "$root/tests/IS.DaldeNia.UI.Operation.Tests/bin/Release/net48/IS.DaldeNia.UI.Operation.Tests.dll" \
    -noshadow -parallel none -xml "$out/results.xml"
code=$?
set -e
passed=$(grep -o 'passed="[0-9]*"' "$out/results.xml" 2>/dev/null | head -1 | tr -dc 0-9 || true)
failed=$(grep -o 'failed="[0-9]*"' "$out/results.xml" 2>/dev/null | head -1 | tr -dc 0-9 || true)
echo "${passed:-0} passed, ${failed:-0} failed"
[ -f "$out/results.xml" ] && [ "${failed:-0}" = 0 ] && [ $code = 0 ]
