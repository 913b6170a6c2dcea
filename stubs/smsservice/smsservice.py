#!/usr/bin/env python3
# Stands in for the vendor's SMS web service ("topsms") that cannot be had: the SOAP service that
# the project's generated proxy BrasaTro.garmevik.topsms (src/garmevik) calls, and that the smsdk
# client library (stand-in: stubs/smsdk) talks to. Own code, written from the callers.
#
# A small local HTTP service (127.0.0.1 only) answering SOAP 1.1 document/literal calls. Each reply
# is the string the program parses with XMLResp: <root>[data rows]<result><respcode>1|0</respcode>
# <respmsg>..</respmsg><datarows>n</datarows></result></root>.
# It keeps, in a JSON file (under .run/): accounts (registered with password 666666, as the
# program expects, and a starting balance), registration details, messages (accepted and queued,
# marked sent shortly after by a worker thread), the balance counted down by the number of SMS
# parts each message takes, history and status.
#   usage: smsservice.py PORT STATEFILE [INITIAL_BALANCE]
import json, os, sys, threading, time, uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

NS = "http://tempuri.org/"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NEW_PASS = "666666"           # the password a new account gets (frmsmsreg stores this value)
REG_FIELDS = ["CORP_NAME", "CORP_ADDR", "CORP_MAN", "CORP_TEL", "CORP_LXRTEL", "CORP_EMAIL", "CORP_NOTE"]

lock = threading.Lock()
state = {"accounts": {}, "messages": []}
state_file = ""
initial_balance = 100


def save():
    tmp = state_file + ".tmp"
    with open(tmp, "w", encoding="utf-8") as f:
        json.dump(state, f, ensure_ascii=False, indent=1)
    os.replace(tmp, state_file)


def now():
    return time.strftime("%Y-%m-%d %H:%M:%S")


def sms_parts(text):
    # one SMS holds 70 characters; a longer text goes as parts of 67 characters each
    n = len(text)
    if n == 0:
        return 0
    return 1 if n <= 70 else (n + 66) // 67


def resp(code, msg, tables=()):
    """tables: list of (row element name, [dict]); rows come before <result> so that a caller's
    DataSet.Tables[0] is the data."""
    out, rows = ["<root>"], 0
    for name, items in tables:
        for it in items:
            rows += 1
            out.append("<%s>%s</%s>" % (name, "".join(
                "<%s>%s</%s>" % (k, escape(str(v)), k) for k, v in it.items()), name))
    out.append("<result><respcode>%s</respcode><errcode>%s</errcode><respmsg>%s</respmsg>"
               "<datarows>%d</datarows></result></root>" % (code, "" if code == "1" else "1", escape(msg), rows))
    return "".join(out)


def auth(p):
    acc = state["accounts"].get(p.get("loginid", ""))
    if acc is None:
        return None, resp("0", "账号不存在!")
    if acc["password"] != p.get("loginpass", ""):
        return None, resp("0", "密码错误!")
    return acc, None


# ---- operations: name -> function(params) -> reply string ----
def op_sms_reg(p):
    lid = p.get("loginid", "").strip()
    if lid == "":
        return resp("0", "请填写登录账号!")
    if lid in state["accounts"]:
        return resp("0", "账号已存在!")
    acc = {"loginid": lid, "password": NEW_PASS, "balance": initial_balance, "regtime": now()}
    for f in REG_FIELDS:
        acc[f] = p.get(f.lower(), "")
    state["accounts"][lid] = acc
    save()
    return resp("1", "注册成功!账号:%s,初始密码:%s" % (lid, NEW_PASS))


def op_sms_updreg(p):
    acc, err = auth(p)
    if err:
        return err
    for f in REG_FIELDS:
        acc[f] = p.get(f.lower(), "")
    save()
    return resp("1", "修改成功!")


def op_sms_getreginfo(p):
    acc, err = auth(p)
    if err:
        return err
    return resp("1", "", [("reginfo", [dict([("SMS_LOGINID", acc["loginid"])] + [(f, acc[f]) for f in REG_FIELDS])])])


def op_get_leftnum(p):
    acc, err = auth(p)
    if err:
        return err
    return resp("1", str(acc["balance"]), [("leftnum", [{"LEFTNUM": acc["balance"]}])])


def op_password_xg(p):
    acc, err = auth(p)
    if err:
        return err
    new = p.get("newpass", "")
    if new == "":
        return resp("0", "新密码不能为空!")
    acc["password"] = new
    save()
    return resp("1", "修改成功!")


