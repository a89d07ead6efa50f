#!/bin/bash
# Builds everything, starts the stand-in printers and runs the tests in a network namespace with
# only loopback up, under Xvfb.
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
dotnet build "$root/tests/tests.csproj" -v q -nologo
bash "$root/scripts/start-printer.sh" > /dev/null 2>&1
unshare -n sh -c "ip link set lo up; MONO_IOMAP=all xvfb-run -a -s '-screen 0 1280x1024x24' dotnet test '$root/tests/tests.csproj' --no-build"
