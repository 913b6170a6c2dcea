#!/usr/bin/env python3
# webplatform: stands in for the vendor's web platform ("网页版") that the program's 数据上传
# screen (frmuptoweb) uploads to. A small local HTTP service on 127.0.0.1 that receives and keeps
# what is uploaded, one snapshot per kind of data, and shows it back:
#   POST /upload/<kind>   body: JSON {"title": ..., "columns": [...], "rows": [[...], ...]}
#                         keeps it (replacing that kind's last upload), answers {"result":"ok","rows":N}
#   GET  /                the kinds kept, with row counts and upload times (HTML)
#   GET  /view/<kind>     one kind as an HTML table;  GET /data/<kind>  the kept JSON
# Usage: webplatform.py PORT STATE_DIR
import html
import json
import os
import re
import sys
import time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

KIND_RE = re.compile(r'^[A-Za-z0-9_]{1,40}$')
STATE = '.'


def path_of(kind):
    return os.path.join(STATE, kind + '.json')


def load(kind):
    with open(path_of(kind), encoding='utf-8') as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body, ctype='application/json; charset=utf-8'):
        data = body.encode('utf-8')
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def fail(self, code, msg):
        self.reply(code, json.dumps({'result': 'error', 'msg': msg}, ensure_ascii=False))

    def do_POST(self):
        parts = self.path.strip('/').split('/')
        if len(parts) != 2 or parts[0] != 'upload' or not KIND_RE.match(parts[1]):
            return self.fail(404, 'unknown address')
        try:
            doc = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))).decode('utf-8'))
            columns, rows = doc['columns'], doc['rows']
            if not isinstance(columns, list) or not isinstance(rows, list) or any(len(r) != len(columns) for r in rows):
                raise ValueError('columns and rows do not match')
        except (ValueError, KeyError, TypeError) as e:
            return self.fail(400, 'bad upload: %s' % e)
        doc['uptime'] = time.strftime('%Y-%m-%d %H:%M:%S')
        tmp = path_of(parts[1]) + '.tmp'
        with open(tmp, 'w', encoding='utf-8') as f:
            json.dump(doc, f, ensure_ascii=False)
        os.replace(tmp, path_of(parts[1]))
        self.reply(200, json.dumps({'result': 'ok', 'rows': len(rows)}))

    def do_GET(self):
        parts = self.path.strip('/').split('/')
        if parts == ['']:
            items = []
            for name in sorted(os.listdir(STATE)):
                if name.endswith('.json'):
                    d = load(name[:-5])
                    items.append('<li><a href="/view/%s">%s</a> %d 行, 上传于 %s</li>' % (
                        name[:-5], html.escape(d.get('title') or name[:-5]), len(d['rows']), d['uptime']))
            return self.reply(200, '<html><meta charset="utf-8"><body><h3>网页版数据</h3><ul>%s</ul></body></html>'
                              % ''.join(items), 'text/html; charset=utf-8')
        if len(parts) == 2 and parts[0] in ('view', 'data') and KIND_RE.match(parts[1]) and os.path.isfile(path_of(parts[1])):
            d = load(parts[1])
            if parts[0] == 'data':
                return self.reply(200, json.dumps(d, ensure_ascii=False))
            head = ''.join('<th>%s</th>' % html.escape(str(c)) for c in d['columns'])
            body = ''.join('<tr>%s</tr>' % ''.join('<td>%s</td>' % html.escape(str(v)) for v in r) for r in d['rows'])
            return self.reply(200, '<html><meta charset="utf-8"><body><h3>%s</h3><table border="1"><tr>%s</tr>%s</table></body></html>'
                              % (html.escape(d.get('title') or parts[1]), head, body), 'text/html; charset=utf-8')
        self.fail(404, 'not found')

    def log_message(self, fmt, *args):
        sys.stderr.write('webplatform: ' + (fmt % args) + '\n')


def main():
    global STATE
    port, STATE = int(sys.argv[1]), sys.argv[2]
    os.makedirs(STATE, exist_ok=True)
    ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()


if __name__ == '__main__':
    main()
