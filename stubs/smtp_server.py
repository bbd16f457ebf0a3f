#!/usr/bin/env python3
"""Stand-in SMTP server for the project's tests and tries (not a real mail server).

Speaks what MailSender sends: HELO, AUTH LOGIN (user on the command line, password next),
MAIL FROM, RCPT TO, DATA, QUIT. Every reply goes out in one write, but the greeting: two lines,
the second sent a moment after the first, as a slow server's may come. Each accepted message is
saved as a .eml file in FOLDER, with its envelope sender and recipients as X-Envelope headers.

usage: smtp_server.py PORT FOLDER [USER PASSWORD]
"""
import base64, os, socketserver, sys, time, uuid

PORT, FOLDER = int(sys.argv[1]), sys.argv[2]
USER, PASSWORD = (sys.argv[3], sys.argv[4]) if len(sys.argv) > 4 else (None, None)


class Session(socketserver.StreamRequestHandler):
    def reply(self, text):
        self.wfile.write((text + "\r\n").encode())
        self.wfile.flush()

    def handle(self):
        sender, recipients = None, []
        self.reply("220-localhost stand-in SMTP")
        time.sleep(0.1)
        self.reply("220 ready")
        while True:
            line = self.rfile.readline()
            if not line:
                return
            line = line.decode("ascii", "replace").rstrip("\r\n")
            verb = line.split(" ", 1)[0].upper()
            if verb in ("HELO", "EHLO", "NOOP"):
                self.reply("250 OK")
            elif line.upper().startswith("AUTH LOGIN"):
                user = base64.b64decode(line[10:].strip() or "").decode()
                self.reply("334 UGFzc3dvcmQ6")
                password = base64.b64decode(self.rfile.readline().strip()).decode()
                if (user, password) == (USER, PASSWORD):
                    self.reply("235 Authentication successful")
                else:
                    self.reply("535 Authentication failed")
            elif line.upper().startswith("MAIL FROM:"):
                sender, recipients = line[10:].strip(" <>"), []
                self.reply("250 OK")
            elif line.upper().startswith("RCPT TO:"):
                address = line[8:].strip(" <>")
                if "@" not in address:
                    self.reply("550 No such user")
                else:
                    recipients.append(address)
                    self.reply("250 OK")
            elif verb == "DATA":
                self.reply("354 End data with <CR><LF>.<CR><LF>")
                data = []
                while True:
                    row = self.rfile.readline()
                    if not row or row.rstrip(b"\r\n") == b".":
                        break
                    data.append(row[1:] if row.startswith(b"..") else row)
                name = os.path.join(FOLDER, uuid.uuid4().hex + ".eml")
                with open(name + ".part", "wb") as f:
                    f.write(("X-Envelope-From: %s\r\nX-Envelope-To: %s\r\n" % (sender, ", ".join(recipients))).encode())
                    f.writelines(data)
                os.rename(name + ".part", name)
                self.reply("250 OK queued")
            elif verb == "RSET":
                sender, recipients = None, []
                self.reply("250 OK")
            elif verb == "QUIT":
                self.reply("221 Bye")
                return
            else:
                self.reply("502 Command not implemented")


if __name__ == "__main__":
    os.makedirs(FOLDER, exist_ok=True)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", PORT), Session) as server:
        server.serve_forever()
