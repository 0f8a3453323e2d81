#!/usr/bin/env python3
"""Stand-in of the CityWorks server (not the real product): the few JSON services that CityWorksTest calls.

Usage: python3 stubs/cityworks.py [port] [data file]   (8080 and stubs/cityworks.json by default)
Serves HTTP GET on 127.0.0.1 until it is stopped. Each answer is {"Status": 0, "Message": ..., "Value": ...};
a refused call has a non-zero Status and a Message.
"""
import datetime
import json
import os
import secrets
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

TOKEN_HOURS = 8


class CityWorks:
    def __init__(self, data):
        self.data = data
        self.tokens = {}

    def authenticate(self, query):
        login = self.json_data(query)
        for user in self.data["Users"]:
            if user["LoginName"] == login.get("LoginName") and user["Password"] == login.get("Password"):
                now = datetime.datetime.now().replace(microsecond=0)
                token = {"TokenId": len(self.tokens) + 1, "LoginName": user["LoginName"],
                         "Created": now.isoformat(), "Expires": (now + datetime.timedelta(hours=TOKEN_HOURS)).isoformat(),
                         "Token": secrets.token_hex(16), "LastUsed": now.isoformat()}
                self.tokens[token["Token"]] = token
                return token
        raise Refused("Invalid login name or password")

    def check_token(self, query):
        token = self.tokens.get(query.get("token"))
        if token is None or datetime.datetime.fromisoformat(token["Expires"]) < datetime.datetime.now():
            raise Refused("Invalid or expired token")
        token["LastUsed"] = datetime.datetime.now().replace(microsecond=0).isoformat()

    @staticmethod
    def json_data(query):
        try:
            data = json.loads(query.get("data", ""))
        except ValueError:
            raise Refused("data is not JSON")
        if not isinstance(data, dict):
            raise Refused("data is not a JSON object")
        return data

    def ids(self, query, name):
        ids = self.json_data(query).get(name)
        if not isinstance(ids, list):
            raise Refused(name + " is not a list")
        return [str(i) for i in ids]

    def answer(self, path, query):
        if path == "Authentication/Authenticate":
            return self.authenticate(query)
        ams = {
            "AMS/WorkOrder/Statuses": lambda: self.data["WorkOrderStatuses"],
            "AMS/ServiceRequest/Statuses": lambda: self.data["ServiceRequestStatuses"],
            "AMS/WorkOrder/Search": lambda: self.select("WorkOrders", "WOTemplateId", self.ids(query, "WOTemplateIds"), "WorkOrderId"),
            "AMS/WorkOrder/ByIds": lambda: self.select("WorkOrders", "WorkOrderId", self.ids(query, "WorkOrderIds")),
            "AMS/ServiceRequest/Search": lambda: self.select("ServiceRequests", "Status", self.ids(query, "Status"), "RequestId"),
            "AMS/ServiceRequest/ByIds": lambda: self.select("ServiceRequests", "RequestId", self.ids(query, "RequestIds")),
        }
        if path not in ams:
            raise NotFound(path)
        self.check_token(query)
        return ams[path]()

    def select(self, table, field, values, result=None):
        rows = [row for row in self.data[table] if str(row[field]) in values]
        return rows if result is None else [str(row[result]) for row in rows]


class Refused(Exception):
    pass


class NotFound(Exception):
    pass


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {key: values[0] for key, values in parse_qs(url.query).items()}
        try:
            body = {"Status": 0, "Message": None, "Value": self.server.cityworks.answer(url.path.strip("/"), query)}
        except Refused as refused:
            body = {"Status": 1, "Message": str(refused), "Value": None}
        except NotFound:
            self.send_error(404)
            return
        data = json.dumps(body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main(args):
    port = int(args[0]) if args else 8080
    path = args[1] if len(args) > 1 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "cityworks.json")
    with open(path, encoding="utf-8") as f:
        data = json.load(f)
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    server.cityworks = CityWorks(data)
    print("CityWorks stand-in on http://127.0.0.1:%d/" % server.server_port, flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main(sys.argv[1:])
