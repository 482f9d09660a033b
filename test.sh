#!/usr/bin/env bash
# Builds both programs, the stand-ins and the tests, then runs the tests under Mono and Xvfb.
# Closes with the line "N passed, N failed"; exits non-zero when a test fails or none ran.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build GPSLog.sln -nologo -v quiet
gcc -shared -fPIC -o stubs/Tracker/ptysignals.so stubs/Tracker/ptysignals.c -ldl
bin=tests/GPSLog.Tests/bin/Debug/net48
runner=$(ls -d ~/.nuget/packages/nunit.consolerunner/3.22.0/tools/nunit3-console.exe)
rm -f "$bin/TestResult.xml" "$bin/display"
Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$bin/display" 2>/dev/null & xvfb=$!
while [ ! -s "$bin/display" ]; do sleep 0.1; done
# The runner gets a process group of its own, which the programs and stand-ins the tests start share.
(cd "$bin" && DISPLAY=:$(cat display) LD_PRELOAD="$PWD/../../../../../stubs/Tracker/ptysignals.so" MONO_IOMAP=all \
   exec setsid timeout -k 10 300 mono "$runner" GPSLog.Tests.dll --noheader --inprocess --workers=1 "$@") & tests=$!
# The runner may hang unloading the test domain after it has saved the results: end it then.
while kill -0 $tests 2>/dev/null && ! grep -qs '<test-run [^>]*passed=' "$bin/TestResult.xml"; do sleep 1; done
sleep 3; kill -- -$tests 2>/dev/null || true
wait $tests || true
kill $xvfb; wait $xvfb || true
result=$(grep -o '<test-run [^>]*' "$bin/TestResult.xml")
passed=$(sed -E 's/.* passed="([0-9]+)".*/\1/' <<<"$result")
failed=$(sed -E 's/.* failed="([0-9]+)".*/\1/' <<<"$result")
echo "$passed passed, $failed failed"
[ "$failed" = 0 ] && [ "$passed" -gt 0 ]
