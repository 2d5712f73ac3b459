#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/ProdrenalinApplication.Tests.csproj -c Release -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/bin/Release/net48/ProdrenalinApplication.Tests.dll -noappdomain -parallel none "$@"
