"""Blank placeholders for the site's own stylesheets, scripts and images that its markup names and
the repo does not hold. Usage: placeholders.py <repo> <site root>"""
import base64, os, re, sys

repo, site = sys.argv[1], sys.argv[2]
PNG = base64.b64decode("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/5+hHgAHggJ/PchI7wAAAABJRU5ErkJggg==")
REF = re.compile(r'(?:src|href)=\\?"([A-Za-z0-9_./-]+\.(?:js|css|png|jpg|jpeg|gif|ico|mp3))\\?"', re.I)
VPATH = re.compile(r'AppRelativeVirtualPath = "~/([^"]*)"')

def pages():
    for line in open(os.path.join(repo, "site.map"), encoding="utf-8"):
        parts = line.split()
        if len(parts) == 2 and not line.startswith("#"):
            yield os.path.join(repo, parts[0]), os.path.dirname(parts[1])
    for dirpath, _, names in os.walk(repo):
        if "/." in dirpath or "node_modules" in dirpath:
            continue
        for n in names:
            if n.endswith(".cs"):
                text = open(os.path.join(dirpath, n), encoding="utf-8-sig", errors="replace").read()
                m = VPATH.search(text)
                if m:
                    yield os.path.join(dirpath, n), os.path.dirname(m.group(1))

for path, vdir in pages():
    text = open(path, encoding="utf-8-sig", errors="replace").read()
    for ref in REF.findall(text):
        target = ref.lstrip("/") if ref.startswith("/") else os.path.normpath(os.path.join(vdir, ref))
        if target.startswith(".."):
            continue
        full = os.path.join(site, target)
        if os.path.exists(full):
            continue
        os.makedirs(os.path.dirname(full), exist_ok=True)
        with open(full, "wb") as f:
            f.write(PNG if target.lower().endswith((".png", ".jpg", ".jpeg", ".gif", ".ico")) else b"")
