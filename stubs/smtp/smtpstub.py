# Stand-in for the mail servers norneto.SendEmail sends through (smtp.163.com and the SMTP list): a small
# SMTP server that accepts any AUTH LOGIN/PLAIN login (no STARTTLS) and writes each message it receives
# (from, to, subject, body) as one text file into a folder.
# Usage: python3 smtpstub.py [folder] [port]   (folder default $STANDIN_MAIL or /tmp/jm-mail, port 25)
import email, email.policy, os, socketserver, sys, time

folder = sys.argv[1] if len(sys.argv) > 1 else os.environ.get("STANDIN_MAIL", "/tmp/jm-mail")
port = int(sys.argv[2]) if len(sys.argv) > 2 else 25
os.makedirs(folder, exist_ok=True)


def addr(line):
    a = line.split(":", 1)[1]
    return a[a.find("<") + 1:a.find(">")] if "<" in a else a.strip()


def save(sender, rcpts, data):
    msg = email.message_from_bytes(data, policy=email.policy.default)
    part = msg.get_body(("plain", "html"))
    body = part.get_content() if part else ""
    name = os.path.join(folder, "%d.txt" % time.time_ns())
    with open(name, "w", encoding="utf-8") as f:
        f.write("From: %s\nTo: %s\nSubject: %s\n\n%s" % (sender, ", ".join(rcpts), msg["subject"] or "", body))


class Session(socketserver.StreamRequestHandler):
    def say(self, line):
        self.wfile.write((line + "\r\n").encode())

    def handle(self):
        self.say("220 smtp stand-in")
        sender, rcpts = "", []
        for raw in self.rfile:
            line = raw.decode("utf-8", "replace").rstrip("\r\n")
            cmd = line[:4].upper()
            if cmd == "EHLO":
                self.say("250-stand-in\r\n250-AUTH LOGIN PLAIN\r\n250 8BITMIME")
            elif cmd == "AUTH":
                words = line.split()
                if words[1].upper() == "LOGIN":
                    self.say("334 VXNlcm5hbWU6")
                    self.rfile.readline()
                    self.say("334 UGFzc3dvcmQ6")
                    self.rfile.readline()
                elif len(words) < 3:
                    self.say("334 ")
                    self.rfile.readline()
                self.say("235 2.7.0 Authentication successful")
            elif cmd == "MAIL":
                sender, rcpts = addr(line), []
                self.say("250 OK")
            elif cmd == "RCPT":
                rcpts.append(addr(line))
                self.say("250 OK")
            elif cmd == "DATA":
                self.say("354 End data with <CR><LF>.<CR><LF>")
                data = b""
                for d in self.rfile:
                    if d.rstrip(b"\r\n") == b".":
                        break
                    data += d[1:] if d.startswith(b"..") else d
                save(sender, rcpts, data)
                self.say("250 OK")
            elif cmd == "QUIT":
                self.say("221 Bye")
                return
            else:  # HELO, RSET, NOOP
                self.say("250 OK")


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(("127.0.0.1", port), Session).serve_forever()
