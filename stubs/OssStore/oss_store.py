#!/usr/bin/env python3
"""Stand-in for Aliyun OSS, the object store Utility.OssHelper keeps files in when Oss:Enabled is
true. It answers only the calls Utility.OssRestClient (Utility/OssHelper.cs) makes: HEAD,
GET, PUT and DELETE of an object, and the bucket listing GET /?max-keys=&prefix=[&marker=] with its
continuation (IsTruncated, NextMarker). HTTPS on 127.0.0.1; the bucket is the first label of the
Host header (<bucket>.<Oss:Endpoint>). Objects are files under --dir/<bucket>/<key>, their
Content-Type under --dir/.types/<bucket>/<key>.
A signed request carries "Authorization: OSS <id>:<signature>", the signature being
Base64(HMAC-SHA1(secret, VERB\nContent-MD5\nContent-Type\nDate\n/<bucket>/<key>[?<sub-resources>])),
as OSS's V1 header signature: the resource carries only the query's sub-resources (acl, uploads,
uploadId, partNumber...), sorted by name, never the listing parameters (prefix, marker,
max-keys, delimiter), so a listing signs "/<bucket>/"; any other signature gets 403
SignatureDoesNotMatch. The bucket is public-read: a GET or HEAD of an object without an
Authorization header is answered (so Oss:CdnBaseUrl, pointed at the bucket, stands in for the CDN),
with the CORS rule of a bucket serving a web viewer (Access-Control-Allow-Origin: *). --page-size
caps max-keys, so that the continuation is used. scripts/site.sh starts it in OSS mode (OSS=1):
  python3 oss_store.py --port 8943 --dir DATA --cert cert.pem --key key.pem --id ID --secret SECRET
"""
import argparse, base64, hashlib, hmac, os, ssl, sys, tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, parse_qsl
from xml.sax.saxutils import escape

NS = "http://doc.oss-cn-hangzhou.aliyuncs.com"
A = None  # parsed arguments
# Query parameters that name a sub-resource go into the signed resource (OSS's V1 signature); the
# client sends none, and listing parameters (prefix, marker, max-keys) are never signed.
SUBRESOURCES = frozenset("acl uploads location uploadId partNumber".split())


