#!/usr/bin/env python3
# Stand-in for the qvod-to-M3U8 conversion service and its config server (config.example, m.qvod.com),
# reached by the program as its HTTP proxy: python3 qvod_server.py PORT, then http_proxy=http://127.0.0.1:PORT.
# GET answers the conversion service's address; POST answers a page with one .m3u8 link per qvod link posted.
import re, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

SERVICE = "http://convert.example/load"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, text):
        body = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        self.answer(SERVICE)

    def do_POST(self):
        posted = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("gb2312", "replace")
        lines = ['<a href="http://convert.example/m3u8/%s.m3u8">%s</a>\r\n' % (h.upper(), h.upper())
                 for h in re.findall(r"qvod://\d+&([0-9A-Za-z]+)&", posted)]
        self.answer("<html><body>\r\n" + "".join(lines) + "</body></html>\r\n")


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
