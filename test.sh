#!/usr/bin/env bash
# Builds (build.sh) and runs the tests with xunit's console runner under Mono and Xvfb. Ends with the
# line "N passed, N failed" and exits non-zero when a test fails.
set -uo pipefail
cd "$(dirname "$0")"
./build.sh || exit 1
export MONO_IOMAP=all PATH="$PWD/stubs/tracert:$PATH"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/BelbeTor.Tests/bin/Release/net48
xvfb-run -a mono "$runner" "$out/BelbeTor.Tests.dll" -parallel none -noshadow 2>&1 | tee /tmp/belbetor-tests.log
status=${PIPESTATUS[0]}
summary=$(grep -E "Total: [0-9]+" /tmp/belbetor-tests.log | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
