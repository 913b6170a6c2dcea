#!/bin/bash
# Starts and stops the local services the program and the tests use:
# MariaDB (own data folder under .run/), stubs/sqlfront (T-SQL front the ODBC DSN points at),
# stubs/smsservice (the SMS web service stand-in; its data in .run/smsservice/),
# stubs/webplatform (the web platform stand-in; its data in .run/webplatform/),
# and writes .run/odbc.ini (DSN BrasaTro) and .run/odbcinst.ini. Idempotent.
#   ./services.sh start     start what is not running (creates and loads the database when new)
#   ./services.sh stop      stop what runs
#   ./services.sh resetdb   drop the database and load schema.sql + seed.sql again
set -e

# ---- settings (the one place) ----
DB_PORT=13306            # MariaDB, 127.0.0.1 only
FRONT_PORT=13307         # sqlfront, 127.0.0.1 only; the DSN points here
DB_NAME=brasatro
DB_USER=brasatro
DB_PASS=brasatro
DSN_NAME=BrasaTro
SMS_PORT=13380           # stubs/smsservice, 127.0.0.1 only; 001_BrasaTro/smsdk.ini [topsms] url names it
SMS_BALANCE=100          # messages a newly registered SMS account may send
WEB_PORT=13390           # stubs/webplatform (the web platform 数据上传 uploads to), 127.0.0.1 only;
                         # 001_BrasaTro/BrasaTro.ini [system] weburl names it; its data in .run/webplatform/
LIC_PORT=13434           # stubs/licserver (licence-server stand-in, always refuses), 127.0.0.1 only; the ini [AppServer] port names it
# ----------------------------------

ROOT="$(cd "$(dirname "$0")" && pwd)"
RUN="$ROOT/.run"
DBDIR="$RUN/mariadb"
CNF="$DBDIR/my.cnf"
SOCK="$DBDIR/mysqld.sock"
SQLDIR="$ROOT/001_BrasaTro/database"
ME="$(id -un)"

db_client() { mariadb --no-defaults --socket="$SOCK" -u "$ME" "$@"; }

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

