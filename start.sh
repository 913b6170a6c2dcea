#!/usr/bin/env bash
# Starts BrasaTro under Mono: installs the Debian packages that are missing, builds if needed,
# starts the services (MariaDB, the SQL front and the other stand-ins: services.sh), then runs
# the program (under xvfb-run when there is no display).
# ./start.sh --prepare   does all but starting the program (test.sh uses it).
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
pkgs="mono-complete xvfb xdotool imagemagick mariadb-server unixodbc odbc-mariadb fonts-wqy-zenhei gcc cups printer-driver-cups-pdf"
missing=$(for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done)
if [ -n "$missing" ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi
exe=001_BrasaTro/bin/BrasaTro/Debug/net48/BrasaTro.exe
if [ "${1:-}" = "--prepare" ] || [ ! -f "$exe" ]; then
    dotnet build BrasaTro.sln
fi
./services.sh start
[ "${1:-}" = "--prepare" ] && exit 0
mkdir -p "$HOME/Desktop"
export MONO_IOMAP=all LD_PRELOAD="$root/$(dirname "$exe")/libmaodbcfix.so" ODBCINI="$root/.run/odbc.ini" ODBCSYSINI="$root/.run"
cd "$(dirname "$exe")"
if [ -n "${DISPLAY:-}" ]; then
    exec mono BrasaTro.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono BrasaTro.exe
fi
