#!/usr/bin/env bash
# Fills examples/controls/bin/ with the control libraries and MySqlConnector (with what it loads) from the build output.
# Usage: scripts/build-examples.sh [BUILD_OUTPUT_DIR]   (defaults to tests/bin/Debug, which `dotnet build SupplyTrack.sln`
# or tests/run fills: the tests project references every part and MySqlConnector)
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
out=$(readlink -f "${1:-$root/tests/bin/Debug}")
bin="$root/examples/controls/bin"
mkdir -p "$bin"
cd "$out"
cp -f DrameTec.dll DrameTec.*.dll DropDownListEx.dll Obout.Interface.dll WebControlsEx.dll MySqlConnector.dll \
  Microsoft.Extensions.*.dll Microsoft.Bcl.AsyncInterfaces.dll System.Buffers.dll System.Diagnostics.DiagnosticSource.dll \
  System.Memory.dll System.Numerics.Vectors.dll System.Runtime.CompilerServices.Unsafe.dll System.Threading.Tasks.Extensions.dll \
  "$bin/"
# The scheduler's frame page, at <StyleFolder>Templates/Main.aspx (its StyleFolder is empty on the example page).
mkdir -p "$root/examples/controls/Templates"
cp -f "$root/011_DrameTecCallaLix/Added/Templates/Main.aspx" "$root/examples/controls/Templates/"
echo "examples/controls/bin filled from $out"
