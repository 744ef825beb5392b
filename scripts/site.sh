#!/usr/bin/env bash
# Builds and starts the site on 127.0.0.1: MariaDB in a data folder of its own, the database from
# sql/*.sql, the site root laid out under $RUN_DIR/site, fastcgi-mono-server4 behind nginx.
#   bash scripts/site.sh start     build, start everything, print the address (processes stay up)
#   bash scripts/site.sh stop      stop what start started
# Settings (environment): SITE_PORT (8080), FCGI_PORT (SITE_PORT+1000), DB_PORT (SITE_PORT+5226),
# RUN_DIR (.run/<SITE_PORT>), OSS=1 for OSS mode against the stand-in object store.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
SITE_PORT="${SITE_PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-$((SITE_PORT + 1000))}"
DB_PORT="${DB_PORT:-$((SITE_PORT + 5226))}"
RUN_DIR="${RUN_DIR:-$ROOT/.run/$SITE_PORT}"
SITE="$RUN_DIR/site"
WEB=ConstructiontManagement.Site   # the site's own files, as they are served
export BUILD_ROOT="${BUILD_ROOT:-$RUN_DIR/build}"
export MONO_IOMAP=all

log() { echo "site: $*" >&2; }

build() {
  log "building"
  dotnet build "$ROOT/Site.csproj" -c Release -nologo -v q -clp:ErrorsOnly >&2
}

db() { mariadb --protocol=socket -S "$RUN_DIR/db.sock" -uroot "$@"; }

start_db() {
  if [ -S "$RUN_DIR/db.sock" ] && db -e "select 1" >/dev/null 2>&1; then return; fi
  rm -rf "$RUN_DIR/db" "$RUN_DIR/dbtmp" && mkdir -p "$RUN_DIR/db" "$RUN_DIR/dbtmp"
  mariadb-install-db --no-defaults --datadir="$RUN_DIR/db" --user=root --auth-root-authentication-method=socket >/dev/null
  mariadbd --no-defaults --datadir="$RUN_DIR/db" --user=root --socket="$RUN_DIR/db.sock" \
    --port="$DB_PORT" --bind-address=127.0.0.1 --tmpdir="$RUN_DIR/dbtmp" --skip-name-resolve --pid-file="$RUN_DIR/db.pid" \
    --sql-mode="MSSQL" --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci \
    --log-bin-trust-function-creators=1 --lower-case-table-names=1 \
    --log-error="$RUN_DIR/db.log" &
  for _ in $(seq 60); do db -e "select 1" >/dev/null 2>&1 && break; sleep 0.5; done
  load_db
}

