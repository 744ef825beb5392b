#!/usr/bin/env bash
# Puts the browser libraries the markup loads into the site root (from the npm registry, by name)
# and blank placeholders for the site's own stylesheets, scripts and images that are not in the repo.
#   bash scripts/assets.sh <site root>
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
SITE="$1"
NPM="$ROOT/.run/npm"
PACKAGES="jquery@1.11.1 layui-src@2.2.5 webuploader@0.1.8 three@0.89.0 photo-sphere-viewer@3.5.1 uevent@1.0.0 dot@1.1.3"
if [ "$(cat "$NPM/.installed" 2>/dev/null)" != "$PACKAGES" ]; then
  mkdir -p "$NPM" && echo '{"private":true}' > "$NPM/package.json"
  (cd "$NPM" && npm install --no-audit --no-fund --silent $PACKAGES) >&2
  echo "$PACKAGES" > "$NPM/.installed"
fi
M="$NPM/node_modules"
mkdir -p "$SITE/js/layui2.2.3" "$SITE/js/webuploader" "$SITE/js/jsQJ"
cp "$M/jquery/dist/jquery.min.js" "$SITE/js/jquery-1.11.1.min.js"
cp -r "$M/layui-src/dist/." "$SITE/js/layui2.2.3/"
cp "$M/webuploader/dist/webuploader.min.js" "$M/webuploader/dist/webuploader.js" \
   "$M/webuploader/dist/webuploader.css" "$M/webuploader/dist/Uploader.swf" "$SITE/js/webuploader/"
cp "$M/three/build/three.min.js" "$SITE/js/jsQJ/three.min.js"
cp "$M/photo-sphere-viewer/dist/photo-sphere-viewer.min.js" "$M/uevent/uevent.min.js" "$M/dot/doT.min.js" "$SITE/js/jsQJ/" 2>/dev/null \
  || cp "$M/photo-sphere-viewer/dist/photo-sphere-viewer.min.js" "$SITE/js/jsQJ/"
mkdir -p "$SITE/js/vtour" && cp "$ROOT/stubs/krpano/tour.js" "$SITE/js/vtour/tour.js"   # krpano viewer stand-in
cp "$ROOT/stubs/jcDate/jQuery-jcDate.js" "$SITE/js/jQuery-jcDate.js"   # jcDate date-picker stand-in
[ -d "$ROOT/assets" ] && cp -r "$ROOT/assets/." "$SITE/"
python3 "$ROOT/scripts/placeholders.py" "$ROOT" "$SITE"
