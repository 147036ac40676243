#!/usr/bin/env python3
"""Stand-in for the maker's servers the panel names by host: the cloud storage API and account
sign-in at http://cloudstore.example (requests and replies in PROTOCOL.md beside this file), its
certificate service (sslApply/sslDownload, the issued zips at /ssl/<order>.zip), the public object URLs
of its buckets, and the update server and download mirrors (update.example,
servermanager.example, mirror.example, download.example, updates.example, and the mirror address
setting, 127.0.0.1), whose files are served from files/<host>/<path>.

The programs reach it through http_proxy, so it sees absolute URLs and serves by host and path.
Start: python3 stubs/server/server.py [port]   (port also from STUB_PORT, default 8888, the
mirror's own port, so http://127.0.0.1:8888/... from the mirror address setting reaches it directly)
Env: STUB_DATA (storage folder), STUB_AK/STUB_SK (the accepted key pair), STUB_USER/STUB_PASSWORD
(the cloud account that signs in), STUB_QUOTA (bytes the account may store).
"""
import hashlib, json, os, re, shutil, subprocess, sys, tempfile, time, uuid, zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs, unquote

HERE = os.path.dirname(os.path.abspath(__file__))
FILES = os.path.join(HERE, "files")
DATA = os.environ.get("STUB_DATA") or os.path.join(tempfile.gettempdir(), "cloudstore-stub")
BUCKETS, META, SSL = os.path.join(DATA, "buckets"), os.path.join(DATA, "meta"), os.path.join(DATA, "ssl")
AK, SK = os.environ.get("STUB_AK", "stub-ak"), os.environ.get("STUB_SK", "stub-sk")
USER, PASSWORD = os.environ.get("STUB_USER", "stub"), os.environ.get("STUB_PASSWORD", "stub")
QUOTA = int(os.environ.get("STUB_QUOTA", str(100 * 1024 * 1024)))
HOST = "cloudstore.example"
QUOTA_FULL = "容量已经超出限制"
ACTIONS = ("login checkUser getBucketList createBucket webBackup getDomainBind checkBucket checkBucketAcl "
           "getBandDomain bindDomain createFolder uploadFile fileRename getAllFile getFileUrl").split()


class Fail(Exception):
    pass


def clean(path):
    """Path inside a bucket: '/' separated, no empty, '.' or '..' parts."""
    parts = [p for p in (path or "").replace("\\", "/").split("/") if p not in ("", ".")]
    if ".." in parts:
        raise Fail("路径无效")
    return "/".join(parts)


def meta(bucket):
    try:
        with open(os.path.join(META, bucket + ".json"), encoding="utf-8") as f:
            return json.load(f)
    except (OSError, ValueError):
        return None


def save_meta(bucket, m):
    with open(os.path.join(META, bucket + ".json"), "w", encoding="utf-8") as f:
        json.dump(m, f)


def own(q, bucket):
    """Checks the key pair, then that the bucket exists and is the account's; returns its folder."""
    keys(q)
    m = meta(bucket)
    if not m or m["owner"] != AK:
        raise Fail("存储空间不存在")
    return os.path.join(BUCKETS, bucket)


def keys(q):
    if q.get("acccessKey") != AK or q.get("secretKey") != SK:
        raise Fail("密钥错误")


def create(bucket):
    if not re.match(r"^[a-z0-9][a-z0-9-]{2,62}$", bucket or ""):
        raise Fail("存储空间名称无效")
    if meta(bucket):
        raise Fail("存储空间已存在")
    os.makedirs(os.path.join(BUCKETS, bucket), exist_ok=True)
    save_meta(bucket, {"owner": AK, "acl": "2", "domain": ""})


def used():
    total = 0
    for b in os.listdir(BUCKETS):
        if (meta(b) or {}).get("owner") == AK:
            for root, _, names in os.walk(os.path.join(BUCKETS, b)):
                total += sum(os.path.getsize(os.path.join(root, n)) for n in names)
    return total


def object_url(bucket, key):
    return "http://%s.%s/%s/%s" % (bucket, HOST, bucket, key)


