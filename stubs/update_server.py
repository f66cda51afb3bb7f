#!/usr/bin/env python3
# Stand-in for the program's update server (an outside server): answers every GET on 127.0.0.1
# with a released version as plain text, which UpdateManager compares with the running version.
# Usage: python3 stubs/update_server.py [port] [version]   (defaults: 8731 1.0.0.0)
# The Update setting VersionCheckURL points at http://127.0.0.1:8731/version.txt
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8731
VERSION = sys.argv[2] if len(sys.argv) > 2 else "1.0.0.0"


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        body = VERSION.encode("ascii")
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    server = HTTPServer(("127.0.0.1", PORT), Handler)
    print("update server stand-in on 127.0.0.1:%d serving %s" % (server.server_port, VERSION), flush=True)
    server.serve_forever()
