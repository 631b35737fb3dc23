#!/bin/sh
# Starts the program built by `dotnet build`, with the stand-ins of stubs/ on its PATH; under
# xvfb-run when there is no DISPLAY. GPS_NMEA_FILE (e.g. stubs/walk.nmea) names a GPS replay.
cd "$(dirname "$0")"
export MONO_IOMAP=all PATH="$PWD/stubs:$PATH"
if [ -n "$DISPLAY" ]; then exec mono Dbasic/bin/Debug/net48/Dbasic.exe "$@"; fi
exec xvfb-run -a -s "-screen 0 480x692x24" mono Dbasic/bin/Debug/net48/Dbasic.exe "$@"
