#!/usr/bin/env python3
"""Stand-in for the maker's licence activation service, which cannot be had here.

It listens on this machine only (default 127.0.0.1:8791, the program's ActivationUrl setting)
and refuses every key it is sent, answering 403 with a short reason.
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Refuse(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"Licence key refused: this activation service stand-in accepts no key.\n"
        self.send_response(403)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8791
    HTTPServer(("127.0.0.1", port), Refuse).serve_forever()
