#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, xauth), builds, and runs the tests under Mono in a
# virtual display.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb xauth
fi
dotnet build tests/Tests.csproj -c Release -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
# A hung run fails after 5 minutes instead of running on.
MONO_IOMAP=all timeout -k 10 300 xvfb-run -a -s "-screen 0 1280x900x24" mono "$runner" tests/bin/Release/net48/Tests.dll -parallel none -noshadow | tee tests/bin/last-run.txt
# The runner's summary as a plain closing line.
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' tests/bin/last-run.txt |
    awk '{ print "xunit: " ($1 - $2 - $3 - $4) " passed, " ($2 + $3) " failed, " $4 " skipped" }'
