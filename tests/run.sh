#!/usr/bin/env bash
# Builds the solution and runs every test under Mono on a virtual display.
set -e
cd "$(dirname "$0")/.."
dotnet build VVS.sln -c Debug -nologo -v q
export MONO_IOMAP=all WINDIR="${WINDIR:-/tmp}"
xvfb-run -a mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe tests/bin/Debug/net48/tests.dll -noshadow -parallel none "$@"
