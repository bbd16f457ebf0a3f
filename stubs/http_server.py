#!/usr/bin/env python3
"""Stand-in for the remote upload service that iw2_http talks to (not the real service).

GET serves the files of FOLDER; a multipart POST saves each uploaded file into FOLDER under its
own file name and answers a short text naming what it saved.

usage: http_server.py PORT FOLDER
"""
import email.parser, http.server, os, sys

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=FOLDER, **kwargs)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        head = ("Content-Type: %s\r\n\r\n" % self.headers.get("Content-Type", "")).encode()
        message = email.parser.BytesParser().parsebytes(head + body)
        saved = []
        for part in message.walk() if message.is_multipart() else []:
            name = part.get_filename()
            if name:
                data = part.get_payload(decode=True)
                with open(os.path.join(FOLDER, os.path.basename(name)), "wb") as f:
                    f.write(data)
                saved.append("%s (%d bytes)" % (os.path.basename(name), len(data)))
        answer = ("OK saved " + ", ".join(saved)) if saved else "ERROR no file"
        self.send_response(200 if saved else 400)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(answer)))
        self.end_headers()
        self.wfile.write(answer.encode())


if __name__ == "__main__":
    os.makedirs(FOLDER, exist_ok=True)
    http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