def op_sms_add(p):
    acc, err = auth(p)
    if err:
        return err
    content = p.get("content", "")
    mobiles = [m.strip() for m in p.get("mobiles", "").split(",") if m.strip() != ""]
    if not mobiles:
        return resp("0", "没有接收号码!")
    if content == "":
        return resp("0", "短信内容为空!")
    for m in mobiles:
        if len(m) != 11 or not m.isdigit():
            return resp("0", "号码错误:" + m)
    parts = sms_parts(content)
    cost = parts * len(mobiles)
    if acc["balance"] < cost:
        return resp("0", "余额不足!剩余%d条,需要%d条" % (acc["balance"], cost))
    acc["balance"] -= cost
    rows = []
    for m in mobiles:
        msg = {"SMS_ID": uuid.uuid4().hex, "SMS_LOGINID": acc["loginid"], "SMS_MOBILE": m,
               "SMS_CONTENT": content, "SMS_PARTS": parts, "SMS_STATUS": "0",
               "SMS_CREATETIME": now(), "SMS_SENDTIME": ""}
        state["messages"].append(msg)
        rows.append({"SMS_ID": msg["SMS_ID"], "SMS_MOBILE": m, "SMS_PARTS": parts})
    save()
    return resp("1", "提交成功!计费%d条,剩余%d条" % (cost, acc["balance"]), [("sms", rows)])


def op_get_smsstatus(p):
    acc, err = auth(p)
    if err:
        return err
    rows = [m for m in state["messages"] if m["SMS_ID"] == p.get("sms_id", "") and m["SMS_LOGINID"] == acc["loginid"]]
    if not rows:
        return resp("0", "短信不存在!")
    return resp("1", "", [("sms", rows)])


def op_get_smshis(p):
    acc, err = auth(p)
    if err:
        return err
    begin, end = p.get("begindate", ""), p.get("enddate", "")
    rows = [m for m in state["messages"] if m["SMS_LOGINID"] == acc["loginid"]
            and (begin == "" or m["SMS_CREATETIME"][:10] >= begin[:10])
            and (end == "" or m["SMS_CREATETIME"][:10] <= end[:10])]
    return resp("1", "", [("sms", rows)])


OPS = {k[3:]: v for k, v in globals().items() if k.startswith("op_")}


def sender():
    # the gateway side: queued messages are handed on and marked sent
    while True:
        time.sleep(1)
        with lock:
            changed = False
            for m in state["messages"]:
                if m["SMS_STATUS"] == "0":
                    m["SMS_STATUS"], m["SMS_SENDTIME"], changed = "1", now(), True
            if changed:
                save()


def local(tag):
    return tag.rsplit("}", 1)[-1]


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", "0") or 0))
        try:
            env = ET.fromstring(body)
            bodyel = next(e for e in env if local(e.tag) == "Body")
            call = list(bodyel)[0]
            name = local(call.tag)
            params = {local(c.tag).lower(): (c.text or "") for c in call}
        except Exception as ex:
            return self.fault("soap:Client", "bad request: %s" % ex)
        fn = OPS.get(name)
        if fn is None:
            return self.fault("soap:Client", "unknown operation " + name)
        with lock:
            result = fn(params)
        self.send_xml(200, '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
                      '<%sResponse xmlns="%s"><%sResult>%s</%sResult></%sResponse></soap:Body></soap:Envelope>'
                      % (SOAP, name, NS, name, escape(result), name, name))

    def fault(self, code, text):
        self.send_xml(500, '<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
                      '<soap:Fault><faultcode>%s</faultcode><faultstring>%s</faultstring></soap:Fault>'
                      '</soap:Body></soap:Envelope>' % (SOAP, code, escape(text)))

    def send_xml(self, status, text):
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, fmt, *args):
        sys.stderr.write("%s %s\n" % (now(), fmt % args))


def main():
    global state_file, initial_balance
    port, state_file = int(sys.argv[1]), sys.argv[2]
    if len(sys.argv) > 3:
        initial_balance = int(sys.argv[3])
    os.makedirs(os.path.dirname(os.path.abspath(state_file)), exist_ok=True)
    if os.path.exists(state_file):
        with open(state_file, encoding="utf-8") as f:
            state.update(json.load(f))
    threading.Thread(target=sender, daemon=True).start()
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()


if __name__ == "__main__":
    main()
