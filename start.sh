#!/bin/bash
# Starts the program on this machine: the service and mail stand-ins (when not running; they point the service's
# host names at this machine), then bin/PDAJ.exe with Mono, inside Xvfb when there is no display.
cd "$(dirname "$0")"
bash stubs/standins.sh start || exit 1
export MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then exec mono bin/PDAJ.exe; else exec xvfb-run -a mono bin/PDAJ.exe; fi
