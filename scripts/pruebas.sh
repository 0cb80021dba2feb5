#!/usr/bin/env bash
# Builds the solution, starts what the tests need and runs them under Mono and Xvfb.
# Last line: "N passed, N failed"; the exit code is non-zero when a test fails.
source "$(dirname "$0")/servicios.sh"
iniciar_servicios || exit 1
RUNNER=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
cd "$RAIZ/tests/bin/Debug"
xvfb-run -a mono "$RUNNER" tests.dll -parallel none -noshadow 2>&1 | tee /tmp/ventas-pruebas.log
resumen=$(grep -E 'Total: [0-9]+' /tmp/ventas-pruebas.log | tail -1)
total=$(echo "$resumen" | sed -E 's/.*Total: ([0-9]+).*/\1/')
fallidas=$(echo "$resumen" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errores=$(echo "$resumen" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
omitidas=$(echo "$resumen" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$resumen" ]; then total=0; fallidas=1; errores=0; omitidas=0; fi
echo "$((total - fallidas - errores - omitidas)) passed, $((fallidas + errores)) failed"
[ "$fallidas" = 0 ] && [ "$errores" = 0 ]
