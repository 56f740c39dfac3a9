#!/usr/bin/env bash
# Starts the example: the query panel of 003 on the example company's database (README, "Start the example").
# The company's database is \data\ambiente\esempio.sdf, i.e. /data/ambiente under MONO_IOMAP=all: that folder is
# linked to the repository's data/ambiente, as the tests do (needs root).
set -euo pipefail
cd "$(dirname "$0")/.."
mkdir -p /data && ln -sfn "$PWD/data/ambiente" /data/ambiente
dotnet build example/Esempio.csproj -c Release -nologo -v q
MONO_IOMAP=all PATH="$PWD/stubs/bin:$PATH" exec mono example/bin/Release/net48/Esempio.exe
