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
# waits until process $1 accepts connections on port $2; fails when it ends first
wait_port() {
    until (exec 3<>/dev/tcp/127.0.0.1/$2) 2>/dev/null; do
        kill -0 $1 2>/dev/null || { wait $1; exit 1; }
        sleep 0.2
    done
}
trap 'kill $PIDS 2>/dev/null || true; rm -f "$PIDFILE"' EXIT
trap 'exit 143' INT TERM
echo $$ > "$PIDFILE"

# Services the site needs start here, before xsp4.
# Start each in the background and add its PID to PIDS so it is stopped with the site.
# SQL Server stand-in: its port is the one in site/web.config's connection strings; an empty data folder is
# first filled from teltelix.Cas/sql (schema and seed).
SQL_PORT=${SQL_PORT:-$(sed -n 's/.*Data Source=127\.0\.0\.1,\([0-9]*\).*/\1/p' site/web.config | head -1)}
SQL_DATA=${SQL_DATA:-$ROOT/stubs/SqlServer/data}
if (exec 3<>/dev/tcp/127.0.0.1/$SQL_PORT) 2>/dev/null; then echo "port $SQL_PORT is in use" >&2; exit 1; fi
mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe "$SQL_PORT" "$SQL_DATA" teltelix.Cas/sql &
SQL_PID=$!
PIDS="$PIDS $SQL_PID"
wait_port $SQL_PID $SQL_PORT

# SMTP stand-in: listens on port 25 (the port Mono's System.Web.Mail uses) of web.config's Mail.SMTP address and
# stores each message as a file in $MAIL_DATA.
SMTP_ADDR=$(sed -n 's/.*key="Mail.SMTP" value="\([^"]*\)".*/\1/p' site/web.config | head -1)
MAIL_DATA=${MAIL_DATA:-$ROOT/stubs/Smtp/mail}
mono stubs/Smtp/bin/Debug/net48/Smtp.exe "$SMTP_ADDR" 25 "$MAIL_DATA" &
PIDS="$PIDS $!"

if (exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null; then echo "port $PORT is in use" >&2; exit 1; fi
cd site
MONO_IOMAP=all MONO_PATH=$XSP mono "$XSP/xsp4.exe" --address 127.0.0.1 --port "$PORT" --nonstop &
XSP_PID=$!
PIDS="$PIDS $XSP_PID"
wait_port $XSP_PID $PORT
echo "Serving site/ at http://127.0.0.1:$PORT/"
wait $XSP_PID
