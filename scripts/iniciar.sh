#!/usr/bin/env bash
# Starts everything the program needs (MariaDB with db/ loaded, ...) and then the program,
# under the current DISPLAY, or under Xvfb when there is none.
source "$(dirname "$0")/servicios.sh"
iniciar_servicios || exit 1
cd "$RAIZ/src/bin/Debug"
if [ -n "$DISPLAY" ]; then mono Presentation.exe; else xvfb-run -a mono Presentation.exe; fi
