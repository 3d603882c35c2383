#!/usr/bin/env python3
"""Stand-in for the exhibition's API server.

Listens on 127.0.0.1 at the port that VR_Start.ini's `server` setting names, and keeps its
accounts, exhibitions, halls, booths, invite codes and visitors in a JSON data file (api_data.json).
It also serves the app's version.json and the install archive, which it builds with 7za at start
from stubs/archive plus the app stand-in (VirtualExhibition.exe) and two short generated BGM files.

    api_server.py --ini DIST/Exhibition/VR_Start.ini [--data api_data.json] --workdir DIR

Every request is appended to DIR/requests.log.
"""
import argparse
import datetime
import json
import math
import os
import re
import secrets
import shutil
import struct
import subprocess
import sys
import threading
import urllib.parse
import wave
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
API = "/exhibition/api/v1"
ARCHIVE = "VirtualExhibition.7z"


def server_port(ini_path):
    """The port of the `server` key in the [setting] section of VR_Start.ini."""
    section = None
    with open(ini_path, encoding="utf-8-sig") as f:
        for line in f:
            line = line.strip()
            if line.startswith("["):
                section = line.strip("[]").strip().lower()
            elif section == "setting" and "=" in line:
                key, value = line.split("=", 1)
                if key.strip().lower() == "server":
                    port = urllib.parse.urlsplit(value.strip().strip('"')).port
                    if port:
                        return port
    raise SystemExit("api_server: no server=http://127.0.0.1:PORT in " + ini_path)


