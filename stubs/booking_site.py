#!/usr/bin/env python3
"""Stand-in for the rail booking site that QiangPiaoTool talks to (every path under /otsweb/).

Not the real site: a small working replacement so that login, query, booking and monitoring run
on this machine. Users and trains come from a JSON data file (booking_site.json beside this file),
read afresh on every request that needs it, less the seats sold since the stand-in started.
Each captcha code it issues is printed on stdout with its kind and session, one line each.

    python3 stubs/booking_site.py [--port 8306] [--data FILE]
"""
import argparse
import json
import random
import struct
import threading
import uuid
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

# Seat codes of the first ten count columns (商务座 … 无座); the eleventh, 其他, has none.
SEATS = ["9", "P", "M", "O", "6", "4", "3", "2", "1", "-1"]
CODE_CHARS = "ABCDEFHKMNPRTXY23456789"
# 5x7 pixel font: seven rows a glyph, bit 4 is the leftmost pixel.
FONT = {
    "A": "0e11111f111111", "B": "1e11111e11111e", "C": "0e11101010110e", "D": "1e11111111111e",
    "E": "1f10101e10101f", "F": "1f10101e101010", "H": "1111111f111111", "K": "11121418141211",
    "M": "111b1515111111", "N": "11191513111111", "P": "1e11111e101010", "R": "1e11111e141211",
    "T": "1f040404040404", "X": "11110a040a1111", "Y": "11110a04040404", "2": "0e11010204081f",
    "3": "1f02040201110e", "4": "02060a121f0202", "5": "1f101e0101110e", "6": "0608101e11110e",
    "7": "1f010204080808", "8": "0e11110e11110e", "9": "0e11110f01020c",
}

lock = threading.Lock()
sessions = {}
sold = {}     # (date, train code, seat code) -> seats sold since start
queued = {}   # (date, train code, seat code) -> orders waiting
order_ids = iter(range(100000001, 999999999))


def load():
    with open(args.data, encoding="utf-8") as f:
        return json.load(f)


def seats_left(date, train, index):
    """The count shown for a column: a number, or "--" where the train sells no such seat."""
    count = train["seats"][index]
    if count == "--" or index >= len(SEATS):
        return count
    return count - sold.get((date, train["code"], SEATS[index]), 0)


def find_train(code, src, dst):
    return next((t for t in load()["trains"] if (t["code"], t["from"], t["to"]) == (code, src, dst)), None)


def png(text, scale=3):
    """A grayscale PNG that shows text in the pixel font, dark on white."""
    width, height = len(text) * 6 * scale, 11 * scale
    rows = []
    for y in range(height):
        gy = y // scale - 2
        row = bytearray(b"\xff" * width)
        for i, ch in enumerate(text):
            if 0 <= gy < 7:
                bits = bytes.fromhex(FONT[ch])[gy]
                for gx in range(5):
                    if bits & (16 >> gx):
                        x0 = (1 + i * 6 + gx) * scale
                        row[x0:x0 + scale] = b"\x00" * scale
        rows.append(b"\x00" + bytes(row))

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 0, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(b"".join(rows))) + chunk(b"IEND", b""))


def page(body):
    return "<html><head><meta charset=\"utf-8\"></head><body>\n" + body + "\n</body></html>"


def message_page(reason):
    return page("<script>\nvar message = \"%s\";\nvar messageShow = true;\n</script>" % reason)


def train_row(n, date, t):
    counts = []
    for i in range(len(t["seats"])):
        left = seats_left(date, t, i)
        counts.append("<font color='darkgray'>无</font>" if left != "--" and left <= 0 else str(left))
    info = "_".join("%s*%04d" % (s, seats_left(date, t, i)) for i, s in enumerate(SEATS) if t["seats"][i] != "--")
    selected = "#".join([t["code"], t["lishi"], t["start"], t["train_no"], t["from"], t["to"], t["arrive"],
                         t["from_name"], t["to_name"], "01", "02", info, uuid.uuid4().hex, "P1"])
    return "%d,<span class='base_txt1'>%s</span>,%s<br>%s,%s<br>%s,%s,%s,<a class='btn130_2' " \
           "onclick=javascript:getSelected('%s')>预&nbsp;订</a>" % (
               n, t["code"], t["from_name"], t["start"], t["to_name"], t["arrive"], t["lishi"], ",".join(counts), selected)


def check_order(s, form):
    """The checks that checkOrderInfo and confirmSingleForQueue share: the reason, or None."""
    if not s.get("user"):
        return "请先登录"
    if not s.get("token") or form.get("org.apache.struts.taglib.html.TOKEN") != s["token"]:
        return "请不要重复提交"
    if form.get("leftTicketStr") != s.get("left_ticket"):
        return "余票信息已过期，请重新预订"
    if not s.get("randp") or form.get("randCode", "").lower() != s["randp"].lower():
        return "请输入正确的验证码"
    return None


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, *a):
        pass

    def reply(self, body, kind="text/html; charset=utf-8"):
        data = body if isinstance(body, bytes) else body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        if self.new_session:
            self.send_header("Set-Cookie", "JSESSIONID=%s; Path=/" % self.sid)
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.handle_request("")

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        self.handle_request(body)

    def handle_request(self, body):
        cookie = self.headers.get("Cookie", "")
        self.sid = next((c.split("=", 1)[1] for c in cookie.split("; ") if c.startswith("JSESSIONID=")), None)
        self.new_session = self.sid not in sessions
        if self.new_session:
            self.sid = uuid.uuid4().hex.upper()
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()} if body else {}
        with lock:
            s = sessions.setdefault(self.sid, {"sid": self.sid})
            action = (url.path.split("/otsweb/", 1)[-1], q.get("method") or q.get("rand"))
            handler = ROUTES.get(action)
            if handler is None:
                self.send_error(404)
                return
            result = handler(s, q, form)
        if isinstance(result, bytes):
            self.reply(result, "image/png")
        elif isinstance(result, dict):
            self.reply(json.dumps(result, ensure_ascii=False), "application/json; charset=utf-8")
        else:
            self.reply(result)


