#!/bin/bash
# Builds the solution and serves site/ with Debian's xsp4 (repaired by stubs/xsp4) on http://127.0.0.1:$PORT/.
# Foreground: ./start.sh (Ctrl-C stops it). Background (tests, CI): PORT=8081 ./start.sh & ... kill $!
# The URL line is printed once xsp4 accepts connections; the script's PID is written to $PIDFILE; when the
# script ends it stops everything it started.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
PORT=${PORT:-8080}
PIDFILE=${PIDFILE:-${TMPDIR:-/tmp}/site-$PORT.pid}
XSP=$ROOT/stubs/xsp4/bin/Debug/net48

dotnet build main.sln -nologo -v q
dotnet build stubs/xsp4/Mono.Security.Protocol.Tls.csproj -nologo -v q
mono "$XSP/Mono.Security.Protocol.Tls.exe" /usr/lib/mono/4.5/xsp4.exe

PIDS=""
trap 'kill $PIDS 2>/dev/null || true; rm -f "$PIDFILE"' EXIT
trap 'exit 143' INT TERM
echo $$ > "$PIDFILE"

# Services the site needs start here, before xsp4 (issue [db]: the SQL Server stand-in).
# Start each in the background and add its PID to PIDS so it is stopped with the site.

if (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then echo "port $PORT is in use" >&2; exit 1; fi
cd site
MONO_IOMAP=all MONO_PATH=$XSP mono "$XSP/xsp4.exe" --address 127.0.0.1 --port "$PORT" --nonstop &
XSP_PID=$!
PIDS="$PIDS $XSP_PID"
until (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; do
    kill -0 $XSP_PID 2>/dev/null || { wait $XSP_PID; exit 1; }
    sleep 0.2
done
echo "Serving site/ at http://127.0.0.1:$PORT/"
wait $XSP_PID
