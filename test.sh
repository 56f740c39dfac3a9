#!/usr/bin/env bash
# Builds the library and its tests, then runs all tests under Xvfb with mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Bralarex.Tests.csproj -c Release -nologo -v q
export MONO_IOMAP=all
export PATH="$PWD/stubs/bin:$PATH"
runner="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)"
xvfb-run -a mono "$runner" tests/bin/Release/net48/Bralarex.Tests.dll -noshadow -parallel none "$@"
