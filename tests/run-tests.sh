#!/usr/bin/env bash
# Builds every project and runs the tests under Mono and Xvfb with a fresh HOME, so settings, the
# SQLite file and Documents/DesktopTracker of a user are never touched. Ends with "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
root=$(pwd)

if ! dotnet build BellaLia.sln -nologo -v quiet; then
    echo "0 passed, 1 failed"
    exit 1
fi

packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: *//')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
results=$(mktemp -d)
export HOME="$results/home"
mkdir -p "$HOME"

run_tests() {
    # A display of its own, started and checked before the tests connect to it.
    local display=99
    while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
    Xvfb ":$display" -screen 0 1280x900x24 -nolisten tcp >/dev/null 2>&1 &
    local xvfb=$!
    for _ in $(seq 1 100); do [ -S "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
    DISPLAY=":$display" mono "$runner" "$root/tests/BellaLia.Tests/bin/Debug/net48/BellaLia.Tests.dll" \
        -xml "$results/results.xml" -parallel none -noshadow "$@"
    kill "$xvfb" 2>/dev/null
    wait "$xvfb" 2>/dev/null
}

run_tests "$@"
if [ ! -s "$results/results.xml" ]; then
    echo "The test runner ended without results; running it once more."
    run_tests "$@"
fi

python3 - "$results/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    assemblies = ET.parse(sys.argv[1]).getroot().findall("assembly")
    passed = sum(int(a.get("passed", 0)) for a in assemblies)
    failed = sum(int(a.get("failed", 0)) + int(a.get("errors", 0)) for a in assemblies)
except (OSError, ET.ParseError):
    passed, failed = 0, 1
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
