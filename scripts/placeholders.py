"""Blank placeholders for the site's own stylesheets, scripts and images that its markup names and
the repo does not hold. Usage: placeholders.py <repo> <site root>"""
import base64, os, re, sys

repo, site = sys.argv[1], sys.argv[2]
# 48x48 pixels of one light colour, large enough to see and click where an icon is the only link
PNG = base64.b64decode("iVBORw0KGgoAAAANSUhEUgAAADAAAAAwCAIAAADYYG7QAAAAOklEQVR42u3OMQ0AAAgDsPn3yMeNBlwQjiYV0FTPKxESEhISEhISEhISEhISEhISEhISEhISEhISurPoDChpWFGDoAAAAABJRU5ErkJggg==")
REF = re.compile(r'(?:src|href)=(?:\\?|")"([A-Za-z0-9_./-]+\.(?:js|css|png|jpg|jpeg|gif|ico|mp3))(?:\?[^"\\]*)?\\?"', re.I)
VPATH = re.compile(r'AppRelativeVirtualPath = "~/([^"]*)"')

def pages():
    web = os.path.join(repo, "ConstructiontManagement.Site")
    for dirpath, _, names in os.walk(web):
        vdir = os.path.relpath(dirpath, web)
        for n in names:
            if not n.endswith(".cs"):
                yield os.path.join(dirpath, n), "" if vdir == "." else vdir
    for dirpath, _, names in os.walk(repo):
        if "/." in dirpath or "node_modules" in dirpath:
            continue
        for n in names:
            if n.endswith(".cs"):
                text = open(os.path.join(dirpath, n), encoding="utf-8-sig", errors="replace").read()
                m = VPATH.search(text)
                if m:
                    yield os.path.join(dirpath, n), os.path.dirname(m.group(1))

CODE_REF = re.compile(r"'([A-Za-z0-9_./-]+\.(?:png|jpg|jpeg|gif))'", re.I)  # image paths quoted in code-behind (HTML, SQL)

for path, vdir in pages():
    text = open(path, encoding="utf-8-sig", errors="replace").read()
    code = re.search(r'CodeFile="([^"]+\.cs)"', text, re.I)
    # a page without CodeFile= has its code-behind beside it as <page>.cs
    for cs in [code.group(1)] if code else [n for n in os.listdir(os.path.dirname(path)) if n.startswith(os.path.basename(path) + ".") and n.endswith(".cs")]:
        if os.path.exists(os.path.join(os.path.dirname(path), cs)):
            text += "".join('src="%s"' % r for r in CODE_REF.findall(open(os.path.join(os.path.dirname(path), cs), encoding="utf-8-sig", errors="replace").read()))
    for ref in REF.findall(text):
        target = ref.lstrip("/") if ref.startswith("/") else os.path.normpath(os.path.join(vdir, ref))
        while target.startswith("../"):  # a browser stops at the site root
            target = target[3:]
        full = os.path.join(site, target)
        if os.path.exists(full):
            continue
        os.makedirs(os.path.dirname(full), exist_ok=True)
        with open(full, "wb") as f:
            f.write(PNG if target.lower().endswith((".png", ".jpg", ".jpeg", ".gif", ".ico")) else b"")
