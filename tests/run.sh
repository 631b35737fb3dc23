#!/bin/sh
# Builds the program and its tests and runs them under Mono and Xvfb: tests/run.sh
set -e
cd "$(dirname "$0")/.."
dotnet build tests/Dbasic.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all MONO_WINFORMS_XIM_STYLE=disabled xvfb-run -a -s "-screen 0 480x692x24" mono "$runner" tests/bin/Debug/net48/Dbasic.Tests.dll -parallel none -noshadow "$@"
