#!/usr/bin/env bash
# Builds (build.sh) and runs the tests with xunit's console runner under Mono and Xvfb. Ends with the
# line "N passed, N failed" and exits non-zero when a test fails.
set -uo pipefail
cd "$(dirname "$0")"
./build.sh || exit 1
export MONO_IOMAP=all PATH="$PWD/stubs/tracert:$PATH"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=tests/BelbeTor.Tests/bin/Release/net48
log=/tmp/belbetor-tests.log
start=$SECONDS
: >"$log"
setsid xvfb-run -a mono "$runner" "$out/BelbeTor.Tests.dll" -parallel none -noshadow -verbose >"$log" 2>&1 &
pid=$!
tail -n +1 -f --pid="$pid" "$log" &
# Mono can hang unloading the tests' AppDomain after the last test (seen once: its timer thread aborted while
# sorting). Once the run has finished the runner gets a minute to exit; a whole run gets 20 minutes.
done_for=0
while kill -0 "$pid" 2>/dev/null; do
    sleep 1
    grep -q "^  Finished: " "$log" && done_for=$((done_for + 1))
    if [ "$done_for" -gt 60 ] || [ $((SECONDS - start)) -gt 1200 ]; then
        echo "The test runner did not exit: stopped."
        kill -- -"$pid"
        break
    fi
done
wait "$pid"
status=$?
sleep 1
summary=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
if [ -z "$summary" ] && grep -q "^  Finished: " "$log"; then
    status=0
    summary="Total: $(grep -c "\[FINISHED\]" "$log"), Errors: 0, Failed: $(grep -c "\[FAIL\]" "$log"), Skipped: 0"
fi
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$status" -eq 0 ] && [ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
