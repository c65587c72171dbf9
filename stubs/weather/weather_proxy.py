#!/usr/bin/env python3
"""Stand-in for the IP-lookup and weather services that ImageData.getImage.getWeatherPic asks.

An HTTP proxy on 127.0.0.1 (the program reaches it through the http_proxy variable) that answers
  http://int.dpool.sina.com.cn/iplookup/iplookup.php  with the city for the client's address, and
  http://www.google.com/ig/api?weather=CITY           with the current condition for that city,
in the formats getWeatherPic parses, from two tab-separated files in DATA_DIR, read anew on every
request: cities.txt (address, city) and conditions.txt (city, condition).
Usage: weather_proxy.py PORT DATA_DIR
"""
import json
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import quoteattr

DATA = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "data")


def table(name):
    rows = {}
    with open(os.path.join(DATA, name), encoding="utf-8") as f:
        for line in f:
            parts = line.rstrip("\n").split("\t")
            if len(parts) == 2:
                rows[parts[0]] = parts[1]
    return rows


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        if url.hostname == "int.dpool.sina.com.cn" and url.path == "/iplookup/iplookup.php":
            city = table("cities.txt").get(self.client_address[0], "")
            # json.dumps writes the city as \uXXXX escapes, as the real service did.
            info = {"ret": 1, "country": "\u4e2d\u56fd", "province": city, "city": city}
            self.answer("application/javascript", "var remote_ip_info = " + json.dumps(info, separators=(",", ":")) + ";")
        elif url.hostname == "www.google.com" and url.path == "/ig/api":
            city = parse_qs(url.query).get("weather", [""])[0]
            condition = table("conditions.txt").get(city)
            current = "" if condition is None else "<current_conditions><condition data=%s/></current_conditions>" % quoteattr(condition)
            self.answer("text/xml", '<?xml version="1.0"?><xml_api_reply version="1"><weather>'
                        "<forecast_information><city data=%s/></forecast_information>%s</weather></xml_api_reply>"
                        % (quoteattr(city), current))
        else:
            self.send_error(404, "not served by the weather stand-in")

    def answer(self, kind, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 18080), Handler).serve_forever()
