#!/usr/bin/env bash
# Starts the program as a user runs it: MariaDB with the schema and seed (setup.sh), the instrument
# stand-in playing a scenario in the background, Xvfb when there is no display, then ELTATIX.exe
# under Mono (MONO_IOMAP=all for the code's backslash paths, help opened with MONO_HELP_VIEWER).
# Usage: scripts/run.sh [scenario.txt]     (default: stubs/DeviceSimulator/weighing.txt)
# Log in as admin / admin. The simulator and the Xvfb it started stop when the program ends.
set -euo pipefail
cd "$(dirname "$0")/.."
scenario=$(realpath "${1:-stubs/DeviceSimulator/weighing.txt}")
bash scripts/setup.sh
# the help viewer Mono hands the .chm to (MONO_HELP_VIEWER below)
command -v xchm >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq xchm >/dev/null; }
dotnet build -v q -nologo 002_ELTATIX/ELTATIX.csproj
dotnet build -v q -nologo stubs/DeviceSimulator/DeviceSimulator.csproj
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
mono stubs/DeviceSimulator/bin/Debug/net48/DeviceSimulator.exe "$scenario" &
pids+=($!)
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  # an Xvfb already serving :99 makes this one exit, and that one is used
  Xvfb :99 -screen 0 1600x1000x24 2>/dev/null &
  pids+=($!)
  sleep 1
fi
export MONO_IOMAP=all
export MONO_HELP_VIEWER=${MONO_HELP_VIEWER:-xchm}
cd 002_ELTATIX/bin/Debug/net48
mono ELTATIX.exe
