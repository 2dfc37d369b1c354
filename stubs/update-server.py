#!/usr/bin/env python3
"""Stand-in for the designer's update server: python3 update-server.py PORT FOLDER.

Answers a GET for any host with the file at the URL's path under FOLDER, 404 when there is none, so that with
http_proxy=http://127.0.0.1:PORT the fixed update address reaches it. FOLDER/up/update.txt holds the newest version.
"""
import http.server, os, sys, urllib.parse

PORT, FOLDER = int(sys.argv[1]), os.path.abspath(sys.argv[2])


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.normpath(os.path.join(FOLDER, urllib.parse.urlsplit(self.path).path.lstrip("/")))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            body = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
