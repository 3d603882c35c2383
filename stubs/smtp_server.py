#!/usr/bin/env python3
"""Stand-in for the support mail server (SMTP submission with STARTTLS and AUTH).

    smtp_server.py --workdir DIR [--cert CERTDIR] [--port 587] [--user support] [--password YOUR_SMTP_PASSWORD]

At start it makes a self-signed certificate for localhost in CERTDIR (default DIR: cert.pem,
key.pem) unless one is there; Mono checks it against its own store, so the caller trusts it with `cert-sync --user`. Mono's
SmtpClient offers only TLS 1.0, which this server accepts. It speaks EHLO, STARTTLS, AUTH LOGIN and
PLAIN, MAIL, RCPT, DATA, RSET, NOOP and QUIT, refuses a wrong password, and writes each accepted
message to DIR/mail/NNNN.eml, headed by X-Stub-Mail-From and X-Stub-Rcpt-To lines for the envelope.
"""
import argparse
import base64
import os
import socket
import ssl
import subprocess
import sys
import threading

HOST = "127.0.0.1"


def make_certificate(workdir):
    cert = os.path.join(workdir, "cert.pem")
    key = os.path.join(workdir, "key.pem")
    if not (os.path.exists(cert) and os.path.exists(key)):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                        "-keyout", key, "-out", cert, "-subj", "/CN=localhost",
                        "-addext", "subjectAltName=DNS:localhost"],
                       check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
    return cert, key


class Session:
    def __init__(self, conn, server):
        self.conn = conn
        self.server = server
        self.file = conn.makefile("rb")
        self.tls = False
        self.authed = False
        self.reset()

    def reset(self):
        self.mail_from = None
        self.rcpt = []

    def say(self, line):
        self.conn.sendall((line + "\r\n").encode("utf-8"))

    def read(self):
        line = self.file.readline()
        if not line:
            raise EOFError
        return line.decode("utf-8", "replace").rstrip("\r\n")

    def check(self, user, password):
        self.authed = user == self.server.user and password == self.server.password
        self.say("235 Authentication succeeded" if self.authed else "535 Authentication failed")

    def auth(self, args):
        parts = args.split()
        mech = parts[0].upper() if parts else ""
        try:
            if mech == "LOGIN":
                if len(parts) > 1:
                    user = base64.b64decode(parts[1]).decode()
                else:
                    self.say("334 VXNlcm5hbWU6")
                    user = base64.b64decode(self.read()).decode()
                self.say("334 UGFzc3dvcmQ6")
                password = base64.b64decode(self.read()).decode()
            elif mech == "PLAIN":
                if len(parts) > 1:
                    blob = parts[1]
                else:
                    self.say("334 ")
                    blob = self.read()
                _, user, password = base64.b64decode(blob).decode().split("\0")
            else:
                return self.say("504 Unrecognized authentication type")
        except (ValueError, UnicodeDecodeError):
            return self.say("501 Cannot decode the credentials")
        self.check(user, password)

    def data(self):
        self.say("354 End data with <CR><LF>.<CR><LF>")
        lines = []
        while True:
            line = self.read()
            if line == ".":
                break
            lines.append(line[1:] if line.startswith(".") else line)
        path = self.server.store(self.mail_from, self.rcpt, lines)
        self.reset()
        self.say("250 OK queued as " + os.path.basename(path))

    def run(self):
        self.say("220 localhost ESMTP stand-in")
        while True:
            line = self.read()
            verb, _, args = line.partition(" ")
            verb = verb.upper()
            if verb in ("EHLO", "HELO"):
                self.reset()
                self.say("250-localhost")
                if self.tls:
                    self.say("250-AUTH LOGIN PLAIN")
                else:
                    self.say("250-STARTTLS")
                self.say("250 8BITMIME")
            elif verb == "STARTTLS" and not self.tls:
                self.say("220 Ready to start TLS")
                self.conn = self.server.context.wrap_socket(self.conn, server_side=True)
                self.file = self.conn.makefile("rb")
                self.tls = True
                self.reset()
            elif verb == "AUTH" and self.tls:
                self.auth(args)
            elif verb == "MAIL":
                if not self.authed:
                    self.say("530 Authentication required")
                else:
                    self.mail_from = args.split(":", 1)[-1].strip()
                    self.say("250 OK")
            elif verb == "RCPT":
                if self.mail_from is None:
                    self.say("503 MAIL first")
                else:
                    self.rcpt.append(args.split(":", 1)[-1].strip())
                    self.say("250 OK")
            elif verb == "DATA":
                if not self.rcpt:
                    self.say("503 RCPT first")
                else:
                    self.data()
            elif verb == "RSET":
                self.reset()
                self.say("250 OK")
            elif verb == "NOOP":
                self.say("250 OK")
            elif verb == "QUIT":
                self.say("221 Bye")
                return
            else:
                self.say("502 Command not implemented")


class Server:
    def __init__(self, workdir, certdir, port, user, password):
        self.workdir = workdir
        self.port = port
        self.user = user
        self.password = password
        self.mail_dir = os.path.join(workdir, "mail")
        os.makedirs(self.mail_dir, exist_ok=True)
        cert, key = make_certificate(certdir)
        self.context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        self.context.minimum_version = ssl.TLSVersion.TLSv1
        self.context.set_ciphers("DEFAULT:@SECLEVEL=0")
        self.context.load_cert_chain(cert, key)
        self.lock = threading.Lock()

    def store(self, mail_from, rcpt, lines):
        with self.lock:
            n = len(os.listdir(self.mail_dir)) + 1
            path = os.path.join(self.mail_dir, "%04d.eml" % n)
            with open(path, "w", encoding="utf-8", newline="\r\n") as f:
                f.write("X-Stub-Mail-From: %s\n" % mail_from)
                f.write("X-Stub-Rcpt-To: %s\n" % ", ".join(rcpt))
                f.write("\n".join(lines) + "\n")
        return path

    def serve(self, conn):
        try:
            with conn:
                Session(conn, self).run()
        except (EOFError, OSError, ssl.SSLError):
            pass

    def run(self):
        listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        listener.bind((HOST, self.port))
        listener.listen(8)
        print("smtp_server: listening on %s:%d" % (HOST, self.port), flush=True)
        while True:
            conn, _ = listener.accept()
            threading.Thread(target=self.serve, args=(conn,), daemon=True).start()


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--workdir", required=True)
    parser.add_argument("--cert", help="folder of cert.pem and key.pem (default: the workdir)")
    parser.add_argument("--port", type=int, default=587)
    parser.add_argument("--user", default="support")
    parser.add_argument("--password", default="YOUR_SMTP_PASSWORD")
    args = parser.parse_args()
    certdir = args.cert or args.workdir
    os.makedirs(args.workdir, exist_ok=True)
    os.makedirs(certdir, exist_ok=True)
    try:
        Server(os.path.abspath(args.workdir), certdir, args.port, args.user, args.password).run()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