def pass_code(kind):
    def issue(s, q, form):
        code = "".join(random.choice(CODE_CHARS) for _ in range(4))
        s[kind] = code
        print("passcode %s session=%s code=%s" % (kind, s["sid"], code), flush=True)
        return png(code)
    return issue


def login_suggest(s, q, form):
    s["login_rand"] = uuid.uuid4().hex[:10]
    return {"loginRand": s["login_rand"], "randError": "Y"}


def login(s, q, form):
    if not s.get("login_rand") or form.get("loginRand") != s["login_rand"]:
        return page("登录请求已失效，请重新登录")
    if not s.get("sjrand") or form.get("randCode", "").lower() != s["sjrand"].lower():
        return page("请输入正确的验证码！")
    user = next((u for u in load()["users"] if u["name"] == form.get("loginUser.user_name")), None)
    if user is None:
        return page("该用户不存在")
    if user["password"] != form.get("user.password"):
        return page("密码输入错误")
    s["user"] = user["name"]
    return page("<div class='welcome'>%s，您好！</div>" % user["name"])


def query(s, q, form):
    if not s.get("user"):
        return page("请先登录")
    date = q.get("orderRequest.train_date", "")
    src, dst = q.get("orderRequest.from_station_telecode"), q.get("orderRequest.to_station_telecode")
    trains = [t for t in load()["trains"] if (t["from"], t["to"]) == (src, dst)]
    return page("\n".join(train_row(n + 1, date, t) for n, t in enumerate(trains)))


def submit_order_request(s, q, form):
    if not s.get("user"):
        return page("请先登录")
    train = find_train(form.get("station_train_code"), form.get("from_station_telecode"), form.get("to_station_telecode"))
    s["train"] = train and dict(train, date=form.get("train_date", ""))
    return page("ok" if train else "没有该车次")


def confirm_init(s, q, form):
    if not s.get("user"):
        return message_page("请先登录")
    if not s.get("train"):
        return message_page("请先选择车次")
    s["left_ticket"], s["token"] = uuid.uuid4().hex, uuid.uuid4().hex
    return page("<form name=\"save_passenger_single\">\n"
                "<input type=\"hidden\" name=\"org.apache.struts.taglib.html.TOKEN\" value=\"%s\">\n"
                "<input type=\"hidden\" name=\"left_ticket\" value=\"%s\">\n"
                "</form>" % (s["token"], s["left_ticket"]))


def check_order_info(s, q, form):
    return {"errMsg": check_order(s, form) or "Y"}


def queue_count(s, q, form):
    date, code, seat = q.get("train_date"), q.get("station"), q.get("seat")
    train = find_train(code, q.get("from"), q.get("to"))
    left = seats_left(date, train, SEATS.index(seat)) if train and seat in SEATS else "--"
    return {"count": queued.get((date, code, seat), 0), "ticket": left}


def confirm_for_queue(s, q, form):
    reason = check_order(s, form)
    if reason:
        return {"errMsg": reason}
    passengers = len([k for k in form if k.startswith("passenger_") and k.endswith("_name")])
    seat = form.get("passenger_1_seat")
    chosen = s.get("train")
    train = chosen and find_train(chosen["code"], chosen["from"], chosen["to"])
    if not train or seat not in SEATS or passengers == 0:
        return {"errMsg": "订单信息不完整"}
    left = seats_left(chosen["date"], train, SEATS.index(seat))
    if left == "--" or left < passengers:
        return {"errMsg": "余票不足"}
    key = (chosen["date"], train["code"], seat)
    sold[key] = sold.get(key, 0) + passengers
    queued[key] = queued.get(key, 0) + 1
    s["order"] = {"key": key, "polls": 2, "id": None}
    s["token"] = None
    return {"errMsg": "Y"}


def order_wait_time(s, q, form):
    order = s.get("order")
    if not order:
        return {"waitTime": -1, "waitCount": 0, "msg": "没有排队的订单"}
    if order["polls"] > 0:
        order["polls"] -= 1
        return {"waitTime": (order["polls"] + 1) * 2, "waitCount": order["polls"] + 1}
    if order["id"] is None:
        order["id"] = "E%d" % next(order_ids)
        queued[order["key"]] -= 1
    return {"orderId": order["id"]}


ROUTES = {
    ("passCodeAction.do", "sjrand"): pass_code("sjrand"),
    ("passCodeAction.do", "randp"): pass_code("randp"),
    ("loginAction.do", "loginAysnSuggest"): login_suggest,
    ("loginAction.do", "login"): login,
    ("order/querySingleAction.do", "queryLeftTicket"): query,
    ("order/querySingleAction.do", "submutOrderRequest"): submit_order_request,
    ("order/confirmPassengerAction.do", "init"): confirm_init,
    ("order/confirmPassengerAction.do", "checkOrderInfo"): check_order_info,
    ("order/confirmPassengerAction.do", "getQueueCount"): queue_count,
    ("order/confirmPassengerAction.do", "confirmSingleForQueue"): confirm_for_queue,
    ("order/myOrderAction.do", "queryOrderWaitTime"): order_wait_time,
}

if __name__ == "__main__":
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=8306)
    parser.add_argument("--data", default=__file__.rsplit(".", 1)[0] + ".json")
    args = parser.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("booking site stand-in on http://127.0.0.1:%d" % args.port, flush=True)
    server.serve_forever()
