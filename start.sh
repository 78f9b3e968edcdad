#!/usr/bin/env bash
# Builds and starts the screen through the host stand-in. Optional argument: the screen's
# ValueIn, "CustNum,PartNum,XPartNum" (or just "CustNum"). Needs a display: without one, run
# it as `xvfb-run -a bash start.sh`.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build stubs/Host/Host.csproj -c Release -nologo -v q
MONO_IOMAP=all exec mono stubs/Host/bin/Release/net48/Host.exe "$@"