wait_port() {
    for _ in $(seq 1 100); do
        (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0
        sleep 0.2
    done
    echo "services: port $1 did not open" >&2; return 1
}

write_cnf() {
    mkdir -p "$DBDIR/data" "$DBDIR/tmp"
    cat > "$CNF" <<CNF
[mysqld]
datadir=$DBDIR/data
tmpdir=$DBDIR/tmp
socket=$SOCK
pid-file=$DBDIR/mysqld.pid
log-error=$DBDIR/error.log
port=$DB_PORT
bind-address=127.0.0.1
lower_case_table_names=1
sql_mode=''
character-set-server=utf8mb4
collation-server=utf8mb4_general_ci
default-storage-engine=InnoDB
skip-name-resolve
CNF
}

start_mariadb() {
    if alive "$DBDIR/mysqld.pid"; then return 0; fi
    write_cnf
    if [ ! -d "$DBDIR/data/mysql" ]; then
        mariadb-install-db --defaults-file="$CNF" --user="$ME" --auth-root-socket-user="$ME" --skip-test-db >"$DBDIR/install.log" 2>&1 \
            || { cat "$DBDIR/install.log" >&2; return 1; }
    fi
    setsid mariadbd --defaults-file="$CNF" --user="$ME" </dev/null >/dev/null 2>&1 &
    wait_port "$DB_PORT"
    for _ in $(seq 1 50); do db_client -e 'select 1' >/dev/null 2>&1 && break; sleep 0.2; done
    if [ -z "$(db_client -N -e "show databases like '$DB_NAME'")" ]; then load_db; fi
}

load_db() {
    db_client <<SQL
DROP DATABASE IF EXISTS $DB_NAME;
CREATE DATABASE $DB_NAME CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS '$DB_USER'@'127.0.0.1' IDENTIFIED BY '$DB_PASS';
CREATE USER IF NOT EXISTS '$DB_USER'@'localhost' IDENTIFIED BY '$DB_PASS';
GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'127.0.0.1';
GRANT ALL ON $DB_NAME.* TO '$DB_USER'@'localhost';
SQL
    db_client --default-character-set=utf8mb4 "$DB_NAME" < "$SQLDIR/schema.sql"
    db_client --default-character-set=utf8mb4 "$DB_NAME" < "$SQLDIR/seed.sql"
}

start_front() {
    if alive "$RUN/sqlfront.pid"; then return 0; fi
    setsid python3 "$ROOT/stubs/sqlfront/sqlfront.py" "$FRONT_PORT" "$DB_PORT" "$DB_NAME" "$DB_USER" "$DB_PASS" </dev/null >>"$RUN/sqlfront.log" 2>&1 &
    echo $! > "$RUN/sqlfront.pid"
    wait_port "$FRONT_PORT"
}

start_sms() {
    if alive "$RUN/smsservice.pid"; then return 0; fi
    setsid python3 "$ROOT/stubs/smsservice/smsservice.py" "$SMS_PORT" "$RUN/smsservice/state.json" "$SMS_BALANCE" </dev/null >>"$RUN/smsservice.log" 2>&1 &
    echo $! > "$RUN/smsservice.pid"
    wait_port "$SMS_PORT"
}

start_web() {
    if alive "$RUN/webplatform.pid"; then return 0; fi
    setsid python3 "$ROOT/stubs/webplatform/webplatform.py" "$WEB_PORT" "$RUN/webplatform" </dev/null >>"$RUN/webplatform.log" 2>&1 &
    echo $! > "$RUN/webplatform.pid"
    wait_port "$WEB_PORT"
}

start_licserver() {   # the licence-server stand-in of [AppServer]; built first when missing
    local exe="$ROOT/stubs/licserver/bin/licserver/Debug/net48/licserver.exe"
    if alive "$RUN/licserver.pid"; then return 0; fi
    [ -f "$exe" ] || flock /tmp/brasatro.build.lock dotnet build "$ROOT/stubs/licserver/licserver.csproj" >>"$RUN/licserver.log" 2>&1
    setsid mono "$exe" "$LIC_PORT" </dev/null >>"$RUN/licserver.log" 2>&1 &
    echo $! > "$RUN/licserver.pid"
    wait_port "$LIC_PORT"
}

start_printer() {   # Mono prints through CUPS: a PDF queue (cups-pdf) stands in for the printer
    pgrep -x cupsd >/dev/null || cupsd
    for _ in $(seq 1 50); do lpstat -r >/dev/null 2>&1 && break; sleep 0.2; done
    lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
    lpadmin -d PDF
}

write_odbcini() {
    local drv
    drv="$(ls /usr/lib/*/odbc/libmaodbc.so /usr/lib/odbc/libmaodbc.so 2>/dev/null | head -1)"
    cat > "$RUN/odbc.ini" <<INI
[$DSN_NAME]
Description=BrasaTro on MariaDB through sqlfront
Driver=${drv:-libmaodbc.so}
Server=127.0.0.1
Port=$FRONT_PORT
Database=$DB_NAME
CHARSET=utf8mb4
# OPTION=2: an UPDATE reports the rows it matched, as the program's servers did
OPTION=2
INI
    # Mono frees statement handles it finalizes on its finalizer thread, which the driver does not
    # keep apart from the program's own calls on the same connection (the protocol was garbled:
    # "Unknown command", or a wait with no end); the driver manager serializes them (level 2).
    printf '[ODBC]\nThreading=2\n' > "$RUN/odbcinst.ini"
}

stop_pid() {   # stop the process in pid file $1
    if alive "$1"; then kill "$(cat "$1")"; for _ in $(seq 1 50); do alive "$1" || break; sleep 0.2; done; fi
    rm -f "$1"
}

case "$1" in
    start)
        mkdir -p "$RUN"
        start_mariadb
        start_front
        write_odbcini
        start_sms
        start_web
        start_printer
        start_licserver
        ;;
    stop)
        stop_pid "$RUN/smsservice.pid"
        stop_pid "$RUN/webplatform.pid"
        stop_pid "$RUN/licserver.pid"
        stop_pid "$RUN/sqlfront.pid"
        if alive "$DBDIR/mysqld.pid"; then
            db_client -e 'shutdown' >/dev/null 2>&1 || kill "$(cat "$DBDIR/mysqld.pid")"
            for _ in $(seq 1 100); do alive "$DBDIR/mysqld.pid" || break; sleep 0.2; done
        fi
        ;;
    resetdb)
        "$0" start
        load_db
        ;;
    *)
        echo "usage: $0 start|stop|resetdb" >&2; exit 2 ;;
esac
