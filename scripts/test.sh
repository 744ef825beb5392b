#!/usr/bin/env bash
# Builds everything, starts the site with a fresh database on test ports, runs all tests (xunit
# console runner under Mono), stops the site. Extra arguments go to the runner (e.g. -class X).
# OSS=1 runs them with the site in OSS mode (scripts/site.sh).
set -uo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
export SITE_PORT="${TEST_SITE_PORT:-8180}"
export RUN_DIR="$ROOT/.run/test-$SITE_PORT"
export DB_PORT="${DB_PORT:-$((SITE_PORT + 5226))}"
export BUILD_ROOT="${BUILD_ROOT:-$RUN_DIR/build}"
bash "$ROOT/scripts/site.sh" stop 2>/dev/null
rm -rf "$RUN_DIR/site" "$RUN_DIR/db" "$RUN_DIR/db.sock" "$RUN_DIR/oss"
bash "$ROOT/scripts/site.sh" start || exit 1
dotnet build "$ROOT/Tests/Tests.csproj" -c Release -nologo -v q -clp:ErrorsOnly || { bash "$ROOT/scripts/site.sh" stop; exit 1; }
export SITE_URL="http://127.0.0.1:$SITE_PORT/" SITE_ROOT="$RUN_DIR/site"
export TEST_DB="Server=127.0.0.1;Port=$DB_PORT;Database=renovation;User ID=site;Password=site;Character Set=utf8mb4;Allow User Variables=true"
[ "${OSS:-0}" = 1 ] || set -- -notrait mode=oss "$@"   # the OSS tests need the site in OSS mode
RUNNER="$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)"
MONO_IOMAP=all mono "$RUNNER" "$BUILD_ROOT/bin/Tests/Release/Tests.dll" -parallel none -noshadow -xml "$RUN_DIR/results.xml" "$@"
rc=$?
bash "$ROOT/scripts/site.sh" stop
python3 - "$RUN_DIR/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    a = ET.parse(sys.argv[1]).getroot().find("assembly")
    print("%s passed, %s failed, %s skipped" % (a.get("passed"), int(a.get("failed")) + int(a.get("errors", 0)), a.get("skipped")))
except Exception as e:
    print("no test results: %s" % e)
PY
exit $rc
