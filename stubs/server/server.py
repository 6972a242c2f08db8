#!/usr/bin/env python3
"""Stand-in for the order server and the SMS gateway (neither can be had here).

Serves every address that CustomerService calls, on 127.0.0.1 only. Its whole state (the
restaurant account, restaurant info, open/closed, today's orders, issued codes and tokens, the SMS
outbox) is a JSON data file, read on each call and written on each change, so a new order is
added by editing the file. Texts (the login code among them) go to the outbox, readable at
GET /outbox, and to the log.

    python3 server.py [--port 8765] [--data state.json]   (state.json starts as a copy of seed.json)
"""
import argparse
import json
import os
import secrets
import shutil
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))
LOCK = threading.Lock()
NOT_FOUND = "رستوران مورد نظر یافت نشد"


def load():
    with open(ARGS.data, encoding="utf-8") as f:
        return json.load(f)


def save(state):
    with open(ARGS.data, "w", encoding="utf-8") as f:
        json.dump(state, f, ensure_ascii=False, indent=2)


def text(state, receptor, message):
    state["outbox"].append({"receptor": receptor, "message": message})
    print("SMS to %s: %s" % (receptor, message), flush=True)


def find_order(state, order_id):
    return next((o for o in state["orders"] if str(o["id"]) == str(order_id)), None)


def review(orders):
    hidden = ("alarm", "alarm_read")
    return [{k: v for k, v in o.items() if k not in hidden} for o in orders]


def login(state, form, headers):
    account = state["account"]
    if form.get("username") != account["username"] or form.get("password") != account["password"]:
        return 200, {"status": False, "message": "نام کاربری یا کلمه عبور اشتباه است"}
    account["code"] = "%05d" % secrets.randbelow(100000)
    text(state, account["mobile"], "کد تائید ورود: " + account["code"])
    return 200, {"status": True, "message": "کد تائید پیامک شد"}


def confirm(state, form, headers):
    account = state["account"]
    if (form.get("username") != account["username"] or form.get("password") != account["password"]
            or not account.get("code") or form.get("confirm") != account["code"]):
        return 200, {"status": False, "message": "کد تائید اشتباه است"}
    token = secrets.token_hex(24)
    account["code"] = None
    state["tokens"].append(token)
    return 200, {"status": True, "Authorization": token, "message": "ورود انجام شد"}


def notification(state, form, headers):
    orders = state["orders"]
    restaurant = state["restaurant"]
    return 200, {"status": "true", "result": str(len(orders)), "message": "", "url": restaurant["panel_url"],
                 "read_status": all(o["read_status"] for o in orders), "open": restaurant["open"],
                 "review": review(orders)}


def see(state, form, headers):
    orders = state["orders"] if "id" not in form else [o for o in [find_order(state, form["id"])] if o]
    if not orders:
        return 200, {"status": "false", "message": "سفارش یافت نشد"}
    for o in orders:
        o["read_status"] = True
    return 200, {"status": "true", "message": "سفارشات تائید شدند"}


def alarms(state, form, headers):
    late = [o for o in state["orders"] if o.get("alarm") and not o.get("alarm_read")]
    return 200, {"status": "true", "result": str(len(late)), "message": "", "review": review(late)}


def read_alarm(state, form, headers):
    order = find_order(state, form.get("order_id"))
    if not order or not order.get("alarm"):
        return 200, {"status": "false", "message": "تاخیر یافت نشد"}
    order["alarm_read"] = True
    return 200, {"status": "true", "message": "تاخیر دیده شد"}


def receive(state, form, headers):
    order = find_order(state, form.get("order_id"))
    if not order or not form.get("time", "").isdigit():
        return 200, {"status": False, "result": "", "message": "زمان سفارش ثبت نشد"}
    order["order_receive"] = form["time"]
    return 200, {"status": True, "result": form["time"], "message": "زمان سفارش ثبت شد"}


def info(state, form, headers):
    return 200, dict(state["restaurant"], status="true", open=str(state["restaurant"]["open"]).lower())


def istoken(state, form, headers):
    return 200, {"status": "true" if form.get("token") in state["tokens"] else "false"}


def open_close(state, form, headers):
    return 200, {"status": True, "open": state["restaurant"]["open"], "message": ""}


def condition(state, form, headers):
    if form.get("open", "").lower() not in ("true", "false"):
        return 200, {"status": False, "message": "وضعیت نامعتبر است"}
    state["restaurant"]["open"] = form["open"].lower() == "true"
    return 200, {"status": True, "message": "وضعیت رستوران تغییر کرد"}


def driver(state, form, headers, order_id):
    if headers.get("token") not in state["tokens"]:
        return 401, {"message": "Unauthenticated."}
    order = find_order(state, order_id)
    if not order or form.get("_method") != "PATCH":
        return 404, {"message": "Not found."}
    order["delivery_driver"] = form.get("driver_delivery", "")
    return 200, {"status": True, "message": "updated"}


def sms(state, form, headers):
    if headers.get("apikey") != state["sms_apikey"]:
        return 401, {"result": {"code": 401, "message": "apikey is not valid"}}
    params = [form.get(k) for k in ("param1", "param2") if form.get(k)]
    text(state, form.get("receptor", ""), "%s: %s" % (form.get("template"), " ".join(params)))
    return 200, {"result": {"code": 200, "message": "success"}, "items": [len(state["outbox"])]}


APP = "/api/ghasedak_app/"
OPEN = {APP + "login.php": login, APP + "confirm.php": confirm, APP + "istoken.php": istoken, "/v2/send/verify": sms}
AUTHORIZED = {APP + "win_notificationtest2.php": notification, APP + "win_see.php": see,
              APP + "win_alarm_notification.php": alarms, APP + "order_read_alarm.php": read_alarm,
              APP + "order_receive.php": receive, APP + "restaurant_info.php": info,
              APP + "open_close.php": open_close, APP + "condition.php": condition}


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body):
        data = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        if self.path != "/outbox":
            return self.answer(404, {"message": "Not found."})
        with LOCK:
            self.answer(200, load()["outbox"])

    def do_POST(self):
        length = int(self.headers.get("Content-Length") or 0)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        path = self.path.split("?")[0]
        with LOCK:
            state = load()
            before = json.dumps(state, sort_keys=True)
            if path in OPEN:
                code, body = OPEN[path](state, form, self.headers)
            elif path in AUTHORIZED:
                if self.headers.get("Authorization") in state["tokens"]:
                    code, body = AUTHORIZED[path](state, form, self.headers)
                else:
                    code, body = 200, {"status": "false", "message": NOT_FOUND}
            elif path.startswith("/api/order/driver/"):
                code, body = driver(state, form, self.headers, path.rsplit("/", 1)[1])
            else:
                code, body = 404, {"message": "Not found."}
            if json.dumps(state, sort_keys=True) != before:
                save(state)
        self.answer(code, body)


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, default=8765)
    parser.add_argument("--data", default=os.path.join(HERE, "state.json"))
    ARGS = parser.parse_args()
    if not os.path.exists(ARGS.data):
        shutil.copy(os.path.join(HERE, "seed.json"), ARGS.data)
    print("stand-in order server on http://127.0.0.1:%d, data %s" % (ARGS.port, ARGS.data), flush=True)
    ThreadingHTTPServer(("127.0.0.1", ARGS.port), Handler).serve_forever()
