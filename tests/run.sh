#!/usr/bin/env bash
# Installs what is missing, starts PostgreSQL, makes the test database anew, builds and runs all tests under Mono,
# and ends with the line "N passed, N failed".
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
bash "$root/scripts/setup.sh" daldenia_test fresh
dotnet build "$root/tests/IS.DaldeNia.UI.Operation.Tests/IS.DaldeNia.UI.Operation.Tests.csproj" -c Release -v q -nologo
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
