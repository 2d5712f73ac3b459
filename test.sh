#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/ProdrenalinApplication.Tests.csproj -c Release -v q -nologo
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The runner runs from the tests' folder, so what the program finds beside its executable (the PDF
# tool) is there.
out=tests/bin/Release/net48
cp "$(dirname "$runner")"/xunit.console.exe* "$(dirname "$runner")"/xunit.runner.*.dll "$out"/
MONO_IOMAP=all xvfb-run -a mono "$out"/xunit.console.exe "$out"/ProdrenalinApplication.Tests.dll -noappdomain -parallel none "$@"
