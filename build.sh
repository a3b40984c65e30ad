#!/usr/bin/env bash
# Installs what is missing (Debian's Mono, Xvfb, traceroute; NuGet packages by restore) and builds
# every project of BelbeTor.slnx in Release.
set -euo pipefail
cd "$(dirname "$0")"
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb xauth)
command -v traceroute >/dev/null || need+=(traceroute)
[ -e /usr/lib/mono/4.5/Mono.Data.Sqlite.dll ] || need+=(libmono-sqlite4.0-cil)
ldconfig -p | grep -q libsqlite3.so || need+=(libsqlite3-0)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q "${need[@]}"
fi
dotnet build BelbeTor.slnx -c Release -nologo -v quiet
