#!/usr/bin/env bash
# The test command: installs what is missing, builds, starts the services, loads a fresh
# database from schema.sql and seed.sql, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
./start.sh --prepare
./services.sh resetdb
export MONO_IOMAP=all LD_PRELOAD="$PWD/001_BrasaTro/bin/BrasaTro/Debug/net48/libmaodbcfix.so" ODBCINI="$PWD/.run/odbc.ini" ODBCSYSINI="$PWD/.run"
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/BrasaTro.Tests/BrasaTro.Tests.csproj --no-build --blame-hang-timeout 5m