def error_xml(code, message):
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<Error><Code>%s</Code><Message>%s</Message></Error>'
            % (code, escape(message))).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def log_message(self, fmt, *args):
        sys.stderr.write("oss-store: %s\n" % (fmt % args))

    def send(self, status, body=b"", ctype="application/xml", length=None):
        self.send_response(status)
        if self.public_read:
            self.send_header("Access-Control-Allow-Origin", "*")
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body) if length is None else length))
        self.end_headers()
        if body and self.command != "HEAD":
            self.wfile.write(body)

    def parse(self):
        self.public_read = False  # one handler serves each request of a kept-alive connection
        raw_path, _, query = self.path.partition("?")
        host = (self.headers.get("Host") or "").split(":")[0]
        self.bucket = host.split(".")[0]
        self.key = unquote(raw_path.lstrip("/"), encoding="utf-8")
        self.query = query
        if not self.bucket or "." not in host:
            self.send(400, error_xml("InvalidBucketName", "no bucket in host " + host))
            return False
        if any(seg in ("..", ".") for seg in self.key.split("/")):
            self.send(400, error_xml("InvalidObjectName", self.key))
            return False
        sub = sorted((k, v) for k, v in parse_qsl(query, keep_blank_values=True) if k in SUBRESOURCES)
        resource = "/" + self.bucket + "/" + self.key + (
            "?" + "&".join(k + ("=" + v if v else "") for k, v in sub) if sub else "")
        to_sign = "\n".join([self.command, self.headers.get("Content-MD5", ""),
                             self.headers.get("Content-Type", ""), self.headers.get("Date", ""), resource])
        expected = base64.b64encode(hmac.new(A.secret.encode("utf-8"), to_sign.encode("utf-8"),
                                             hashlib.sha1).digest()).decode()
        auth = self.headers.get("Authorization")
        if auth is None and self.key and self.command in ("GET", "HEAD"):
            self.public_read = True  # a public-read bucket: objects are read without a signature (as by a CDN)
            return True
        if not self.headers.get("Date") or auth != "OSS " + A.id + ":" + expected:
            self.send(403, error_xml("SignatureDoesNotMatch", "string to sign: " + to_sign))
            return False
        return True

    def paths(self):
        return (os.path.join(A.dir, self.bucket, *self.key.split("/")),
                os.path.join(A.dir, ".types", self.bucket, *self.key.split("/")))

    def do_HEAD(self):
        self.do_GET()

    def do_GET(self):
        if not self.parse():
            return
        if not self.key:
            return self.list_objects()
        data, types = self.paths()
        if not os.path.isfile(data):
            return self.send(404, error_xml("NoSuchKey", "The specified key does not exist."))
        ctype = open(types).read() if os.path.isfile(types) else "application/octet-stream"
        if self.command == "HEAD":
            return self.send(200, ctype=ctype, length=os.path.getsize(data))
        with open(data, "rb") as f:
            self.send(200, f.read(), ctype)

    def do_PUT(self):
        if not self.parse():
            return
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if not self.key:
            return self.send(400, error_xml("InvalidObjectName", "empty key"))
        data, types = self.paths()
        for path, content in ((data, body), (types, (self.headers.get("Content-Type") or
                                                     "application/octet-stream").encode())):
            os.makedirs(os.path.dirname(path), exist_ok=True)
            fd, tmp = tempfile.mkstemp(dir=os.path.join(A.dir, ".tmp"))
            with os.fdopen(fd, "wb") as f:
                f.write(content)
            os.replace(tmp, path)
        self.send(200)

    def do_DELETE(self):
        if not self.parse():
            return
        for path in self.paths():
            if os.path.isfile(path):
                os.remove(path)
        self.send(204)

    def list_objects(self):
        q = dict(parse_qsl(self.query, keep_blank_values=True))
        prefix, marker = q.get("prefix", ""), q.get("marker", "")
        max_keys = min(int(q.get("max-keys") or 100), 1000, A.page_size)
        root = os.path.join(A.dir, self.bucket)
        keys = []
        for dirpath, _, files in os.walk(root):
            rel = os.path.relpath(dirpath, root).replace(os.sep, "/")
            for name in files:
                key = name if rel == "." else rel + "/" + name
                if key.startswith(prefix) and key > marker:
                    keys.append(key)
        keys.sort()
        page, truncated = keys[:max_keys], len(keys) > max_keys
        out = ['<?xml version="1.0" encoding="UTF-8"?>', '<ListBucketResult xmlns="%s">' % NS,
               "<Name>%s</Name><Prefix>%s</Prefix><Marker>%s</Marker><MaxKeys>%d</MaxKeys>"
               % (escape(self.bucket), escape(prefix), escape(marker), max_keys),
               "<IsTruncated>%s</IsTruncated>" % ("true" if truncated else "false")]
        if truncated:
            out.append("<NextMarker>%s</NextMarker>" % escape(page[-1]))
        for key in page:
            size = os.path.getsize(os.path.join(root, *key.split("/")))
            out.append("<Contents><Key>%s</Key><Size>%d</Size></Contents>" % (escape(key), size))
        out.append("</ListBucketResult>")
        self.send(200, "\n".join(out).encode("utf-8"))


def main():
    global A
    p = argparse.ArgumentParser()
    for name in ("--dir", "--cert", "--key", "--id", "--secret"):
        p.add_argument(name, required=True)
    p.add_argument("--port", type=int, required=True)
    p.add_argument("--page-size", type=int, default=1000)
    A = p.parse_args()
    os.makedirs(os.path.join(A.dir, ".tmp"), exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", A.port), Handler)
    ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    ctx.load_cert_chain(A.cert, A.key)
    server.socket = ctx.wrap_socket(server.socket, server_side=True, do_handshake_on_connect=False)
    sys.stderr.write("oss-store: listening on 127.0.0.1:%d, data in %s\n" % (A.port, A.dir))
    sys.stderr.flush()
    server.serve_forever()


if __name__ == "__main__":
    main()
