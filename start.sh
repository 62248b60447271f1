#!/usr/bin/env bash
# Starts the program as a user does: the server stand-in on 127.0.0.1 (port $PORT, 5080 unless
# set), then BellaLia.exe under Mono, on $DISPLAY or, without one, under Xvfb.
set -u
cd "$(dirname "$0")"
port=${PORT:-5080}

dotnet build BellaLia.sln -nologo -v quiet || exit 1

dotnet stubs/ElbetoServer/bin/Debug/net10.0/ElbetoServer.dll "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
until curl -s "http://127.0.0.1:$port/" >/dev/null; do sleep 0.5; done
echo "Server stand-in on http://127.0.0.1:$port (enter it in the welcome wizard)"

cd BellaLia/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
    mono BellaLia.exe
else
    xvfb-run -a -s "-screen 0 1280x900x24" mono BellaLia.exe
fi
