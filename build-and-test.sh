#!/usr/bin/env bash
# Builds the whole solution, then runs every test project of the solution under Mono and Xvfb.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build Alnonex.slnx -nologo -v q || exit 1
rm -rf out/test-results; mkdir -p out/test-results
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rc=0
for proj in $(grep -o 'tests/[^"]*\.csproj' Alnonex.slnx); do
  name=$(basename "$proj" .csproj)
  # -noreset: the X server stays as it is when its last client (a program a test started) leaves; a reset then
  # refused the test runner's own first connection
  xml="out/test-results/$name.xml"
  run() { timeout 900 xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" mono "$runner" "$(dirname "$proj")/bin/Debug/$name.dll" -noshadow -xml "$xml"; }
  # Mono's timer thread can die while the runner unloads the test domain after the last test, and the runner
  # then exits without writing its results. Only such a run, one that left no results, is run once more.
  run || { [ ! -f "$xml" ] && run; } || rc=1
done
exit $rc
