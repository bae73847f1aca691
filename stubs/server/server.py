#!/usr/bin/env python3
"""Stand-in for the servers Ninja calls, which these machines can't reach: the portal's sign-in and
version, the message service, the old weather service and the Facebook notifications feed.

Ninja reaches it as its http_proxy, so each request line holds the full URL. The data files beside
this one are read again on every request. Usage: server.py PORT_FILE (listens on a free port of
127.0.0.1 and writes that port to PORT_FILE).
"""
import hashlib
import html
import itertools
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
messages_sent = itertools.count()


def data(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return f.read()


def ninja_hash(text):
    """SHA-1 six times over, in lowercase hex, as Form1.hash() makes it."""
    for _ in range(6):
        text = hashlib.sha1(text.encode("ascii")).hexdigest()
    return text


def login(query):
    for line in data("accounts.tsv").splitlines():
        if "\t" in line:
            username, password = line.split("\t", 1)
            if query.get("username") == ninja_hash(username) and query.get("password") == ninja_hash(password):
                return ninja_hash("Success")
    return "Failure"


def message(query):
    messages = [line for line in data("messages.txt").splitlines() if line.strip()]
    return messages[next(messages_sent) % len(messages)]


def weather(query):
    """The XML of the old weather API, without whitespace between elements; temperatures in °F."""
    asked = query.get("weather", "")
    cities = {city.lower(): forecast for city, forecast in json.loads(data("weather.json")).items()}
    forecast = cities.get(asked.strip().lower())

    def element(name, value):
        return '<%s data="%s"/>' % (name, html.escape(str(value)))

    if forecast is None:
        return '<?xml version="1.0"?><xml_api_reply version="1"><weather><problem_cause data=""/></weather></xml_api_reply>'
    now = forecast["now"]
    body = ("<forecast_information>" + element("city", "") + element("postal_code", asked)
            + element("forecast_date", forecast["date"]) + element("unit_system", "US") + "</forecast_information>"
            + "<current_conditions>" + element("condition", now["condition"]) + element("temp_f", now["temp_f"])
            + element("temp_c", round((now["temp_f"] - 32) * 5 / 9)) + element("humidity", "Humidity: %d%%" % now["humidity"])
            + element("icon", "/ig/images/weather/%s.gif" % now["condition"].lower().replace(" ", "_")) + "</current_conditions>")
    for day, low, high, condition in forecast["days"]:
        body += ("<forecast_conditions>" + element("day_of_week", day) + element("low", low) + element("high", high)
                 + element("icon", "/ig/images/weather/%s.gif" % condition.lower().replace(" ", "_"))
                 + element("condition", condition) + "</forecast_conditions>")
    return '<?xml version="1.0"?><xml_api_reply version="1"><weather>' + body + "</weather></xml_api_reply>"


ROUTES = {
    "/ninjaLogin.php": login,
    "/currentVersion.php": lambda query: data("version.txt").strip(),
    "/getad.php": message,
    "/ig/api": weather,
    "/feeds/notifications.php": lambda query: data("facebook.rss"),
}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_GET(self):
        url = urlsplit(self.path)
        route = ROUTES.get(url.path)
        if route is None:
            self.send_error(404)
            return
        body = route({key: values[0] for key, values in parse_qs(url.query).items()}).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8" if body.startswith(b"<") else "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", 0), Handler)
    with open(sys.argv[1], "w") as f:
        f.write(str(server.server_address[1]))
    server.serve_forever()
