#!/usr/bin/env python3
# sqlfront: stands in for the SQL Server / SQL Anywhere dialect the program's SQL is written in.
# A small TCP relay on 127.0.0.1 between the MariaDB ODBC driver and MariaDB. It relays the MySQL
# protocol unchanged, except the SQL text of COM_QUERY (0x03) and COM_STMT_PREPARE (0x16) packets,
# where it rewrites the T-SQL that MariaDB lacks (the code's SQL itself stays as it is):
#   select [distinct] top N ...          ->  select [distinct] ... limit N   (every TOP is outermost)
#   CONVERT(varchar[(n)], expr, 120)     ->  DATE_FORMAT(expr, '%Y-%m-%d %H:%i:%s')
# getdate(), object_id() and sysobjects come from the schema (001_BrasaTro/database/schema.sql).
# It also clears the SSL capability bit in the server greeting so the traffic stays readable.
# Usage: sqlfront.py LISTEN_PORT TARGET_PORT   (both on 127.0.0.1)
import re
import socket
import sys
import threading

TOP_RE = re.compile(r'^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*?)[\s;]*$', re.I | re.S)
CONVERT_RE = re.compile(r'convert\s*\(\s*n?varchar\s*(?:\(\s*\d+\s*\))?\s*,\s*(.+?)\s*,\s*120\s*\)', re.I | re.S)
CLIENT_SSL = 0x0800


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


def client_to_server(src, dst):
    try:
        for seq, payload in packets(src):
            # a command starts with sequence 0; continuation packets (16 MB) are passed as they are
            if seq == 0 and payload[:1] in (b'\x03', b'\x16') and len(payload) < 0xFFFFFF:
                text = payload[1:].decode('utf-8', 'surrogateescape')
                new = rewrite(text)
                if new != text:
                    payload = payload[:1] + new.encode('utf-8', 'surrogateescape')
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
    listen_port, target_port = int(sys.argv[1]), int(sys.argv[2])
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