def resolve(host, path, any_host):
    """Bucket object behind a public URL: a bound domain serves /<key>; <bucket>.<host> serves
    /<bucket>/<key> (any host for refresh requests, only cloudstore.example's for downloads)."""
    for b in os.listdir(BUCKETS):
        if host and (meta(b) or {}).get("domain") == host:
            return os.path.join(BUCKETS, b, clean(path))
    label = host.split(".")[0]
    first, _, rest = clean(path).partition("/")
    if (any_host or host.endswith("." + HOST)) and first == label and meta(label):
        return os.path.join(BUCKETS, label, rest)
    return None


def ssl(action, q):
    """Certificate service request: sslApply records an order (order number -> domain) in ssl/<ddh>.json;
    sslDownload issues a fresh self-signed key and certificate for the order's domain as ssl/<ddh>.zip."""
    keys(q)
    if action == "sslApply":
        domain = q.get("domain", "").strip().lower()
        if not re.match(r"^[a-z0-9*][a-z0-9.-]*$", domain):
            raise Fail("域名无效")
        ddh = time.strftime("%Y%m%d%H%M%S") + uuid.uuid4().hex[:6]
        with open(os.path.join(SSL, ddh + ".json"), "w", encoding="utf-8") as f:
            json.dump({"domain": domain}, f)
        return {"ddh": ddh, "entry": "DV", "context": "证书订单已提交", "Msg": "申请成功"}
    ddh = q.get("ddh", "")
    try:
        with open(os.path.join(SSL, clean(ddh) + ".json"), encoding="utf-8") as f:
            domain = json.load(f)["domain"]
    except (OSError, ValueError):
        raise Fail("订单不存在")
    work = tempfile.mkdtemp()
    key, crt = os.path.join(work, "k.pem"), os.path.join(work, "c.pem")
    if shutil.which("openssl"):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "365", "-subj",
                        "/CN=" + domain, "-keyout", key, "-out", crt], check=True, capture_output=True)
    else:
        for path, kind in ((key, "PRIVATE KEY"), (crt, "CERTIFICATE")):
            with open(path, "w") as f:
                f.write("-----BEGIN %s-----\nstand-in material for %s, not a real %s\n-----END %s-----\n"
                        % (kind, domain, kind.lower(), kind))
    with zipfile.ZipFile(os.path.join(SSL, ddh + ".zip"), "w") as z:
        z.write(key, domain + ".key")
        z.write(crt, domain + ".crt")
        z.write(crt, domain + "-ca-bundle.crt")
    shutil.rmtree(work)
    now = time.time()
    return {"URL": "http://%s/ssl/%s.zip" % (HOST, ddh), "Password": uuid.uuid4().hex[:8], "Msg": "",
            "StartTime": time.strftime("%Y-%m-%d %H:%M:%S", time.localtime(now)),
            "EndTime": time.strftime("%Y-%m-%d %H:%M:%S", time.localtime(now + 365 * 86400))}


