#!/usr/bin/env python3
# sqlfront: stands in for the SQL Server / SQL Anywhere dialect the program's SQL is written in.
# A small TCP relay on 127.0.0.1 between the MariaDB ODBC driver and MariaDB. It relays the MySQL
# protocol unchanged, except the SQL text of COM_QUERY (0x03) and COM_STMT_PREPARE (0x16) packets,
# where it rewrites the T-SQL that MariaDB lacks (the code's SQL itself stays as it is):
#   select [distinct] top N ...          ->  select [distinct] ... limit N   (every TOP is outermost)
#   CONVERT(varchar[(n)], expr, 120)     ->  DATE_FORMAT(expr, '%Y-%m-%d %H:%i:%s')
# getdate(), object_id() and sysobjects come from the schema (001_BrasaTro/database/schema.sql).
# It also clears the SSL capability bit in the server greeting so the traffic stays readable.
# The stand-alone edition's database-server commands (SQL Anywhere) are done here for MariaDB, then
# replaced by a statement with the same outcome (DO 0, or SIGNAL with the error) before relaying:
#   BACKUP DATABASE TO 'root'              ->  mariadb-dump of the tables into the file root.1
#   RESTORE DATABASE ['db'] FROM 'file'    ->  loads such a dump (file, or file.1) into the database
# The path may also be a ? parameter of a prepared statement: it is then prepared as DO ? and the
# command is done when the statement executes (an error is answered by relaying SIGNAL instead).
# Paths may use backslashes (the program's Windows paths): they are read as slashes.
# Usage: sqlfront.py LISTEN_PORT TARGET_PORT [DB USER PASSWORD]   (both on 127.0.0.1; the last three
#        for BACKUP/RESTORE)
import os
import re
import socket
import subprocess
import sys
import threading

TOP_RE = re.compile(r'^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*?)[\s;]*$', re.I | re.S)
CONVERT_RE = re.compile(r'convert\s*\(\s*n?varchar\s*(?:\(\s*\d+\s*\))?\s*,\s*(.+?)\s*,\s*120\s*\)', re.I | re.S)
CLIENT_SSL = 0x0800
BACKUP_RE = re.compile(r"^\s*backup\s+database\s+to\s+'((?:[^']|'')*)'\s*;?\s*$", re.I | re.S)
RESTORE_RE = re.compile(r"^\s*restore\s+database\s+(?:'(?:[^']|'')*'\s+)?from\s+'((?:[^']|'')*)'\s*;?\s*$", re.I | re.S)
PARAM_RE = re.compile(r"^\s*(backup\s+database\s+to|restore\s+database\s+(?:'(?:[^']|'')*'\s+)?from)\s+\?\s*;?\s*$", re.I | re.S)
DB = None   # (target port, database, user, password) when given


def client_args(tool):
    port, name, user, password = DB
    return [tool, '--no-defaults', '-h127.0.0.1', '-P%d' % port, '-u' + user, '-p' + password]


def dbcommand(sql):
    """Does BACKUP/RESTORE DATABASE; returns the SQL to relay in its place, or None."""
    m = BACKUP_RE.match(sql) or RESTORE_RE.match(sql)
    if not m:
        return None
    return backup_restore(m.re is BACKUP_RE, m.group(1).replace("''", "'"), sql)


def backup_restore(backup, path, sql):
    """Does the backup or restore; returns 'DO 0', or a SIGNAL statement with the error."""
    if DB is None:
        return "SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'sqlfront: no database settings'"
    path = path.replace('\\', '/')
    try:
        if backup:
            tables = subprocess.run(client_args('mariadb') + ['-N', '-e',
                "select table_name from information_schema.tables where table_schema=database() and table_type='BASE TABLE'",
                DB[1]], capture_output=True, text=True, check=True).stdout.split()
            with open(path + '.1', 'wb') as f:
                subprocess.run(client_args('mariadb-dump') + ['--single-transaction', '--skip-triggers',
                    '--default-character-set=utf8mb4', DB[1]] + tables, stdout=f, stderr=subprocess.PIPE, check=True)
        else:
            if not os.path.isfile(path) and os.path.isfile(path + '.1'):
                path += '.1'
            with open(path, 'rb') as f:
                subprocess.run(client_args('mariadb') + ['--default-character-set=utf8mb4', DB[1]],
                    stdin=f, stdout=subprocess.DEVNULL, stderr=subprocess.PIPE, check=True)
        return 'DO 0'
    except (OSError, subprocess.CalledProcessError) as e:
        err = getattr(e, 'stderr', None) or str(e)
        if isinstance(err, bytes):
            err = err.decode('utf-8', 'replace')
        print('sqlfront:', sql.strip(), '->', err.strip(), file=sys.stderr, flush=True)
        return "SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '%s'" % err.strip()[:120].replace("'", "''").replace('\\', '/')


