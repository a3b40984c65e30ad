#!/usr/bin/env bash
# Builds (build.sh) and starts the program with what it needs from stubs/: the licence stand-in in the
# background, the service stand-in for the ServiceController, tracert on PATH, and Xvfb without a display.
set -euo pipefail
cd "$(dirname "$0")"
./build.sh
here=$PWD
export MONO_IOMAP=all PATH="$here/stubs/tracert:$PATH"
export GUARDO_SERVICE_HOST="$here/stubs/GuardoService/bin/Release/net48/GuardoService.exe"
export GUARDO_SERVICE_ARGS="47800 GuardoLocalKey"
mono stubs/LicenceServer/bin/Release/net48/LicenceServer.exe http://127.0.0.1:47801/ >/dev/null 2>&1 &
licence=$!
trap 'kill $licence 2>/dev/null || true' EXIT
run=(mono src/bin/Release/net48/BelbeTor.exe)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