def api(action, q, body):
    """One cloud API request; returns the reply object (result 0) or raises Fail (result 1)."""
    if action not in ACTIONS:
        raise KeyError(action)
    bucket = q.get("bucketName", "")
    if action == "login":
        if q.get("userName") == USER and q.get("password") == PASSWORD:
            return {"result": 0, "detail": "登录成功", "accessKey": AK, "secretKey": SK}
        return {"result": 1, "detail": "账号或密码错误"}
    if action == "checkUser":
        keys(q)
        return "验证成功"
    if action == "getBucketList":
        keys(q)
        return ";".join(sorted(b for b in os.listdir(BUCKETS) if (meta(b) or {}).get("owner") == AK))
    if action == "createBucket":
        keys(q)
        create(bucket)
        return bucket
    if action == "webBackup":
        keys(q)
        name = "backup-" + hashlib.md5(q.get("userName", "").encode("utf-8")).hexdigest()[:12]
        if not meta(name):
            create(name)
        return name
    if action == "getDomainBind":
        domain = q.get("domain", "")
        return next((b for b in sorted(os.listdir(BUCKETS)) if domain and (meta(b) or {}).get("domain") == domain), "")
    folder = own(q, bucket)
    m = meta(bucket)
    if action == "checkBucket":
        return bucket
    if action == "checkBucketAcl":
        return m["acl"]
    if action == "getBandDomain":
        return m["domain"]
    if action == "bindDomain":
        m["domain"] = q.get("domain", "").strip().lower()
        save_meta(bucket, m)
        return m["domain"]
    if action == "createFolder":
        os.makedirs(os.path.join(folder, clean(q.get("folder"))), exist_ok=True)
        return clean(q.get("folder"))
    if action == "uploadFile":
        if body is None:
            raise Fail("没有文件内容")
        key = "/".join(p for p in (clean(q.get("folder")), clean(q.get("fileName"))) if p)
        target = os.path.join(folder, key)
        old = os.path.getsize(target) if os.path.isfile(target) else 0
        if used() - old + len(body) > QUOTA:
            raise Fail(QUOTA_FULL)
        os.makedirs(os.path.dirname(target), exist_ok=True)
        with open(target, "wb") as f:
            f.write(body)
        return object_url(bucket, key)
    if action == "fileRename":
        sub = clean(q.get("folder"))
        src = os.path.join(folder, sub, clean(q.get("fileName")))
        dst = os.path.join(folder, sub, clean(q.get("newName")))
        if not os.path.exists(src) or os.path.exists(dst):
            raise Fail("重命名失败")
        shutil.move(src, dst)
        return clean(q.get("newName"))
    if action == "getAllFile":
        sub = clean(q.get("folder"))
        path = os.path.join(folder, sub)
        names = sorted(n for n in os.listdir(path) if os.path.isfile(os.path.join(path, n))) if os.path.isdir(path) else []
        items = [{"bucketName": bucket, "folderName": sub + "/" if sub else "", "name": n} for n in names]
        return {"result": 0, "code": 0, "message": items}
    if action == "getFileUrl":
        key = clean(q.get("fileName"))
        if not os.path.isfile(os.path.join(folder, key)):
            raise Fail("文件不存在")
        return object_url(bucket, key)
    raise KeyError(action)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def send(self, code, data, ctype="application/json; charset=utf-8"):
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(data)

    def handle_any(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        path = re.sub("/+", "/", unquote(url.path))
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length) if self.command == "POST" else None
        q = {k: v[0] for k, v in parse_qs(url.query, keep_blank_values=True).items()}
        try:
            if host == HOST and path.startswith("/api/"):
                try:
                    action = path[5:]
                    if action in ("sslApply", "sslDownload"):
                        try:
                            reply = {"code": 0, "message": "", "result": ssl(action, q)}
                        except Fail as e:
                            reply = {"code": 1, "message": str(e)}
                    elif action == "refresh":
                        t = urlsplit(q.get("url", ""))
                        found = resolve((t.hostname or "").lower(), unquote(t.path), True)
                        if not found or not os.path.isfile(found):
                            raise Fail("文件不存在,刷新失败")
                        reply = "刷新成功"
                    else:
                        reply = api(action, q, body)
                    if not isinstance(reply, dict):
                        reply = {"result": 0, "message": reply}
                except Fail as e:
                    reply = {"result": 1, "message": str(e)}
                except KeyError:
                    return self.send(404, b"")
                line = json.dumps(reply, ensure_ascii=False, separators=(",", ":")) + "\n"
                return self.send(200, line.encode("utf-8"))
            found = resolve(host, path, False)
            if host == HOST and path.startswith("/ssl/"):
                found = os.path.join(SSL, clean(path[5:]))
            elif found is None:
                found = os.path.join(FILES, host, clean(path))
            if os.path.isfile(found):
                with open(found, "rb") as f:
                    return self.send(200, f.read(), "application/octet-stream")
        except Fail:
            pass
        self.send(404, b"")

    do_GET = do_POST = do_HEAD = handle_any


def main():
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("STUB_PORT", "8888"))
    os.makedirs(BUCKETS, exist_ok=True)
    os.makedirs(META, exist_ok=True)
    os.makedirs(SSL, exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", port), Handler)
    print("stub server on 127.0.0.1:%d, data in %s" % (port, DATA), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