load_db() {
  log "creating the database from sql/"
  db -e "drop database if exists renovation; create database renovation;
         create user if not exists 'site'@'127.0.0.1' identified by 'site';
         grant all on renovation.* to 'site'@'127.0.0.1';"
  for f in "$ROOT"/sql/*.sql; do db renovation < "$f"; done
}

layout() {
  log "laying out $SITE"
  mkdir -p "$SITE/bin" "$SITE/App_Data"
  cp "$BUILD_ROOT"/bin/Site/Release/*.dll "$SITE/bin/"
  sed -e "s/Port=13306;/Port=$DB_PORT;/" "$ROOT/web.config" > "$SITE/web.config"
  [ "${OSS:-0}" = 1 ] && sed -i -e "s#\"Oss:Enabled\" value=\"false\"#\"Oss:Enabled\" value=\"true\"#; s#\"Oss:Endpoint\" value=\"\"#\"Oss:Endpoint\" value=\"$OSS_ENDPOINT\"#
    s#\"Oss:Bucket\" value=\"\"#\"Oss:Bucket\" value=\"$OSS_BUCKET\"#; s#\"Oss:AccessKeyId\" value=\"\"#\"Oss:AccessKeyId\" value=\"$OSS_ID\"#
    s#\"Oss:AccessKeySecret\" value=\"\"#\"Oss:AccessKeySecret\" value=\"$OSS_SECRET\"#
    s#\"Oss:CdnBaseUrl\" value=\"\"#\"Oss:CdnBaseUrl\" value=\"https://$OSS_BUCKET.$OSS_ENDPOINT\"#" "$SITE/web.config"
  # the pages, handlers and scripts of the site's folder, where they are served (CodeFile= read as
  # CodeBehind=); pages whose generated class is their handler are mapped in web.config instead
  (cd "$ROOT/$WEB" && find . -type f ! -name '*.cs' | sed 's#^\./##') | while read -r dst; do
    mkdir -p "$(dirname "$SITE/$dst")"
    sed -E 's/\bcodefile=/CodeBehind=/I' "$ROOT/$WEB/$dst" > "$SITE/$dst"
    # links in the pages spell some names in lower case (IIS ignores case; Linux does not)
    lower="$(dirname "$dst")/$(basename "$dst" | tr 'A-Z' 'a-z')"
    [ "$lower" = "$(dirname "$dst")/$(basename "$dst")" ] || ln -sf "$(basename "$dst")" "$SITE/$lower"
  done
  bash "$ROOT/scripts/assets.sh" "$SITE"
  mkdir -p "$SITE/krpano" && cp -r "$ROOT/stubs/krpano/." "$SITE/krpano/"   # krpano tools stand-in
}

# OSS mode: the stand-in object store (stubs/OssStore) on https://$OSS_BUCKET.$OSS_ENDPOINT, that
# host mapped to 127.0.0.1 in /etc/hosts, its self-signed certificate in Mono's trust store.
OSS_PORT="${OSS_PORT:-$((SITE_PORT + 43))}" OSS_BUCKET=site-bucket OSS_ID=stand-in-id OSS_SECRET=stand-in-secret
OSS_ENDPOINT="oss.test:$OSS_PORT"
start_oss() {
  [ -f "$RUN_DIR/oss.pid" ] && kill -0 "$(cat "$RUN_DIR/oss.pid")" 2>/dev/null && return
  grep -q " $OSS_BUCKET.oss.test\$" /etc/hosts || echo "127.0.0.1 $OSS_BUCKET.oss.test" >> /etc/hosts
  local c="$ROOT/.run/oss-cert"
  [ -f "$c/cert.pem" ] || { mkdir -p "$c"; openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=oss.test/O=$(date +%s%N)" \
    -addext "subjectAltName=DNS:oss.test,DNS:*.oss.test" -keyout "$c/key.pem" -out "$c/cert.pem" 2>/dev/null; }
  # a subject of its own for each new certificate: Mono's trust store files certificates by subject hash
  cert-sync --user "$c/cert.pem" >/dev/null
  log "starting the object store stand-in on https://$OSS_BUCKET.$OSS_ENDPOINT/"
  python3 "$ROOT/stubs/OssStore/oss_store.py" --port "$OSS_PORT" --dir "$RUN_DIR/oss" --cert "$c/cert.pem" \
    --key "$c/key.pem" --id "$OSS_ID" --secret "$OSS_SECRET" --page-size 5 > "$RUN_DIR/oss.log" 2>&1 &
  echo $! > "$RUN_DIR/oss.pid"
  for _ in $(seq 20); do curl -sk -o /dev/null "https://127.0.0.1:$OSS_PORT/" && return; sleep 0.5; done
}

start_web() {
  stop_web
  [ "${OSS:-0}" = 1 ] && start_oss
  export MONO_MANAGED_WATCHER=1   # a polling file watcher: inotify instances are few and shared by every site here
  log "starting fastcgi-mono-server4 on 127.0.0.1:$FCGI_PORT and nginx on 127.0.0.1:$SITE_PORT"
  (cd "$RUN_DIR" && exec fastcgi-mono-server4 /applications=/:"$SITE/" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
    /logfile="$RUN_DIR/fastcgi.log" /printlog=False > "$RUN_DIR/mono.out" 2>&1) &
  echo $! > "$RUN_DIR/fastcgi.pid"
  sed -e "s#@SITE@#$SITE#g; s#@RUN@#$RUN_DIR#g; s#@SITE_PORT@#$SITE_PORT#g; s#@FCGI_PORT@#$FCGI_PORT#g" \
    "$ROOT/scripts/nginx.conf" > "$RUN_DIR/nginx.conf"
  nginx -c "$RUN_DIR/nginx.conf" -p "$RUN_DIR"
  for _ in $(seq 120); do
    curl -s -o /dev/null "http://127.0.0.1:$SITE_PORT/Manager/LoginAdmin.aspx" && \
      [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$SITE_PORT/Manager/LoginAdmin.aspx")" != 502 ] && return
    sleep 1
  done
  log "the site did not answer; see $RUN_DIR/mono.out"; return 1
}

# stops the process named in a pid file and waits until it is gone (its port is free again)
stop_pid() {
  [ -f "$1" ] || return 0
  local pid; pid="$(cat "$1")"; rm -f "$1"
  kill "$pid" 2>/dev/null || return 0
  for _ in $(seq 100); do kill -0 "$pid" 2>/dev/null || return 0; sleep 0.1; done
  kill -9 "$pid" 2>/dev/null || true
}

stop_web() {
  stop_pid "$RUN_DIR/nginx.pid"
  stop_pid "$RUN_DIR/fastcgi.pid"
}

stop_all() {
  stop_web
  stop_pid "$RUN_DIR/db.pid"
  stop_pid "$RUN_DIR/oss.pid"
}

case "${1:-start}" in
  start)
    mkdir -p "$RUN_DIR"
    build
    start_db
    layout
    start_web
    echo "http://127.0.0.1:$SITE_PORT/"
    ;;
  restart-web) build; layout; start_web; echo "http://127.0.0.1:$SITE_PORT/" ;;
  reload-db) load_db ;;
  stop) stop_all ;;
  *) echo "usage: $0 start|stop|restart-web|reload-db" >&2; exit 2 ;;
esac