def rewrite(sql):
    sql = CONVERT_RE.sub(lambda m: "DATE_FORMAT(%s, '%%Y-%%m-%%d %%H:%%i:%%s')" % m.group(1), sql)
    m = TOP_RE.match(sql)
    if m:
        sql = '%s%s limit %s' % (m.group(1), m.group(3), m.group(2))
    return sql


def recv_exact(sock, n):
    buf = b''
    while len(buf) < n:
        chunk = sock.recv(n - len(buf))
        if not chunk:
            return None
        buf += chunk
    return buf


def packets(sock):
    """Yields (seq, payload) of each MySQL packet read from sock."""
    while True:
        head = recv_exact(sock, 4)
        if head is None:
            return
        length = int.from_bytes(head[:3], 'little')
        payload = recv_exact(sock, length)
        if payload is None:
            return
        yield head[3], payload


def pack(seq, payload):
    return len(payload).to_bytes(3, 'little') + bytes([seq]) + payload


def execute_param(payload):
    """The one string parameter of a COM_STMT_EXECUTE packet (None when absent or NULL)."""
    pos = 10                                   # command, statement id, flags, iteration count
    if payload[pos] & 1:
        return None
    pos += 1
    if payload[pos] == 1:                      # new parameter types bound: 2 bytes for one
        pos += 2
    pos += 1
    first = payload[pos]
    if first < 0xFB:
        n, pos = first, pos + 1
    else:
        size = {0xFC: 2, 0xFD: 3, 0xFE: 8}[first]
        n, pos = int.from_bytes(payload[pos + 1:pos + 1 + size], 'little'), pos + 1 + size
    return payload[pos:pos + n].decode('utf-8', 'surrogateescape')


def client_to_server(src, dst):
    pending = None   # a BACKUP/RESTORE prepared with its path as ? on this connection
    try:
        for seq, payload in packets(src):
            # a command starts with sequence 0; continuation packets (16 MB) are passed as they are
            if seq == 0 and payload[:1] in (b'\x03', b'\x16') and len(payload) < 0xFFFFFF:
                text = payload[1:].decode('utf-8', 'surrogateescape')
                m = PARAM_RE.match(text) if payload[:1] == b'\x16' else None
                if m:
                    pending, new = (m.group(1).lower().startswith('backup'), text), 'DO ?'
                else:
                    new = dbcommand(text) or rewrite(text)
                if new != text:
                    payload = payload[:1] + new.encode('utf-8', 'surrogateescape')
            elif seq == 0 and payload[:1] == b'\x17' and pending:
                path = execute_param(payload)
                answer = backup_restore(pending[0], path or '', pending[1])
                pending = None
                if answer != 'DO 0':
                    payload = b'\x03' + answer.encode('utf-8', 'surrogateescape')
            dst.sendall(pack(seq, payload))
    except OSError:
        pass
    finally:
        close_both(src, dst)


def server_to_client(src, dst):
    try:
        first = True
        for seq, payload in packets(src):
            if first and payload[:1] == b'\x0a':   # protocol 10 greeting: drop the SSL bit
                pos = payload.index(b'\x00', 1) + 1 + 4 + 8 + 1
                caps = int.from_bytes(payload[pos:pos + 2], 'little') & ~CLIENT_SSL
                payload = payload[:pos] + caps.to_bytes(2, 'little') + payload[pos + 2:]
            first = False
            dst.sendall(pack(seq, payload))
    except OSError:
        pass
    finally:
        close_both(src, dst)


def close_both(a, b):
    for s in (a, b):
        try:
            s.shutdown(socket.SHUT_RDWR)
        except OSError:
            pass
        s.close()


def main():
    global DB
    listen_port, target_port = int(sys.argv[1]), int(sys.argv[2])
    if len(sys.argv) >= 6:
        DB = (target_port, sys.argv[3], sys.argv[4], sys.argv[5])
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind(('127.0.0.1', listen_port))
    srv.listen(64)
    while True:
        client, _ = srv.accept()
        try:
            server = socket.create_connection(('127.0.0.1', target_port))
        except OSError as e:
            print('sqlfront: cannot reach MariaDB:', e, file=sys.stderr, flush=True)
            client.close()
            continue
        for s in (client, server):
            s.setsockopt(socket.IPPROTO_TCP, socket.TCP_NODELAY, 1)
        threading.Thread(target=client_to_server, args=(client, server), daemon=True).start()
        threading.Thread(target=server_to_client, args=(server, client), daemon=True).start()


if __name__ == '__main__':
    main()
