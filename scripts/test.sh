#!/usr/bin/env bash
# Installs and starts what the tests need, builds everything and runs all tests under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup.sh --fresh
command -v dotnet >/dev/null || { echo "the .NET SDK (dotnet) is required"; exit 1; }
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1600x1000x24 >/dev/null 2>&1 &
  trap "kill $! 2>/dev/null || true" EXIT
  export DISPLAY=:97
  sleep 1
fi
dotnet build ELTATIX.slnx -v q -nologo
dotnet test ELTATIX.slnx --no-build -nologo