def write_tone(path, freq):
    """A short quiet sine tone as a WAV file."""
    rate = 8000
    with wave.open(path, "wb") as w:
        w.setnchannels(1)
        w.setsampwidth(2)
        w.setframerate(rate)
        w.writeframes(b"".join(struct.pack("<h", int(3000 * math.sin(2 * math.pi * freq * i / rate)))
                               for i in range(rate // 2)))


class Store:
    def __init__(self, data_path, workdir, base_url):
        with open(data_path, encoding="utf-8") as f:
            self.data = json.load(f)
        self.workdir = workdir
        self.base_url = base_url
        self.tokens = set()
        self.lock = threading.Lock()
        self.version = self.make_version()
        self.build_archive()

    def make_version(self):
        app = self.data["app"]
        v = {k: app[k] for k in app}
        v["file_url"] = self.base_url + "/download/" + ARCHIVE
        return v

    def build_archive(self):
        """One top folder that mirrors the distribution folder, packed with 7za."""
        download = os.path.join(self.workdir, "download")
        src = os.path.join(self.workdir, "archive")
        top = os.path.join(src, "VirtualExhibition_" + self.version["version"])
        shutil.rmtree(src, ignore_errors=True)
        os.makedirs(download, exist_ok=True)
        shutil.copytree(os.path.join(HERE, "archive"), top)
        exhibition = os.path.join(top, "Exhibition")
        shutil.copy2(os.path.join(HERE, "VirtualExhibition.exe"), exhibition)
        os.makedirs(os.path.join(exhibition, "BGM"), exist_ok=True)
        for name, freq in self.data["bgm"].items():
            write_tone(os.path.join(exhibition, "BGM", name), freq)
        with open(os.path.join(exhibition, "version.json"), "w", encoding="utf-8") as f:
            json.dump(self.version, f, ensure_ascii=False, indent=1)
        with open(os.path.join(download, "version.json"), "w", encoding="utf-8") as f:
            json.dump(self.version, f, ensure_ascii=False, indent=1)
        archive = os.path.join(download, ARCHIVE)
        if os.path.exists(archive):
            os.remove(archive)
        subprocess.run(["7za", "a", "-bd", archive, os.path.basename(top)], cwd=src, check=True,
                       stdout=subprocess.DEVNULL)

    def auth(self, body):
        for account in self.data["accounts"]:
            if body.get("username") == account["username"] and body.get("password") == account["password"]:
                token = secrets.token_hex(16)
                with self.lock:
                    self.tokens.add(token)
                exhibitions = [{"id": e["id"], "name": e["name"], "start_datetime": e["start_datetime"],
                                "end_datetime": e["end_datetime"],
                                "halls": [{"id": h["id"], "name": h["name"]} for h in e["halls"]]}
                               for e in self.data["exhibitions"]]
                return 200, {"token": token, "exhibitions": exhibitions}
        return 401, {"error": {"code": 1001, "message": "username or password is wrong"}}

    def exhibition(self, exhibition_id):
        return next((e for e in self.data["exhibitions"] if e["id"] == exhibition_id), None)

    def verify(self, code):
        if not re.fullmatch(r"[0-9]{12}", code):
            return {"result": False, "errorCode": 1400, "errorMessage": "invite code is malformed"}
        invite = next((i for i in self.data["invites"] if i["code"] == code), None)
        if invite is None:
            return {"result": False, "errorCode": 1406, "errorMessage": "invite code not found"}
        e = self.exhibition(invite["exhibition_id"])
        if e is None:
            return {"result": False, "errorCode": 1403, "errorMessage": "exhibition not found"}
        now = datetime.datetime.now().strftime("%Y-%m-%d %H:%M:%S")
        if not e["start_datetime"] <= now <= e["end_datetime"]:
            return {"result": False, "errorCode": 1408, "errorMessage": "outside the exhibition period",
                    "exhibition_id": e["id"]}
        return {"result": True, "exhibition_id": e["id"], "hall_id": invite["hall_id"]}

    def files(self, paths):
        return [{"fileName": os.path.basename(p), "uri": self.base_url + "/files/" + p} for p in paths]

    def hall(self, exhibition_id, hall_id):
        e = self.exhibition(exhibition_id)
        h = next((h for h in e["halls"] if h["id"] == hall_id), None) if e else None
        if h is None:
            return 404, {"error": {"code": 1403 if e is None else 1404, "message": "hall not found"}}
        return 200, {"id": h["id"], "name": h["name"], "updated_at": h["updated_at"], "hallSize": h["hallSize"],
                     "files": self.files(h["files"]),
                     "booths": {"files": [{"id": b["id"], "files": self.files(b["files"])} for b in h["booths"]],
                                "updated_ats": [{"id": b["id"], "updated_at": b["updated_at"]} for b in h["booths"]]}}


class Handler(BaseHTTPRequestHandler):
    store = None

    def log_message(self, fmt, *args):
        with open(os.path.join(self.store.workdir, "requests.log"), "a", encoding="utf-8") as f:
            f.write("%s %s\n" % (self.command, self.path))

    def send(self, status, body, content_type="application/json; charset=utf-8"):
        if not isinstance(body, bytes):
            body = json.dumps(body, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def authorized(self):
        header = self.headers.get("Authorization", "")
        return header.startswith("Bearer ") and header[7:] in self.store.tokens

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        if self.path != API + "/auth":
            return self.send(404, {"error": {"code": 404, "message": "not found"}})
        try:
            body = json.loads(self.rfile.read(length) or b"{}")
        except ValueError:
            return self.send(400, {"error": {"code": 400, "message": "body is not JSON"}})
        self.send(*self.store.auth(body))

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = urllib.parse.parse_qs(url.query)
        path = url.path
        if path == "/download/version.json":
            return self.send(200, self.store.version)
        if path == "/download/" + ARCHIVE:
            with open(os.path.join(self.store.workdir, "download", ARCHIVE), "rb") as f:
                return self.send(200, f.read(), "application/x-7z-compressed")
        if path.startswith("/files/"):
            root = os.path.join(HERE, "api_files")
            file = os.path.normpath(os.path.join(root, urllib.parse.unquote(path[len("/files/"):])))
            if file.startswith(root + os.sep) and os.path.isfile(file):
                with open(file, "rb") as f:
                    return self.send(200, f.read(), "application/octet-stream")
            return self.send(404, {"error": {"code": 404, "message": "no such file"}})
        if not path.startswith(API + "/"):
            return self.send(404, {"error": {"code": 404, "message": "not found"}})
        if not self.authorized():
            return self.send(401, {"error": {"code": 1002, "message": "token is missing or unknown"}})
        if path == API + "/invites/verify":
            return self.send(200, self.store.verify(query.get("code", [""])[0]))
        if path == API + "/visitors/search":
            email = query.get("email", [""])[0].lower()
            return self.send(200, {"result": email in [v.lower() for v in self.store.data["visitors"]]})
        m = re.fullmatch(API + r"/exhibitions/(\d+)/halls/(\d+)/?", path)
        if m:
            return self.send(*self.store.hall(int(m.group(1)), int(m.group(2))))
        self.send(404, {"error": {"code": 404, "message": "not found"}})


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--ini", required=True)
    parser.add_argument("--data", default=os.path.join(HERE, "api_data.json"))
    parser.add_argument("--workdir", required=True)
    args = parser.parse_args()
    port = server_port(args.ini)
    os.makedirs(args.workdir, exist_ok=True)
    Handler.store = Store(args.data, os.path.abspath(args.workdir), "http://127.0.0.1:%d" % port)
    httpd = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("api_server: listening on 127.0.0.1:%d" % port, flush=True)
    try:
        httpd.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    sys.exit(main())
