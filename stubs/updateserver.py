#!/usr/bin/env python3
"""Stand-in for the update server https://updates.example/calc/ of VelsaRix.

Serves the files of FOLDER (lastver.txt, RenreTor.exe, RenreTor.exe.config) as /calc/<name>
over HTTPS. Started by stubs/setup-update-server.sh, which makes the certificate and the
/etc/hosts line. Usage: updateserver.py FOLDER CERT KEY [--bind 127.0.0.1] [--port 443]
"""
import argparse
import functools
import http.server
import ssl


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        if not path.startswith("/calc/"):
            return "/nonexistent"
        return super().translate_path(path[len("/calc"):])

    def list_directory(self, path):
        self.send_error(404)


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument("folder")
    ap.add_argument("cert")
    ap.add_argument("key")
    ap.add_argument("--bind", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=443)
    a = ap.parse_args()
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(a.cert, a.key)
    srv = http.server.ThreadingHTTPServer(
        (a.bind, a.port), functools.partial(Handler, directory=a.folder))
    srv.socket = ctx.wrap_socket(srv.socket, server_side=True)
    print("serving %s on https://%s:%d/calc/" % (a.folder, a.bind, a.port), flush=True)
    srv.serve_forever()


if __name__ == "__main__":
    main()
